// Stand-in for the iTween tween library: only the calls the game makes (ScaleTo, MoveTo, RotateBy,
// ValueTo, ColorTo, Stop, Hash). Each tween is an iTween component on its target that steps in
// Update by Time.deltaTime, ends exactly on its target value at its time and then removes itself.
// A new tween of the same kind on the same object replaces the running one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutCubic,
		easeOutExpo,
		easeOutElastic
	};

	enum Kind { Scale, Move, Rotate, Value, Color };

	static readonly List<iTween> running = new List<iTween>();

	Kind kind;
	EaseType ease;
	bool isLocal;
	bool done;
	float time;
	float elapsed;
	Vector3 fromV, toV;
	Rect fromR, toR;
	Color fromC, toC;
	string onUpdate;

	// Keys come back case-insensitive; int and double values become float.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i].ToString()] = args[i + 1];
		}
		return Clean(hash);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		ScaleTo(target, Hash("scale", scale, "time", time));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		args = Clean(args);
		iTween tween = Launch(target, Kind.Scale, args);
		tween.fromV = target.transform.localScale;
		tween.toV = Axes(args, "scale", tween.fromV);
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	// World position unless "islocal" is true.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		args = Clean(args);
		iTween tween = Launch(target, Kind.Move, args);
		tween.fromV = tween.isLocal ? target.transform.localPosition : target.transform.position;
		tween.toV = Axes(args, "position", tween.fromV);
	}

	// "x", "y" and "z" are whole revolutions, added to the current angles.
	public static void RotateBy(GameObject target, Hashtable args)
	{
		args = Clean(args);
		iTween tween = Launch(target, Kind.Rotate, args);
		tween.fromV = tween.isLocal ? target.transform.localEulerAngles : target.transform.eulerAngles;
		tween.toV = new Vector3(tween.fromV.x + Float(args, "x", 0f) * 360f,
			tween.fromV.y + Float(args, "y", 0f) * 360f,
			tween.fromV.z + Float(args, "z", 0f) * 360f);
	}

	// Rect from/to; each frame the current Rect is sent to the target with SendMessage(onUpdate).
	public static void ValueTo(GameObject target, Hashtable args)
	{
		args = Clean(args);
		iTween tween = Launch(target, Kind.Value, args);
		tween.fromR = (Rect)args["from"];
		tween.toR = (Rect)args["to"];
		tween.onUpdate = args.ContainsKey("onupdate") ? (string)args["onupdate"] : null;
	}

	// Tweens the colour of the target's renderer material.
	public static void ColorTo(GameObject target, Color color, float time)
	{
		if (target.renderer == null)
		{
			return;
		}
		iTween tween = Launch(target, Kind.Color, Hash("time", time));
		tween.fromC = target.renderer.material.color;
		tween.toC = color;
	}

	// Stops every tween in the scene.
	public static void Stop()
	{
		foreach (iTween tween in running.ToArray())
		{
			tween.Kill();
		}
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in running.ToArray())
		{
			if (tween.gameObject == target)
			{
				tween.Kill();
			}
		}
	}

	static iTween Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween old in running.ToArray())
		{
			if (old.gameObject == null)
			{
				running.Remove(old);
			}
			else if (old.gameObject == target && old.kind == kind)
			{
				old.Kill();
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.time = Float(args, "time", 1f);
		tween.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.ease = EaseType.easeOutExpo;
		if (args.ContainsKey("easetype"))
		{
			object e = args["easetype"];
			tween.ease = e is EaseType ? (EaseType)e : (EaseType)Enum.Parse(typeof(EaseType), e.ToString(), true);
		}
		running.Add(tween);
		return tween;
	}

	void Update()
	{
		if (done)
		{
			return;
		}
		elapsed += Time.deltaTime;
		float t = time <= 0f || elapsed >= time ? 1f : elapsed / time;
		float k = t >= 1f ? 1f : Ease(ease, t);
		switch (kind)
		{
		case Kind.Scale:
			transform.localScale = Lerp(fromV, toV, k);
			break;
		case Kind.Move:
			if (isLocal)
				transform.localPosition = Lerp(fromV, toV, k);
			else
				transform.position = Lerp(fromV, toV, k);
			break;
		case Kind.Rotate:
			if (isLocal)
				transform.localEulerAngles = Lerp(fromV, toV, k);
			else
				transform.eulerAngles = Lerp(fromV, toV, k);
			break;
		case Kind.Value:
			if (onUpdate != null)
			{
				gameObject.SendMessage(onUpdate, new Rect(L(fromR.x, toR.x, k), L(fromR.y, toR.y, k), L(fromR.width, toR.width, k), L(fromR.height, toR.height, k)));
			}
			break;
		case Kind.Color:
			renderer.material.color = new Color(L(fromC.r, toC.r, k), L(fromC.g, toC.g, k), L(fromC.b, toC.b, k), L(fromC.a, toC.a, k));
			break;
		}
		if (t >= 1f)
		{
			Kill();
		}
	}

	void OnDestroy()
	{
		running.Remove(this);
	}

	void Kill()
	{
		done = true;
		running.Remove(this);
		Destroy(this);
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
		case EaseType.linear:
			return t;
		case EaseType.easeOutCubic:
			return 1f - (1f - t) * (1f - t) * (1f - t);
		case EaseType.easeOutElastic:
			return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
		default:
			return (float)(1 - Math.Pow(2, -10 * t));
		}
	}

	static float L(float a, float b, float k)
	{
		return a + (b - a) * k;
	}

	static Vector3 Lerp(Vector3 a, Vector3 b, float k)
	{
		return new Vector3(L(a.x, b.x, k), L(a.y, b.y, k), L(a.z, b.z, k));
	}

	// The whole vector under "name", else the single axes given, else the start value.
	static Vector3 Axes(Hashtable args, string name, Vector3 from)
	{
		if (args.ContainsKey(name))
		{
			return (Vector3)args[name];
		}
		return new Vector3(Float(args, "x", from.x), Float(args, "y", from.y), Float(args, "z", from.z));
	}

	static float Float(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? (float)args[key] : fallback;
	}

	static Hashtable Clean(Hashtable args)
	{
		Hashtable clean = new Hashtable(StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry entry in args)
		{
			object value = entry.Value;
			if (value is int || value is double || value is long)
			{
				value = Convert.ToSingle(value, CultureInfo.InvariantCulture);
			}
			clean[entry.Key.ToString()] = value;
		}
		return clean;
	}
}
