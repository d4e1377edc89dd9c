// Part of the stand-in for the Unity engine (not Unity's code): the legacy Animation component.
// Clips are placeholders with a length (Engine.DefaultClipLength unless the host adds them with
// another), optional events that call a method on the object's scripts and optional straight
// curves that drive a number (or bool) member of one of the object's components, as clips made
// in the editor do.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode = WrapMode.Once;
		internal readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
		internal readonly List<Curve> m_Curves = new List<Curve>();

		internal sealed class Curve
		{
			public string path;
			public Type type;
			public string member;
			public float from;
			public float to;
		}

		public AnimationClip(string name, float length)
		{
			m_Name = name;
			this.length = length;
		}

		public void AddEvent(AnimationEvent evt)
		{
			m_Events.Add(evt);
			m_Events.Sort((a, b) => a.time.CompareTo(b.time));
		}
	}

	public sealed class AnimationState
	{
		internal readonly AnimationClip m_Clip;
		internal bool m_Playing;
		internal bool m_Fresh;
		public float time;
		public float speed = 1f;
		public int layer;
		public float weight = 1f;
		public WrapMode wrapMode;

		internal AnimationState(AnimationClip clip)
		{
			m_Clip = clip;
			wrapMode = clip.wrapMode;
		}

		public string name { get { return m_Clip.name; } }
		public float length { get { return m_Clip.length; } }

		public float normalizedTime
		{
			get { return m_Clip.length > 0f ? time / m_Clip.length : 0f; }
			set { time = value * m_Clip.length; }
		}
	}

	// clip is the default clip; it plays when the object becomes active (playAutomatically) only
	// if the host set it.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		List<AnimationClip> m_Clips = new List<AnimationClip>();
		Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

		// Host API: a clip of a given length; a looping one plays until stopped.
		public void AddClip(string name, float length)
		{
			AddClip(name, length, false);
		}

		public void AddClip(string name, float length, bool loop)
		{
			AnimationClip c = new AnimationClip(name, length);
			c.wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
			AddClip(c, name);
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			m_Clips.RemoveAll(c => c.name == newName);
			clip.name = newName;
			m_Clips.Add(clip);
			m_States.Remove(newName);
		}

		// Host API: when playback passes time (seconds) in the clip, methodName is sent to the
		// object's scripts.
		public void AddClipEvent(string clipName, float time, string methodName)
		{
			AnimationEvent e = new AnimationEvent();
			e.time = time;
			e.functionName = methodName;
			GetClip(clipName).AddEvent(e);
		}

		// Host API: while the clip plays, member (a float or bool field or property) of the
		// object's component of that type goes in a straight line from 'from' at the clip's start
		// to 'to' at its end; a bool is true from 0.5 up. path names a child ("a/b") instead of
		// the object itself, as a clip's curve can.
		public void AddClipCurve(string clipName, Type componentType, string member, float from, float to, string path = null)
		{
			AnimationClip.Curve c = new AnimationClip.Curve();
			c.path = path;
			c.type = componentType;
			c.member = member;
			c.from = from;
			c.to = to;
			GetClip(clipName).m_Curves.Add(c);
		}

		// An unknown name becomes a placeholder clip, so every state exists.
		AnimationClip GetClip(string name)
		{
			foreach (AnimationClip c in m_Clips)
			{
				if (c.name == name)
				{
					return c;
				}
			}
			AnimationClip made = new AnimationClip(name, Engine.DefaultClipLength);
			m_Clips.Add(made);
			return made;
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!m_States.TryGetValue(name, out s))
				{
					s = new AnimationState(GetClip(name));
					m_States[name] = s;
				}
				return s;
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in m_States.Values)
				{
					if (s.m_Playing)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return m_States.TryGetValue(name, out s) && s.m_Playing;
		}

		// The default clip, else the first one added, else a placeholder.
		public bool Play()
		{
			if (clip != null)
			{
				return Play(clip.name);
			}
			return Play(m_Clips.Count > 0 ? m_Clips[0].name : "(default)");
		}

		// Stops the other clips of its layer; a clip that is already playing is not rewound.
		public bool Play(string animation)
		{
			if (!m_GameObject.activeInHierarchy)
			{
				return false;
			}
			AnimationState state = this[animation];
			foreach (AnimationState s in m_States.Values)
			{
				if (s != state && s.layer == state.layer)
				{
					StopState(s);
				}
			}
			Start(state);
			return true;
		}

		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			if (!m_GameObject.activeInHierarchy)
			{
				return;
			}
			AnimationState state = this[animation];
			state.weight = targetWeight;
			Start(state);
		}

		public void Stop()
		{
			foreach (AnimationState s in m_States.Values)
			{
				StopState(s);
			}
		}

		public void Stop(string name)
		{
			AnimationState s;
			if (m_States.TryGetValue(name, out s))
			{
				StopState(s);
			}
		}

		void Start(AnimationState s)
		{
			if (!s.m_Playing)
			{
				s.m_Playing = true;
				s.m_Fresh = true;
			}
		}

		static void StopState(AnimationState s)
		{
			s.m_Playing = false;
			s.time = 0f;
		}

		// Moves every playing clip on by dt, firing the events it passes.
		internal void Advance(float dt)
		{
			foreach (AnimationState s in new List<AnimationState>(m_States.Values))
			{
				if (!s.m_Playing)
				{
					continue;
				}
				float length = s.m_Clip.length;
				bool loop = s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.PingPong;
				bool clamp = s.wrapMode == WrapMode.ClampForever;
				float from = s.time;
				float to = from + dt * s.speed;
				bool fresh = s.m_Fresh;
				s.m_Fresh = false;
				bool ended = false;
				if (!loop && !clamp)
				{
					if (s.speed >= 0f && to >= length)
					{
						to = length;
						ended = true;
					}
					else if (s.speed < 0f && to <= 0f)
					{
						to = 0f;
						ended = true;
					}
				}
				else if (clamp)
				{
					to = Mathf.Clamp(to, 0f, length);
				}
				s.time = to;
				Sample(s, loop);
				FireEvents(s, from, to, fresh, loop);
				if (ended && s.m_Playing && s.time == to)
				{
					StopState(s);
				}
				if (!m_GameObject.activeInHierarchy || m_Destroyed)
				{
					return;
				}
			}
		}

		void Sample(AnimationState s, bool loop)
		{
			float length = s.m_Clip.length;
			float u = length <= 0f ? 1f : s.time / length;
			u = loop ? u - (float)Math.Floor(u) : Mathf.Clamp01(u);
			foreach (AnimationClip.Curve c in s.m_Clip.m_Curves)
			{
				Transform owner = c.path == null ? transform : transform.Find(c.path);
				Component target = owner == null ? null : owner.GetComponent(c.type);
				if (target == null)
				{
					continue;
				}
				float value = c.from + (c.to - c.from) * u;
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				FieldInfo f = c.type.GetField(c.member, flags);
				PropertyInfo p = f == null ? c.type.GetProperty(c.member, flags) : null;
				Type memberType = f != null ? f.FieldType : p != null ? p.PropertyType : null;
				object boxed = memberType == typeof(bool) ? (object)(value >= 0.5f) : value;
				if (f != null)
				{
					f.SetValue(target, boxed);
				}
				else if (p != null)
				{
					p.SetValue(target, boxed);
				}
			}
		}

		void FireEvents(AnimationState s, float from, float to, bool fresh, bool loop)
		{
			List<AnimationEvent> events = s.m_Clip.m_Events;
			float length = s.m_Clip.length;
			if (events.Count == 0 || from == to && !fresh)
			{
				return;
			}
			List<string> calls = new List<string>();
			if (to > from || (fresh && to == from))
			{
				// Playback time is unbounded for loops; events repeat once per pass.
				int firstPass = loop && length > 0f ? (int)System.Math.Floor(from / length) : 0;
				int lastPass = loop && length > 0f ? (int)System.Math.Floor(to / length) : 0;
				for (int pass = firstPass; pass <= lastPass; pass++)
				{
					float offset = pass * length;
					foreach (AnimationEvent e in events)
					{
						float t = e.time + offset;
						if ((t > from || (fresh && t == from)) && t <= to)
						{
							calls.Add(e.functionName);
						}
					}
				}
			}
			else
			{
				for (int i = events.Count - 1; i >= 0; i--)
				{
					float t = events[i].time;
					if (t < from && t >= to)
					{
						calls.Add(events[i].functionName);
					}
				}
			}
			foreach (string method in calls)
			{
				Engine.SendMessage(m_GameObject, method, null, false);
			}
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			m_Clips = new List<AnimationClip>(m_Clips);
			m_States = new Dictionary<string, AnimationState>();
		}

		internal override void OnEngineEnable()
		{
			if (playAutomatically && clip != null)
			{
				Play(clip.name);
			}
		}

		internal override void OnEngineDisable()
		{
			Stop();
		}
	}
}
