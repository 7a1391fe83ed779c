using UnityEngine;

/// <summary>
/// A manager found once in the scene, or created on its own object (kept across scene loads) at
/// first use. While the application quits nothing new is created and Instance may be null.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T m_instance = null;
	private static bool m_quitting = false;

	public static T Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = FindObjectOfType(typeof(T)) as T;
				if (m_instance == null && !m_quitting)
				{
					GameObject obj = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(obj);
					m_instance = obj.AddComponent<T>();
				}
			}
			return m_instance;
		}
		// Set to null to drop the cached object, e.g. before a restart.
		set { m_instance = value; }
	}

	public static bool IsQuitting()
	{
		return m_quitting;
	}

	protected virtual void OnApplicationQuit()
	{
		m_quitting = true;
	}

	protected virtual void OnDestroy()
	{
		if (m_instance == this)
			m_instance = null;
	}
}
