// Part of the stand-in for the Unity engine (not Unity's code): Object, GameObject, Component,
// Transform, Behaviour and MonoBehaviour. The life cycle itself runs in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal string m_Name = "";
		internal bool m_Destroyed;
		internal bool m_DestroyMarked;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		// A destroyed object compares equal to null, as in Unity.
		internal static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x);
			bool yNull = IsNull(y);
			if (xNull || yNull)
			{
				return xNull && yNull;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			if (other == null)
			{
				return IsNull(this);
			}
			Object o = other as Object;
			return !ReferenceEquals(o, null) && this == o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}

		public static Object Instantiate(Object original)
		{
			return Engine.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, true, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			Engine.MarkDestroy(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool m_ActiveNotified;
		internal bool m_IsPrefab;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			m_Name = name;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			Engine.Register(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; !ReferenceEquals(t, null); t = t.m_Parent)
				{
					GameObject g = t.m_GameObject;
					if (!g.m_ActiveSelf || g.m_IsPrefab || g.m_Destroyed)
					{
						return false;
					}
				}
				return true;
			}
		}

		// The old property: the getter reads activeInHierarchy, the setter is SetActive.
		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
			{
				return;
			}
			m_ActiveSelf = value;
			Engine.Refresh(this);
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject g in Engine.Subtree(this))
			{
				g.m_ActiveSelf = state;
			}
			Engine.Refresh(this);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>()
		{
			Component c = GetComponent(typeof(T));
			return c is T ? (T)(object)c : default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && c is T)
				{
					list.Add((T)(object)c);
				}
			}
			return list.ToArray();
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
			{
				if (c.m_Destroyed)
				{
					continue;
				}
				for (Type t = c.GetType(); t != null; t = t.BaseType)
				{
					if (t.Name == type)
					{
						return c;
					}
				}
			}
			return null;
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform) || !typeof(Component).IsAssignableFrom(componentType))
			{
				throw new ArgumentException("AddComponent: cannot add " + componentType.Name);
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			Engine.RegisterComponent(c);
			Engine.Refresh(this);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public ParticleEmitter particleEmitter { get { return (ParticleEmitter)GetComponent(typeof(ParticleEmitter)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		public void SendMessage(string methodName)
		{
			Engine.SendMessage(this, methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.SendMessage(this, methodName, value, true);
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}
	}

	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.m_Transform; } }

		public override string name
		{
			get { return ReferenceEquals(m_GameObject, null) ? m_Name : m_GameObject.m_Name; }
			set
			{
				if (ReferenceEquals(m_GameObject, null))
				{
					m_Name = value;
				}
				else
				{
					m_GameObject.m_Name = value;
				}
			}
		}

		public Renderer renderer { get { return m_GameObject.renderer; } }
		public Animation animation { get { return m_GameObject.animation; } }
		public AudioSource audio { get { return m_GameObject.audio; } }
		public Camera camera { get { return m_GameObject.camera; } }
		public Collider collider { get { return m_GameObject.collider; } }
		public ParticleEmitter particleEmitter { get { return m_GameObject.particleEmitter; } }
		public GUIText guiText { get { return m_GameObject.guiText; } }
		public GUITexture guiTexture { get { return m_GameObject.guiTexture; } }

		public Component GetComponent(Type type)
		{
			return m_GameObject.GetComponent(type);
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return m_GameObject.GetComponent(type);
		}

		public void SendMessage(string methodName)
		{
			m_GameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			m_GameObject.SendMessage(methodName, value);
		}

		// A fresh copy made by Instantiate resets its engine state here.
		internal virtual void OnCloned()
		{
		}

		// Engine components react when their object becomes active (or inactive) here.
		internal virtual void OnEngineEnable()
		{
		}

		internal virtual void OnEngineDisable()
		{
		}
	}

	// Positions compose by the parents' positions and scales only; rotations are kept as euler
	// angles and added up the hierarchy, but do not turn positions.
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		internal Vector3 m_LocalPosition;
		internal Vector3 m_LocalScale = Vector3.one;
		internal Vector3 m_LocalEuler;

		internal Transform()
		{
		}

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value); }
		}

		// Keeps the world position, rotation and scale, as Unity's parent setter does.
		void SetParent(Transform newParent)
		{
			if (ReferenceEquals(newParent, m_Parent))
			{
				return;
			}
			for (Transform t = newParent; !ReferenceEquals(t, null); t = t.m_Parent)
			{
				if (ReferenceEquals(t, this))
				{
					Debug.LogError("Cannot make " + name + " a child of its own descendant.");
					return;
				}
			}
			Vector3 worldPos = position;
			Vector3 worldScale = lossyScale;
			Vector3 worldEuler = WorldEuler();
			if (!ReferenceEquals(m_Parent, null))
			{
				m_Parent.m_Children.Remove(this);
			}
			m_Parent = newParent;
			if (!ReferenceEquals(newParent, null))
			{
				newParent.m_Children.Add(this);
			}
			position = worldPos;
			m_LocalScale = ReferenceEquals(m_Parent, null) ? worldScale : Divide(worldScale, m_Parent.lossyScale, m_LocalScale);
			m_LocalEuler = ReferenceEquals(m_Parent, null) ? worldEuler : worldEuler - m_Parent.WorldEuler();
			Engine.Refresh(m_GameObject);
		}

		public int childCount { get { return m_Children.Count; } }

		// A child by name or by "a/b" path, active or not.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.m_Children)
				{
					if (child.m_GameObject.m_Name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null)
				{
					return null;
				}
				t = next;
			}
			return t;
		}

		public IEnumerator GetEnumerator()
		{
			// The loop runs over a copy of the child list taken when it begins. Reparenting
			// children inside a foreach therefore neither skips nor repeats any. Unity's
			// enumerator reads the live children by index, so the same loop can skip children
			// there.
			return m_Children.ToArray().GetEnumerator();
		}

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 lossyScale
		{
			get { return ReferenceEquals(m_Parent, null) ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
		}

		public Vector3 position
		{
			get
			{
				if (ReferenceEquals(m_Parent, null))
				{
					return m_LocalPosition;
				}
				return m_Parent.position + Vector3.Scale(m_Parent.lossyScale, m_LocalPosition);
			}
			set
			{
				if (ReferenceEquals(m_Parent, null))
				{
					m_LocalPosition = value;
				}
				else
				{
					m_LocalPosition = Divide(value - m_Parent.position, m_Parent.lossyScale, m_LocalPosition);
				}
			}
		}

		internal Vector3 WorldEuler()
		{
			return ReferenceEquals(m_Parent, null) ? m_LocalEuler : m_Parent.WorldEuler() + m_LocalEuler;
		}

		public Quaternion localRotation
		{
			get { return Quaternion.Euler(m_LocalEuler); }
			set { m_LocalEuler = value.rawEuler; }
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler(WorldEuler()); }
			set { m_LocalEuler = ReferenceEquals(m_Parent, null) ? value.rawEuler : value.rawEuler - m_Parent.WorldEuler(); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { m_LocalEuler = value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public void Rotate(Vector3 eulerAngles)
		{
			// The angles are simply added to the local euler angles. This matches Unity's Rotate,
			// which multiplies quaternions in local space, only while the turn is about one axis.
			// Turns on several axes give other results here, because Unity's composed rotation is
			// not the sum of the angles.
			m_LocalEuler = m_LocalEuler + eulerAngles;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		// Component-wise a / s; an axis with no scale keeps its old value.
		static Vector3 Divide(Vector3 a, Vector3 s, Vector3 keep)
		{
			return new Vector3(s.x != 0f ? a.x / s.x : keep.x, s.y != 0f ? a.y / s.y : keep.y, s.z != 0f ? a.z / s.z : keep.z);
		}
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		internal bool m_EnabledNotified;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
				{
					return;
				}
				m_Enabled = value;
				Engine.Refresh(m_GameObject);
			}
		}

		internal override void OnCloned()
		{
			m_EnabledNotified = false;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Started;
		internal long m_Seq;

		internal override void OnCloned()
		{
			base.OnCloned();
			m_Awoken = false;
			m_Started = false;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	// A running routine; Engine steps it each frame after Update.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal bool m_Done;
		internal int m_LastFrame;
		internal double m_ResumeAt;
		internal Coroutine m_WaitingOn;
		internal WWW m_WaitingWWW;
		internal readonly List<Coroutine> m_Waiters = new List<Coroutine>();

		internal Coroutine()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
