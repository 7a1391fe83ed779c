using UnityEngine;

/// <summary>
/// A manager on the object named after its class: found by that name, or the object is created
/// (kept across scene loads) at first use.
/// </summary>
public class SingletonMonoBehaviourWithName<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T m_instance = null;

	public static T Instance
	{
		get
		{
			if (m_instance == null)
			{
				GameObject obj = GameObject.Find(typeof(T).Name);
				if (obj == null)
				{
					obj = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(obj);
				}
				m_instance = obj.GetComponent<T>();
				if (m_instance == null)
					m_instance = obj.AddComponent<T>();
			}
			return m_instance;
		}
	}

	public virtual void OnDestroy()
	{
		if (m_instance == this)
			m_instance = null;
	}
}
