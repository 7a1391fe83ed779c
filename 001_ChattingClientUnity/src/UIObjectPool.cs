using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-prefab pools of UI rows: Spawn takes a spare copy (or makes one), UIRecycle hands it back
/// switched off, UIDestroyAll destroys every copy of the prefab.
/// </summary>
public static class UIObjectPool
{
	static Dictionary<GameObject, Stack<GameObject>> s_spare = new Dictionary<GameObject, Stack<GameObject>>();
	static Dictionary<GameObject, GameObject> s_prefabOf = new Dictionary<GameObject, GameObject>();

	static Stack<GameObject> Spare(GameObject prefab)
	{
		Stack<GameObject> spare;
		if (!s_spare.TryGetValue(prefab, out spare))
			s_spare[prefab] = spare = new Stack<GameObject>();
		return spare;
	}

	static GameObject Make(GameObject prefab)
	{
		GameObject obj = Object.Instantiate(prefab);
		s_prefabOf[obj] = prefab;
		return obj;
	}

	/// <summary>
	/// Makes switched-off copies until count are spare.
	/// </summary>
	public static void CreatePool(this GameObject prefab, int count)
	{
		Stack<GameObject> spare = Spare(prefab);
		while (spare.Count < count)
		{
			GameObject obj = Make(prefab);
			obj.SetActive(false);
			spare.Push(obj);
		}
	}

	public static GameObject Spawn(this GameObject prefab, Transform parent, Vector3 localPosition)
	{
		Stack<GameObject> spare = Spare(prefab);
		GameObject obj = null;
		// Copies destroyed elsewhere are dropped.
		while (obj == null && spare.Count > 0)
			obj = spare.Pop();
		if (obj == null)
			obj = Make(prefab);

		obj.transform.parent = parent;
		obj.transform.localPosition = localPosition;
		obj.SetActive(true);
		return obj;
	}

	/// <summary>
	/// A copy goes back to its prefab's pool; an object not made by a pool is destroyed.
	/// </summary>
	public static void UIRecycle(this GameObject obj)
	{
		GameObject prefab;
		if (!s_prefabOf.TryGetValue(obj, out prefab))
		{
			Object.Destroy(obj);
			return;
		}

		obj.SetActive(false);
		Spare(prefab).Push(obj);
	}

	public static void UIDestroyAll(this GameObject prefab)
	{
		List<GameObject> copies = new List<GameObject>();
		foreach (KeyValuePair<GameObject, GameObject> pair in s_prefabOf)
		{
			if (pair.Value == prefab)
				copies.Add(pair.Key);
		}

		foreach (GameObject obj in copies)
		{
			s_prefabOf.Remove(obj);
			if (obj != null)
				Object.Destroy(obj);
		}
		s_spare.Remove(prefab);
	}
}
