// Part of the stand-in for the Unity engine (not Unity's code): the engine's components and
// assets (colliders, renderers, materials, text, sound, GUI elements, cameras) and Physics.
using System.Collections.Generic;

namespace UnityEngine
{
	// A box: centred on the object's position, size (default 1,1,1) times its lossy scale.
	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Unity's Collider has no size field; size belongs to BoxCollider, whereas here every
		/// collider is such a box.
		/// </summary>
		public Vector3 size = Vector3.one;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material m_SharedMaterial;
		Material m_Material;

		// Reading material gives this renderer its own copy of the shared one, as Unity does.
		public Material material
		{
			get
			{
				if (m_Material == null)
				{
					m_Material = m_SharedMaterial != null ? new Material(m_SharedMaterial) : new Material();
					m_Material.name = (m_SharedMaterial != null ? m_SharedMaterial.name : "Default-Diffuse") + " (Instance)";
				}
				return m_Material;
			}
			set
			{
				m_Material = value;
				m_SharedMaterial = value;
			}
		}

		public Material sharedMaterial
		{
			get { return m_Material != null ? m_Material : m_SharedMaterial; }
			set
			{
				m_SharedMaterial = value;
				m_Material = null;
			}
		}

		internal override void OnCloned()
		{
			m_SharedMaterial = sharedMaterial;
			m_Material = null;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();

		/// <summary>
		/// Unity's Material has no parameterless constructor (it needs a shader or another
		/// material); this one starts with only _Color set to white.
		/// </summary>
		public Material()
		{
			m_Colors["_Color"] = Color.white;
		}

		public Material(Material source)
		{
			m_Name = source.m_Name;
			m_Colors = new Dictionary<string, Color>(source.m_Colors);
			m_Textures = new Dictionary<string, Texture>(source.m_Textures);
			m_Offsets = new Dictionary<string, Vector2>(source.m_Offsets);
			m_Scales = new Dictionary<string, Vector2>(source.m_Scales);
		}

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetColor(string propertyName, Color color)
		{
			m_Colors[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			Color c;
			return m_Colors.TryGetValue(propertyName, out c) ? c : new Color(0f, 0f, 0f, 0f);
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			m_Textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			Texture t;
			return m_Textures.TryGetValue(propertyName, out t) ? t : null;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			m_Offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return m_Offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			m_Scales[propertyName] = scale;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Mesh : Object
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class AudioClip : Object
	{
		// A blank clip lasts one second of game time.
		public float length = 1f;

		/// <summary>
		/// Unity's AudioClip has no public constructor and its length is read-only; here both are
		/// open, so the host can make clips of any length.
		/// </summary>
		public AudioClip()
		{
		}

		public AudioClip(string name, float length)
		{
			m_Name = name;
			this.length = length;
		}
	}

	// Play runs the clip for its length of game time (scaled by pitch); a looping clip keeps on.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool playOnAwake = true;
		public float time;
		bool m_Playing;

		public bool isPlaying { get { return m_Playing; } }

		public void Play()
		{
			time = 0f;
			m_Playing = clip != null && m_GameObject.activeInHierarchy && m_Enabled;
		}

		public void Stop()
		{
			m_Playing = false;
			time = 0f;
		}

		internal void Advance(float dt)
		{
			if (!m_Playing)
			{
				return;
			}
			if (clip == null)
			{
				Stop();
				return;
			}
			time += dt * System.Math.Abs(pitch);
			if (time >= clip.length)
			{
				if (loop && clip.length > 0f)
				{
					time = time % clip.length;
				}
				else
				{
					Stop();
				}
			}
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			m_Playing = false;
			time = 0f;
		}

		internal override void OnEngineEnable()
		{
			if (playOnAwake && clip != null)
			{
				Play();
			}
		}

		internal override void OnEngineDisable()
		{
			Stop();
		}
	}

	// Hit-tests against screenRect (pixels from the bottom left), which the host sets; an empty
	// rect is never hit.
	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public Rect screenRect;
		Material m_Material;

		public Material material
		{
			get
			{
				if (m_Material == null)
				{
					m_Material = new Material();
					m_Material.name = "Font Material";
				}
				return m_Material;
			}
			set { m_Material = value; }
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			m_Material = m_Material != null ? new Material(m_Material) : null;
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return enabled && screenRect.width > 0f && screenRect.height > 0f && screenRect.Contains(screenPosition);
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	// Every camera maps the screen the same way: see Engine.PixelsPerUnit.
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public static Camera mainCamera
		{
			// Unlike Unity's Camera.main, which looks for the MainCamera tag, this returns the
			// first enabled camera on an active object in AllObjects order, whatever its tag.
			get
			{
				foreach (GameObject g in Engine.AllObjects)
				{
					Camera c = g.camera;
					if (c != null && c.enabled && g.activeInHierarchy)
					{
						return c;
					}
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(Engine.ScreenToWorld(position), new Vector3(0f, 0f, 1f));
		}
	}

	public sealed class Physics
	{
		// The nearest enabled collider of an active object whose box holds the ray where it
		// crosses that object's z, within distance of the origin.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			Vector3 o = ray.origin;
			Vector3 d = ray.direction;
			if (d.z == 0f)
			{
				return false;
			}
			foreach (GameObject g in Engine.AllObjects)
			{
				if (!g.activeInHierarchy)
				{
					continue;
				}
				foreach (Component comp in g.m_Components)
				{
					Collider c = comp as Collider;
					if (ReferenceEquals(c, null) || c.m_Destroyed || !c.enabled)
					{
						continue;
					}
					Vector3 centre = g.m_Transform.position;
					float t = (centre.z - o.z) / d.z;
					if (t < 0f || t > distance || (found && t >= hitInfo.m_Distance))
					{
						continue;
					}
					Vector3 p = ray.GetPoint(t);
					// Rotation is ignored and only x and y are compared, unlike Unity, which tests
					// the collider's real shape in three dimensions.
					Vector3 box = Vector3.Scale(c.size, g.m_Transform.lossyScale);
					if (System.Math.Abs(p.x - centre.x) <= System.Math.Abs(box.x) * 0.5f && System.Math.Abs(p.y - centre.y) <= System.Math.Abs(box.y) * 0.5f)
					{
						found = true;
						hitInfo.m_Collider = c;
						hitInfo.m_Point = p;
						hitInfo.m_Distance = t;
					}
				}
			}
			return found;
		}
	}
}
