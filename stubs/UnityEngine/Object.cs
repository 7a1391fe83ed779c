// Stand-in for the engine's Object: base of everything the engine owns; tracks destruction so that a destroyed object compares equal to null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId = 1;
		internal bool m_destroyed;
		int m_id = s_nextId++;
		string m_name = string.Empty;

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public override string ToString()
		{
			// Only the short type name follows the name, as in "Player (Camera)"; Unity prints the
			// type with its namespace, as in "Player (UnityEngine.Camera)".
			return name + " (" + GetType().Name + ")";
		}

		public override bool Equals(object other)
		{
			// A value that is not an Object turns into null through the cast, so a destroyed
			// object compares equal to a string or a boxed number; Unity returns false whenever
			// other is not null and not an Object.
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return m_id;
		}

		static bool IsAlive(Object o)
		{
			return (object)o != null && !o.m_destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return IsAlive(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null || a.m_destroyed)
				return (object)b == null || b.m_destroyed;
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		internal Object ShallowCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.m_id = s_nextId++;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (!IsAlive(obj))
				return;
			EngineLoop.DestroyLater(obj, t);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (IsAlive(obj))
				EngineLoop.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component)
				go = ((Component)target).gameObject;
			if ((object)go == null)
				return;
			Transform root = go.transform;
			while (root.parent != null)
				root = root.parent;
			root.gameObject.m_keepOnLoad = true;
		}

		// Clones a GameObject with its children and components (shallow copies of each component; references into the copied hierarchy point at the copies).
		public static Object Instantiate(Object original)
		{
			return Clone(original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Clone(original, t =>
			{
				t.position = position;
				t.rotation = rotation;
			});
		}

		// place sets the copy's transform before its scripts wake.
		static Object Clone(Object original, Action<Transform> place)
		{
			if (!IsAlive(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject)
				return GameObject.CloneTree((GameObject)original, place);
			if (original is Component)
			{
				Component c = (Component)original;
				return GameObject.CloneTree(c.gameObject, place).GetComponent(c.GetType());
			}
			// Any other object is copied field by field with MemberwiseClone, so arrays, lists and
			// other referenced objects are shared with the original; Unity copies such an object's
			// serialized fields instead.
			Object o = original.ShallowCopy();
			o.name = original.name + "(Clone)";
			return o;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.s_all)
			{
				if (!go.activeInHierarchy)
					continue;
				Component c = go.GetComponent(type);
				if (c != null)
					return c;
			}
			return null;
		}

		// The array's element type is the type asked for, so it can be cast to that array type.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in GameObject.s_all)
			{
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.m_components)
				{
					if (type.IsInstanceOfType(c))
						found.Add(c);
				}
			}
			Object[] result = (Object[])Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), found.Count);
			found.CopyTo(result);
			return result;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return (T[])FindObjectsOfType(typeof(T));
		}
	}
}
