// Stand-in for the engine's GameObject: a named, taggable holder of components in the live scene, with activation and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> s_all = new List<GameObject>();
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_keepOnLoad;
		Transform m_transform;

		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
		/// the project's tag list.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.gameObject = this;
			m_components.Add(m_transform);
			s_all.Add(this);
		}

		public Transform transform
		{
			get { return m_transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return m_activeSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!m_activeSelf || m_destroyed)
					return false;
				Transform p = m_transform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		// The old engine's shortcuts to components.
		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public Camera camera
		{
			get { return GetComponent<Camera>(); }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
				return;
			ChangeActivation(m_transform, () => m_activeSelf = value);
		}

		// Runs a change that may switch objects under root on or off, then calls Awake/OnEnable/OnDisable as the engine does.
		internal static void ChangeActivation(Transform root, Action change)
		{
			List<GameObject> tree = new List<GameObject>();
			root.CollectTree(tree);
			bool[] before = new bool[tree.Count];
			for (int i = 0; i < tree.Count; i++)
				before[i] = tree[i].activeInHierarchy;
			change();
			for (int i = 0; i < tree.Count; i++)
			{
				GameObject go = tree[i];
				bool now = go.activeInHierarchy;
				if (now == before[i])
					continue;
				foreach (Component c in go.m_components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null)
						continue;
					if (now)
						EngineLoop.Activate(mb);
					else
					{
						if (mb.enabled)
							EngineLoop.Deactivate(mb);
						mb.StopAllCoroutines();
					}
				}
			}
		}

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type t in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
				{
					if (t != null && GetComponent(t) == null)
						AddComponent(t);
				}
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObject = this;
			m_components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && activeInHierarchy)
				EngineLoop.Activate(mb);
			return c;
		}

		// The old engine's form: the script named by its class name.
		public Component AddComponent(string className)
		{
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type t in a.GetTypes())
				{
					if (t.Name == className && typeof(Component).IsAssignableFrom(t))
						return AddComponent(t);
				}
			}
			Debug.LogError("AddComponent: no script class named " + className);
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
			{
				if (type.IsInstanceOfType(c) && !c.m_destroyed)
					return c;
			}
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		internal Component[] GetComponents(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (Component c in m_components)
			{
				if (type.IsInstanceOfType(c) && !c.m_destroyed)
					found.Add(c);
			}
			return found.ToArray();
		}

		public T[] GetComponents<T>()
		{
			return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);
		}

		internal Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Component[] all = GetComponentsInChildren(type, includeInactive);
			return all.Length > 0 ? all[0] : null;
		}

		public T GetComponentInChildren<T>()
		{
			return (T)(object)GetComponentInChildren(typeof(T), false);
		}

		internal Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<GameObject> tree = new List<GameObject>();
			m_transform.CollectTree(tree);
			List<Component> found = new List<Component>();
			foreach (GameObject go in tree)
			{
				if (!includeInactive && !go.activeInHierarchy)
					continue;
				found.AddRange(go.GetComponents(type));
			}
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
		}

		// Finds an active object by name, or by a "parent/child" path starting at a root object.
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			// Trimming leading slashes means "/Name" searches every object named Name, unlike
			// Unity, where a leading slash limits the search to root objects.
			string path = name.TrimStart('/');
			int slash = path.IndexOf('/');
			if (slash >= 0)
			{
				string first = path.Substring(0, slash);
				string rest = path.Substring(slash + 1);
				foreach (GameObject go in s_all)
				{
					if (go.name != first || go.m_transform.parent != null || !go.activeInHierarchy)
						continue;
					Transform t = go.m_transform.Find(rest);
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in s_all)
			{
				if (go.name == path && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		// Calls the named method (with no argument or with value) on every script of this object.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
			{
				foreach (Component c in m_components.ToArray())
				{
					if (c is MonoBehaviour && !c.m_destroyed && EngineLoop.CallMessage(c, methodName, value))
						received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		// Sends the message to this object and then to each of its parents.
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = m_transform; t != null; t = t.parent)
			{
				if (!t.gameObject.activeInHierarchy)
					continue;
				foreach (Component c in t.gameObject.m_components.ToArray())
				{
					if (c is MonoBehaviour && !c.m_destroyed && EngineLoop.CallMessage(c, methodName, value))
						received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		// Copies original and its children; component fields that point into the original tree are pointed at the copies.
		internal static GameObject CloneTree(GameObject original, Action<Transform> place)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> made = new List<Component>();
			GameObject copy = CopyObject(original, map, made);
			copy.name = original.name + "(Clone)";
			foreach (Component c in made)
				RemapFields(c, map);
			if (place != null)
				place(copy.m_transform);
			if (copy.activeInHierarchy)
			{
				List<GameObject> tree = new List<GameObject>();
				copy.m_transform.CollectTree(tree);
				foreach (GameObject go in tree)
				{
					if (!go.activeInHierarchy)
						continue;
					foreach (Component c in go.m_components.ToArray())
					{
						if (c is MonoBehaviour)
							EngineLoop.Activate((MonoBehaviour)c);
					}
				}
			}
			return copy;
		}

		static GameObject CopyObject(GameObject original, Dictionary<Object, Object> map, List<Component> made)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy.m_activeSelf = original.m_activeSelf;
			map[original] = copy;
			Transform ot = original.m_transform;
			Transform ct = copy.m_transform;
			ct.localPosition = ot.localPosition;
			ct.localRotation = ot.localRotation;
			ct.localScale = ot.localScale;
			map[ot] = ct;
			foreach (Component c in original.m_components)
			{
				if (c is Transform || c.m_destroyed)
					continue;
				Component cc = (Component)c.ShallowCopy();
				cc.gameObject = copy;
				if (cc is MonoBehaviour)
				{
					((MonoBehaviour)cc).ResetRuntimeState();
					CopyCollections(c, cc);
				}
				copy.m_components.Add(cc);
				map[c] = cc;
				made.Add(cc);
			}
			foreach (Transform child in ot.m_children)
			{
				GameObject cg = CopyObject(child.gameObject, map, made);
				cg.m_transform.m_parent = ct;
				ct.m_children.Add(cg.m_transform);
			}
			return copy;
		}

		// The engine copies a script's serialized lists and arrays into new ones; collections it does not
		// serialize (dictionaries, linked lists ...) start in the copy as in a new script.
		static void CopyCollections(Component original, Component copy)
		{
			Component fresh = null;
			for (Type t = original.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(original);
					if (v == null || v is string || !(v is System.Collections.IEnumerable))
						continue;
					// Arrays and List fields are copied shallowly here, so class-type elements are
					// shared with the original. Unity serializes such elements by value, giving
					// the clone its own instances.
					if (v is Array)
						f.SetValue(copy, ((Array)v).Clone());
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
						f.SetValue(copy, Activator.CreateInstance(f.FieldType, v));
					else
					{
						if (fresh == null)
							fresh = (Component)Activator.CreateInstance(original.GetType(), true);
						f.SetValue(copy, f.GetValue(fresh));
					}
				}
			}
		}

		static void RemapFields(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only fields typed directly as an engine Object are pointed at the copies.
					// Unity also remaps references held inside serialized arrays and lists, which
					// here still point into the original tree.
					if (!typeof(Object).IsAssignableFrom(f.FieldType))
						continue;
					object v = f.GetValue(c);
					Object mapped;
					if (v != null && map.TryGetValue((Object)v, out mapped) && f.FieldType.IsInstanceOfType(mapped))
						f.SetValue(c, mapped);
				}
			}
		}
	}
}
