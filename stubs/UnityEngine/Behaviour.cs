// Stand-in for the engine's Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value)
					return;
				m_enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && m_gameObject != null && m_gameObject.activeInHierarchy && !m_destroyed)
				{
					if (value)
						EngineLoop.Activate(mb);
					else
						EngineLoop.Deactivate(mb);
				}
			}
		}
	}
}
