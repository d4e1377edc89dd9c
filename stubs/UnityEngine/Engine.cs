// Part of the stand-in for the Unity engine (not Unity's code): the run loop and the host API
// (Engine), with Time, Debug, Screen, Application and SystemInfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	// The host's side of the engine: it builds the scene, runs the frames and feeds input.
	public static class Engine
	{
		public static float FrameStep = 1f / 30f;
		public static float PixelsPerUnit = 10f;
		public static float DefaultClipLength = 1f;
		public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static RuntimePlatform Platform = RuntimePlatform.LinuxPlayer;

		// Script execution order by script type (lower first, default 0), as the editor's
		// setting; kept by Reset.
		public static readonly Dictionary<Type, int> ExecutionOrder = new Dictionary<Type, int>();

		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static bool QuitRequested;
		public static readonly List<GuiItem> GuiItems = new List<GuiItem>();
		public static event Action<string> LogWritten;

		static string s_DataPath = Path.GetFullPath("./save");
		static bool s_Loading;
		static bool s_Pending;
		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static MonoBehaviour[] s_Sorted;
		static long s_NextSeq;
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<Object> s_ToDestroy = new List<Object>();
		internal static int s_FrameCount;
		internal static double s_Time;
		internal static float s_DeltaTime;

		// The player's data folder (made absolute, created on use); PlayerPrefs live in it. Kept
		// by Reset.
		public static string DataPath
		{
			get
			{
				Directory.CreateDirectory(s_DataPath);
				return s_DataPath;
			}
			set
			{
				s_DataPath = Path.GetFullPath(value);
				PlayerPrefs.Unload();
			}
		}

		public static IReadOnlyList<GameObject> AllObjects { get { return s_Objects; } }

		// While true, adding scripts and activating objects run no Awake or OnEnable; they run
		// for the whole scene, in ExecutionOrder, when it is set back to false or at the next Frame.
		public static bool Loading
		{
			get { return s_Loading; }
			set
			{
				s_Loading = value;
				if (!value && s_Pending)
				{
					s_Pending = false;
					Apply(new List<GameObject>(s_Objects));
				}
			}
		}

		// A template that Instantiate copies: it and its children stay out of the scene (no
		// scripts run, Find and Raycast do not see them); its copies are active.
		public static GameObject NewPrefab(string name)
		{
			GameObject g = new GameObject(name);
			g.m_IsPrefab = true;
			return g;
		}

		public static void Reset()
		{
			foreach (GameObject g in s_Objects)
			{
				g.m_Destroyed = true;
				foreach (Component c in g.m_Components)
				{
					c.m_Destroyed = true;
				}
			}
			foreach (Coroutine co in s_Coroutines)
			{
				co.m_Done = true;
			}
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Sorted = null;
			s_Coroutines.Clear();
			s_ToDestroy.Clear();
			s_FrameCount = 0;
			s_Time = 0;
			s_DeltaTime = 0f;
			s_Loading = false;
			s_Pending = false;
			FrameStep = 1f / 30f;
			PixelsPerUnit = 10f;
			DefaultClipLength = 1f;
			Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Platform = RuntimePlatform.LinuxPlayer;
			Application.targetFrameRate = -1;
			Random.seed = Random.DefaultSeed;
			Input.Reset();
			PlayerPrefs.Unload();
			Exceptions.Clear();
			QuitRequested = false;
			GuiItems.Clear();
		}

		// One frame in Unity's order.
		public static void Frame()
		{
			// Unlike Unity, the clock advances by exactly FrameStep each frame, never by measured
			// time, and there is no FixedUpdate or physics step.
			s_FrameCount++;
			s_Time += FrameStep;
			s_DeltaTime = FrameStep;
			Input.NextFrame();
			if (s_Loading || s_Pending)
			{
				s_Loading = false;
				s_Pending = false;
				Apply(new List<GameObject>(s_Objects));
			}

			MonoBehaviour[] scripts = Sorted();
			foreach (MonoBehaviour mb in scripts)
			{
				if (Runs(mb) && !mb.m_Started)
				{
					mb.m_Started = true;
					Call(mb, Methods(mb).Start, null);
				}
			}
			CallAll(Sorted(), m => m.Update);

			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (co.m_Done || !ReferenceEquals(co.m_WaitingOn, null) || co.m_LastFrame == s_FrameCount)
				{
					continue;
				}
				if (co.m_Owner.m_Destroyed || !co.m_Owner.m_GameObject.activeInHierarchy)
				{
					co.m_Done = true;
					continue;
				}
				if (co.m_WaitingWWW != null && !co.m_WaitingWWW.isDone || s_Time + 1e-5 < co.m_ResumeAt)
				{
					continue;
				}
				Step(co);
			}
			s_Coroutines.RemoveAll(co => co.m_Done);

			foreach (GameObject g in s_Objects.ToArray())
			{
				if (g.m_Destroyed || !g.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in g.m_Components.ToArray())
				{
					Animation a = c as Animation;
					AudioSource s = c as AudioSource;
					if (a != null && a.m_EnabledNotified && !a.m_Destroyed)
					{
						a.Advance(s_DeltaTime);
					}
					else if (s != null && s.m_EnabledNotified && !s.m_Destroyed)
					{
						s.Advance(s_DeltaTime);
					}
				}
			}

			CallAll(Sorted(), m => m.LateUpdate);
			GuiItems.Clear();
			CallAll(Sorted(), m => m.OnGUI);

			while (s_ToDestroy.Count > 0)
			{
				Object[] batch = s_ToDestroy.ToArray();
				s_ToDestroy.Clear();
				foreach (Object o in batch)
				{
					DestroyNow(o);
				}
			}
		}

		public static void Run(float seconds)
		{
			double end = s_Time + seconds;
			while (s_Time + 1e-5 < end && !QuitRequested)
			{
				Frame();
			}
		}

		public static void SetMouse(Vector2 screenPos, bool buttonHeld)
		{
			Input.SetMouse(screenPos, buttonHeld);
		}

		public static Vector2 WorldToScreen(Vector3 world)
		{
			return new Vector2(world.x * PixelsPerUnit + Screen.width / 2f, world.y * PixelsPerUnit + Screen.height / 2f);
		}

		internal static Vector3 ScreenToWorld(Vector3 screen)
		{
			return new Vector3((screen.x - Screen.width / 2f) / PixelsPerUnit, (screen.y - Screen.height / 2f) / PixelsPerUnit, -1000f);
		}

		public static void SendFocus(bool focus)
		{
			foreach (MonoBehaviour mb in Sorted())
			{
				if (!mb.m_Destroyed && mb.m_Awoken && mb.m_GameObject.activeInHierarchy)
				{
					Call(mb, Methods(mb).OnApplicationFocus, new object[] { focus });
				}
			}
		}

		// Unity writes the prefs when the player quits.
		public static void Quit()
		{
			PlayerPrefs.Save();
			QuitRequested = true;
		}

		public static void Log(string line)
		{
			Console.Out.WriteLine(line);
			Action<string> handler = LogWritten;
			if (handler != null)
			{
				handler(line);
			}
		}

		internal static void ReportException(Exception e)
		{
			Exceptions.Add(e);
			Log("Exception: " + e);
		}

		// ---- objects ----

		internal static void Register(GameObject g)
		{
			s_Objects.Add(g);
		}

		internal static void RegisterComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				mb.m_Seq = s_NextSeq++;
				s_Behaviours.Add(mb);
				s_Sorted = null;
			}
		}

		internal static List<GameObject> Subtree(GameObject root)
		{
			List<GameObject> list = new List<GameObject>();
			AddSubtree(root.m_Transform, list);
			return list;
		}

		static void AddSubtree(Transform t, List<GameObject> list)
		{
			list.Add(t.m_GameObject);
			foreach (Transform child in t.m_Children)
			{
				AddSubtree(child, list);
			}
		}

		internal static GameObject Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			bool rootOnly = name.StartsWith("/");
			string path = name.TrimStart('/');
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			foreach (GameObject g in s_Objects)
			{
				if (g.m_Name != first || g.m_Destroyed || (rootOnly && !ReferenceEquals(g.m_Transform.m_Parent, null)))
				{
					continue;
				}
				Transform t = slash < 0 ? g.m_Transform : g.m_Transform.Find(path.Substring(slash + 1));
				if (!ReferenceEquals(t, null) && t.m_GameObject.activeInHierarchy)
				{
					return t.m_GameObject;
				}
			}
			return null;
		}

		internal static Object Instantiate(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (Object.IsNull(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			Component comp = original as Component;
			GameObject source = comp != null ? comp.m_GameObject : original as GameObject;
			if (source == null)
			{
				Object copy = original.ShallowCopy();
				copy.m_Name = original.m_Name + "(Clone)";
				copy.m_DestroyMarked = false;
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = CloneTree(source, null, map);
			root.m_Name = source.m_Name + "(Clone)";
			root.m_Transform.m_LocalPosition = place ? position : source.m_Transform.position;
			root.m_Transform.m_LocalEuler = place ? rotation.rawEuler : source.m_Transform.WorldEuler();
			foreach (Object o in map.Values)
			{
				if (o is MonoBehaviour)
				{
					Remap(o, map);
				}
			}
			Refresh(root);
			return comp != null ? map[comp] : root;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.m_Name);
			dst.m_ActiveSelf = src.m_ActiveSelf;
			Transform st = src.m_Transform;
			Transform dt = dst.m_Transform;
			map[src] = dst;
			map[st] = dt;
			dt.m_LocalPosition = st.m_LocalPosition;
			dt.m_LocalScale = st.m_LocalScale;
			dt.m_LocalEuler = st.m_LocalEuler;
			if (!ReferenceEquals(parent, null))
			{
				dt.m_Parent = parent;
				parent.m_Children.Add(dt);
			}
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
				{
					continue;
				}
				Component copy = (Component)c.ShallowCopy();
				copy.m_GameObject = dst;
				copy.m_DestroyMarked = false;
				copy.OnCloned();
				dst.m_Components.Add(copy);
				RegisterComponent(copy);
				map[c] = copy;
			}
			foreach (Transform child in st.m_Children)
			{
				CloneTree(child.m_GameObject, dt, map);
			}
			return dst;
		}

		// Points a copied script's fields that referred into the original tree at the copies;
		// arrays and lists get their own copies, as Unity's serialized fields do.
		static void Remap(Object copy, Dictionary<Object, Object> map)
		{
			for (Type t = copy.GetType(); t != null && t.Namespace != "UnityEngine"; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(copy);
					if (value == null)
					{
						continue;
					}
					Object o = value as Object;
					Array array = value as Array;
					if (!ReferenceEquals(o, null))
					{
						Object mapped;
						if (map.TryGetValue(o, out mapped))
						{
							f.SetValue(copy, mapped);
						}
					}
					else if (array != null)
					{
						Array arrayCopy = (Array)array.Clone();
						RemapList(arrayCopy, map);
						f.SetValue(copy, arrayCopy);
					}
					else if (value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
					{
						IList listCopy = (IList)Activator.CreateInstance(value.GetType(), value);
						RemapList(listCopy, map);
						f.SetValue(copy, listCopy);
					}
				}
			}
		}

		static void RemapList(IList list, Dictionary<Object, Object> map)
		{
			for (int i = 0; i < list.Count; i++)
			{
				Object o = list[i] as Object;
				Object mapped;
				if (!ReferenceEquals(o, null) && map.TryGetValue(o, out mapped))
				{
					list[i] = mapped;
				}
			}
		}

		internal static void MarkDestroy(Object o)
		{
			if (Object.IsNull(o) || o.m_DestroyMarked)
			{
				return;
			}
			if (o is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			o.m_DestroyMarked = true;
			s_ToDestroy.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (o.m_Destroyed)
			{
				return;
			}
			GameObject g = o as GameObject;
			Component c = o as Component;
			if (g != null)
			{
				List<GameObject> sub = Subtree(g);
				foreach (GameObject x in sub)
				{
					foreach (Component xc in x.m_Components.ToArray())
					{
						Retire(xc);
					}
				}
				Transform parent = g.m_Transform.m_Parent;
				if (!ReferenceEquals(parent, null))
				{
					parent.m_Children.Remove(g.m_Transform);
				}
				foreach (GameObject x in sub)
				{
					x.m_Destroyed = true;
					foreach (Component xc in x.m_Components)
					{
						xc.m_Destroyed = true;
					}
					s_Objects.Remove(x);
				}
			}
			else if (c != null)
			{
				Retire(c);
				c.m_Destroyed = true;
				c.m_GameObject.m_Components.Remove(c);
			}
			else
			{
				o.m_Destroyed = true;
			}
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			s_Sorted = null;
		}

		static void Retire(Component c)
		{
			Behaviour b = c as Behaviour;
			MonoBehaviour mb = c as MonoBehaviour;
			if (b != null && b.m_EnabledNotified)
			{
				b.m_EnabledNotified = false;
				Disable(b);
			}
			if (mb != null)
			{
				if (mb.m_Awoken)
				{
					Call(mb, Methods(mb).OnDestroy, null);
				}
				StopCoroutines(mb);
			}
		}

		// ---- life cycle ----

		internal static void Refresh(GameObject root)
		{
			if (ReferenceEquals(root, null) || root.m_Destroyed)
			{
				return;
			}
			if (s_Loading)
			{
				s_Pending = true;
				return;
			}
			Apply(Subtree(root));
		}

		// Brings the scripts of these objects in line with their active and enabled state:
		// OnDisable and stopped coroutines for what went off, Awake and OnEnable for what came on.
		static void Apply(List<GameObject> objects)
		{
			List<Behaviour> pending = new List<Behaviour>();
			foreach (GameObject g in objects)
			{
				if (g.m_Destroyed)
				{
					continue;
				}
				bool act = g.activeInHierarchy;
				foreach (Component c in g.m_Components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b == null || b.m_Destroyed)
					{
						continue;
					}
					if (b.m_EnabledNotified && (!act || !b.m_Enabled))
					{
						b.m_EnabledNotified = false;
						Disable(b);
					}
					MonoBehaviour mb = b as MonoBehaviour;
					if (act && (b.m_Enabled && !b.m_EnabledNotified || mb != null && !mb.m_Awoken))
					{
						pending.Add(b);
					}
				}
				if (!act && g.m_ActiveNotified)
				{
					g.m_ActiveNotified = false;
					foreach (Component c in g.m_Components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null)
						{
							StopCoroutines(mb);
						}
					}
				}
				if (act)
				{
					g.m_ActiveNotified = true;
				}
			}
			if (ExecutionOrder.Count > 0)
			{
				pending = pending.OrderBy(b => OrderOf(b)).ToList();
			}
			foreach (Behaviour b in pending)
			{
				GameObject g = b.m_GameObject;
				if (b.m_Destroyed || !g.activeInHierarchy)
				{
					continue;
				}
				MonoBehaviour mb = b as MonoBehaviour;
				if (mb != null && !mb.m_Awoken)
				{
					mb.m_Awoken = true;
					Call(mb, Methods(mb).Awake, null);
					if (b.m_Destroyed || !g.activeInHierarchy)
					{
						continue;
					}
				}
				if (b.m_Enabled && !b.m_EnabledNotified)
				{
					b.m_EnabledNotified = true;
					if (mb != null)
					{
						Call(mb, Methods(mb).OnEnable, null);
					}
					else
					{
						b.OnEngineEnable();
					}
				}
			}
		}

		static void Disable(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb != null)
			{
				Call(mb, Methods(mb).OnDisable, null);
			}
			else
			{
				b.OnEngineDisable();
			}
		}

		static int OrderOf(Behaviour b)
		{
			int order;
			return ExecutionOrder.TryGetValue(b.GetType(), out order) ? order : 0;
		}

		static MonoBehaviour[] Sorted()
		{
			if (s_Sorted == null)
			{
				IEnumerable<MonoBehaviour> all = s_Behaviours.Where(b => !b.m_Destroyed);
				if (ExecutionOrder.Count > 0)
				{
					all = all.OrderBy(b => OrderOf(b));
				}
				s_Sorted = all.ToArray();
			}
			return s_Sorted;
		}

		static bool Runs(MonoBehaviour mb)
		{
			return !mb.m_Destroyed && mb.m_EnabledNotified && mb.m_GameObject.activeInHierarchy;
		}

		static void CallAll(MonoBehaviour[] scripts, Func<ScriptMethods, MethodInfo> which)
		{
			foreach (MonoBehaviour mb in scripts)
			{
				if (Runs(mb) && mb.m_Started)
				{
					Call(mb, which(Methods(mb)), null);
				}
			}
		}

		static void Call(MonoBehaviour mb, MethodInfo method, object[] args)
		{
			if (method == null)
			{
				return;
			}
			try
			{
				IEnumerator routine = method.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
				if (routine != null)
				{
					StartCoroutine(mb, routine);
				}
			}
			catch (Exception e)
			{
				ReportException(e);
			}
		}

		sealed class ScriptMethods
		{
			public MethodInfo Awake, OnEnable, OnDisable, Start, Update, LateUpdate, OnGUI, OnApplicationFocus, OnDestroy;
		}

		static readonly Dictionary<Type, ScriptMethods> s_Methods = new Dictionary<Type, ScriptMethods>();
		static readonly Dictionary<string, MethodInfo> s_Messages = new Dictionary<string, MethodInfo>();

		static ScriptMethods Methods(MonoBehaviour mb)
		{
			Type t = mb.GetType();
			ScriptMethods m;
			if (!s_Methods.TryGetValue(t, out m))
			{
				m = new ScriptMethods();
				m.Awake = FindMethod(t, "Awake", null);
				m.OnEnable = FindMethod(t, "OnEnable", null);
				m.OnDisable = FindMethod(t, "OnDisable", null);
				m.Start = FindMethod(t, "Start", null);
				m.Update = FindMethod(t, "Update", null);
				m.LateUpdate = FindMethod(t, "LateUpdate", null);
				m.OnGUI = FindMethod(t, "OnGUI", null);
				m.OnApplicationFocus = FindMethod(t, "OnApplicationFocus", typeof(bool));
				m.OnDestroy = FindMethod(t, "OnDestroy", null);
				s_Methods[t] = m;
			}
			return m;
		}

		// The most derived instance method of that name, any access, with no parameter or with
		// one that takes arg.
		static MethodInfo FindMethod(Type t, string name, Type arg)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition)
					{
						continue;
					}
					ParameterInfo[] ps = m.GetParameters();
					bool fits = arg == null ? ps.Length == 0
						: ps.Length == 1 && (arg == typeof(NullArg) ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsAssignableFrom(arg));
					if (fits)
					{
						return m;
					}
				}
			}
			return null;
		}

		sealed class NullArg
		{
		}

		// Calls the method on every script of an active object; a value goes to a one-parameter
		// method, else a method without parameters is called. No receiver is not an error.
		internal static void SendMessage(GameObject g, string methodName, object value, bool hasValue)
		{
			if (Object.IsNull(g) || !g.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in g.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_Destroyed)
				{
					continue;
				}
				Type argType = hasValue ? (value == null ? typeof(NullArg) : value.GetType()) : null;
				string key = mb.GetType().FullName + "|" + methodName + "|" + (argType == null ? "" : argType.FullName);
				MethodInfo m;
				if (!s_Messages.TryGetValue(key, out m))
				{
					m = argType != null ? FindMethod(mb.GetType(), methodName, argType) : null;
					if (m == null)
					{
						m = FindMethod(mb.GetType(), methodName, null);
					}
					s_Messages[key] = m;
				}
				// Unity's SendMessage by default (SendMessageOptions.RequireReceiver) logs an
				// error when no script has the method; here nothing is logged.
				if (m != null)
				{
					Call(mb, m, m.GetParameters().Length == 1 ? new object[] { value } : null);
				}
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
			{
				return null;
			}
			if (!owner.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.m_Owner = owner;
			co.m_Routine = routine;
			s_Coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in s_Coroutines)
			{
				if (ReferenceEquals(co.m_Owner, owner))
				{
					co.m_Done = true;
				}
			}
		}

		// Runs the routine to its next yield and notes what it waits for.
		static void Step(Coroutine co)
		{
			co.m_LastFrame = s_FrameCount;
			co.m_ResumeAt = 0;
			co.m_WaitingOn = null;
			co.m_WaitingWWW = null;
			bool more;
			try
			{
				more = co.m_Routine.MoveNext();
			}
			catch (Exception e)
			{
				ReportException(e);
				more = false;
			}
			if (co.m_Done)
			{
				return;
			}
			if (!more)
			{
				Finish(co);
				return;
			}
			object current = co.m_Routine.Current;
			WaitForSeconds wait = current as WaitForSeconds;
			Coroutine other = current as Coroutine;
			IEnumerator nested = current as IEnumerator;
			if (wait != null)
			{
				co.m_ResumeAt = s_Time + wait.m_Seconds;
			}
			else if (current is WWW)
			{
				co.m_WaitingWWW = (WWW)current;
			}
			else if (nested != null)
			{
				other = new Coroutine();
				other.m_Owner = co.m_Owner;
				other.m_Routine = nested;
				s_Coroutines.Add(other);
				Step(other);
			}
			if (other != null && !other.m_Done)
			{
				co.m_WaitingOn = other;
				other.m_Waiters.Add(co);
			}
		}

		// A routine that ends wakes the routines waiting on it, in the same frame.
		static void Finish(Coroutine co)
		{
			co.m_Done = true;
			Coroutine[] waiters = co.m_Waiters.ToArray();
			co.m_Waiters.Clear();
			foreach (Coroutine w in waiters)
			{
				if (w.m_Done || !ReferenceEquals(w.m_WaitingOn, co))
				{
					continue;
				}
				if (w.m_Owner.m_Destroyed || !w.m_Owner.m_GameObject.activeInHierarchy)
				{
					w.m_Done = true;
					continue;
				}
				Step(w);
			}
		}
	}

	public sealed class Time
	{
		public static float time { get { return (float)Engine.s_Time; } }
		public static float deltaTime { get { return Engine.s_DeltaTime; } }
		/// <summary>
		/// Unity's realtimeSinceStartup is wall-clock time that keeps counting apart from frames;
		/// here it equals game time, so it only advances in Frame.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)Engine.s_Time; } }
		public static int frameCount { get { return Engine.s_FrameCount; } }
	}

	public sealed class Debug
	{
		public static void Log(object message)
		{
			Engine.Log(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			// Unity sends this to its console as an error entry; here it is a plain log line
			// prefixed with "Error: ".
			Engine.Log("Error: " + (message == null ? "Null" : message.ToString()));
		}
	}

	public sealed class Screen
	{
		/// <summary>
		/// Fixed at 768 by 1024 pixels, unlike Unity, where these report the real screen or window
		/// size.
		/// </summary>
		public static int width { get { return 768; } }
		public static int height { get { return 1024; } }
	}

	public sealed class Application
	{
		public static int targetFrameRate = -1;

		/// <summary>
		/// Unlike Unity's per-platform folder, this is Engine.DataPath, by default ./save under the
		/// process's working directory, created when read.
		/// </summary>
		public static string persistentDataPath { get { return Engine.DataPath; } }
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		/// <summary>
		/// Always false here, unlike Unity, which reports true when running in the editor; setting
		/// Engine.Platform to an editor value does not change it.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static NetworkReachability internetReachability { get { return Engine.Reachability; } }

		public static void OpenURL(string url)
		{
			// Only logs the address; nothing is opened, unlike Unity.
			Engine.Log("Application.OpenURL: " + url);
		}

		// The host ends the player when it sees Engine.QuitRequested.
		public static void Quit()
		{
			Engine.Log("Application.Quit");
			// Unlike Unity, the prefs are not saved and no OnApplicationQuit is sent here;
			// Engine.Quit is the path that saves them.
			Engine.QuitRequested = true;
		}
	}

	public sealed class SystemInfo
	{
		// Stable for this machine and user, like a device id.
		public static string deviceUniqueIdentifier
		{
			get
			{
				// Unlike Unity, the value is only a lowercase hex SHA-1 of the machine name and
				// user name, so it changes when either is renamed.
				byte[] hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
	}
}
