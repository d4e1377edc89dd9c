// Builds the game's scene in code, as the editor's scene file would: the scene scripts on their
// objects, the prefabs (inactive templates), the named touchable objects with colliders, blank
// placeholders for the art, the inspector numbers and the animation events that the jobs need.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Player
{
	public static partial class Scene
	{
		static Dictionary<string, GameObject> s_named;
		static int s_touchables;

		/// <summary>
		/// Loads the scene on a fresh engine, as a new start of the game does.
		/// </summary>
		public static void Load(Settings settings)
		{
			Engine.Reset();
			Engine.DataPath = settings.DataPath;
			Engine.Reachability = settings.Offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
			Build.BUILDTYPE = settings.Debug ? Build.BuildType.DEBUG : Build.BuildType.RELEASE;
			s_named = new Dictionary<string, GameObject>();
			s_touchables = 0;
			// Awake and Start run for the whole scene once it is built, in the editor's script
			// execution order.
			Engine.Loading = true;
			for (int i = 0; i < ExecutionOrder.Length; i++)
				Engine.ExecutionOrder[GameType(ExecutionOrder[i])] = i - ExecutionOrder.Length;
			List<GameObject> roots = new List<GameObject>();
			foreach (string[] entry in SceneObjects)
			{
				GameObject go = Blank(entry[0], null);
				for (int i = 1; i < entry.Length; i++)
					AddPart(go, entry[i], false);
				s_named[entry[0]] = go;
				roots.Add(go);
			}
			foreach (GameObject go in roots)
				Fill(go, null);
			Configure(settings);
			Engine.Loading = false;
		}

		static Type GameType(string name)
		{
			return typeof(GameControl).Assembly.GetType(name, true);
		}

		/// <summary>
		/// A blank placeholder object: a shown mesh with a blank material, an Animation, an
		/// AudioSource, a TextMesh and the other parts that the art would carry.
		/// </summary>
		static GameObject Blank(string name, Transform parent)
		{
			GameObject go = new GameObject(name);
			if (parent != null)
				go.transform.parent = parent;
			return Kit(go);
		}

		static GameObject Kit(GameObject go)
		{
			string name = go.name;
			go.AddComponent<Renderer>().material = new Material { name = name };
			go.AddComponent<MeshFilter>().mesh = new Mesh();
			go.AddComponent<Animation>();
			go.AddComponent<AudioSource>();
			go.AddComponent<TextMesh>();
			go.AddComponent<ParticleEmitter>();
			go.AddComponent<GUITexture>();
			go.AddComponent<GUIText>();
			if (name.Contains("Camera"))
				go.AddComponent<Camera>();
			return go;
		}

		/// <summary>
		/// Gives every unassigned field of the object's scripts (and its children's) a value,
		/// as the scene file would: the scene object or prefab of that name, else a blank child
		/// named after the field. prefab is the template the object belongs to, if any.
		/// </summary>
		static void Fill(GameObject go, GameObject prefab)
		{
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
			{
				for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					{
						// A hidden field cannot be set in the inspector: the scene leaves it empty.
						if (field.IsDefined(typeof(NonSerializedAttribute)) || field.IsInitOnly || field.IsDefined(typeof(HideInInspector), false))
							continue;
						string key = type.Name + "." + field.Name;
						object value = field.GetValue(script);
						if (field.FieldType.IsArray)
						{
							Array array = value as Array;
							int length;
							if (!ArrayLengths.TryGetValue(key, out length))
								length = array != null ? array.Length : 0;
							if (array == null || array.Length < length)
							{
								Array grown = Array.CreateInstance(field.FieldType.GetElementType(), length);
								if (array != null)
									Array.Copy(array, grown, array.Length);
								array = grown;
							}
							for (int i = 0; i < array.Length; i++)
								if (array.GetValue(i) == null || (array.GetValue(i) is UnityEngine.Object && (UnityEngine.Object)array.GetValue(i) == null))
									array.SetValue(Reference(field.FieldType.GetElementType(), key + i, field.Name + i, go, prefab), i);
							field.SetValue(script, array);
						}
						else if (value == null || (value is UnityEngine.Object && (UnityEngine.Object)value == null))
							field.SetValue(script, Reference(field.FieldType, key, field.Name, go, prefab));
					}
				}
			}
			foreach (Transform child in ChildList(go.transform))
				Fill(child.gameObject, prefab);
		}

		static List<Transform> ChildList(Transform t)
		{
			List<Transform> list = new List<Transform>();
			foreach (Transform child in t)
				list.Add(child);
			return list;
		}

		/// <summary>
		/// The value for one unassigned field. key is "Class.field" (with the index for an array
		/// element), name the object name it would have.
		/// </summary>
		static object Reference(Type type, string key, string name, GameObject owner, GameObject prefab)
		{
			if (type == typeof(string))
				return "";
			if (type == typeof(AudioClip))
				return new AudioClip { name = name };
			if (type == typeof(Material))
				return new Material { name = name };
			if (type == typeof(Texture) || type == typeof(Texture2D))
				return new Texture2D { name = name };
			if (type == typeof(Mesh))
				return new Mesh { name = name };
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
				return type.IsValueType || type.GetConstructor(Type.EmptyTypes) == null ? null : Activator.CreateInstance(type);

			string alias;
			if (Aliases.TryGetValue(key, out alias))
				name = alias;
			GameObject target;
			if (prefab == null && typeof(MonoBehaviour).IsAssignableFrom(type) && SceneScript(type, out target))
				return target.GetComponent(type);
			if (name.EndsWith("Prefab") || Prefabs.ContainsKey(name))
				target = Prefab(name);
			else if (prefab != null)
				target = FindIn(prefab.transform, name) ?? Blank(name, owner.transform);
			else if (!s_named.TryGetValue(name, out target))
			{
				target = Blank(name, owner.transform);
				s_named[name] = target;
				Fill(target, null);
			}
			if (type == typeof(GameObject))
				return target;
			if (type == typeof(Transform))
				return target.transform;
			return target.GetComponent(type) ?? target.AddComponent(type);
		}

		static bool SceneScript(Type type, out GameObject target)
		{
			foreach (GameObject go in s_named.Values)
				if (go.GetComponent(type) != null)
				{
					target = go;
					return true;
				}
			target = null;
			return false;
		}

		static GameObject FindIn(Transform root, string name)
		{
			if (root.name == name)
				return root.gameObject;
			foreach (Transform child in root)
			{
				GameObject found = FindIn(child, name);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// The prefab template of that name: an object under the inactive Prefabs holder, built
		/// from its entry in Prefabs, with its own fields filled inside it.
		/// </summary>
		static GameObject Prefab(string name)
		{
			GameObject template;
			if (s_named.TryGetValue("Prefab:" + name, out template))
				return template;
			template = Kit(Engine.NewPrefab(name));
			s_named["Prefab:" + name] = template;
			string[] parts;
			if (Prefabs.TryGetValue(name, out parts))
				foreach (string part in parts)
					AddPart(template, part, true);
			Fill(template, template);
			return template;
		}

		/// <summary>
		/// One part of a prefab or scene object: "Script" adds that script to the root,
		/// "a/b/c" adds the child path, "a/b/c:Script" adds the script to that child, and a
		/// leading '@' gives the child a collider.
		/// </summary>
		static void AddPart(GameObject root, string part, bool inPrefab)
		{
			bool touchable = part.StartsWith("@");
			if (touchable)
				part = part.Substring(1);
			string[] split = part.Split(':');
			GameObject at = root;
			if (split[0].Length > 0 && (split.Length > 1 || split[0].Contains("/") || GameTypeOrNull(split[0]) == null))
			{
				foreach (string step in split[0].Split('/'))
					at = FindChild(at.transform, step) ?? Blank(step, at.transform);
				if (!inPrefab)
					s_named[at.name] = at;
				if (split.Length > 1)
					at.AddComponent(GameType(split[1]));
			}
			else
				at.AddComponent(GameType(split[0]));
			if (touchable)
				Touchable(at, !inPrefab);
		}

		static Type GameTypeOrNull(string name)
		{
			return typeof(GameControl).Assembly.GetType(name, false);
		}

		static GameObject FindChild(Transform t, string name)
		{
			foreach (Transform child in t)
				if (child.name == name)
					return child.gameObject;
			return null;
		}

		/// <summary>
		/// Gives the object a collider and a ButtonClick, at a place of its own on the screen.
		/// </summary>
		static void Touchable(GameObject go, bool place)
		{
			go.AddComponent<Collider>();
			if (place)
				go.transform.localPosition = new Vector3(-30 + (s_touchables % 6) * 12, 40 - (s_touchables / 6) * 12, 0);
			if (go.GetComponent<ButtonClick>() == null)
				go.AddComponent<ButtonClick>();
			s_touchables++;
		}
	}
}
