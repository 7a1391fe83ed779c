/*
 * Wraps this GameObject, its inspector cameras, its battle modes and its child Tutorial components
 * into a ConditionUI during Awake. Start registers that ConditionUI in WindowManager's
 * ConditionUIs list, and OnDestroy removes it. Subclasses must call base.Awake before they use
 * ConditionUI.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConditionUIPanel : MonoBehaviour {

		public List<UICamera> m_UICamera;
		public WorldManager.BattleMod[] m_Mod;

		protected ConditionUI m_ConditionUI;

		public ConditionUI ConditionUI {
				get {
						return m_ConditionUI;
				}
				set {
						m_ConditionUI = value;
				}
		}
	
		protected UIGameUtil m_UIGameUtil;
	
		public UIGameUtil mUIGameUtil {
				get {
						// Adds a UIGameUtil on first access and reuses it after that.
						if (m_UIGameUtil == null) {
								m_UIGameUtil = gameObject.AddComponent<UIGameUtil> ();
						}

						return m_UIGameUtil;
				}
		}

		protected virtual void Awake ()
		{
				if (m_ConditionUI != null)
						return;

				m_ConditionUI = new ConditionUI ();
				m_ConditionUI.m_GameObject = gameObject;
				m_ConditionUI.m_UICamera = m_UICamera;
				m_ConditionUI.m_Mod = m_Mod;
				m_ConditionUI.TutorialList = GetComponentsInChildren<Tutorial> (true);
				m_ConditionUI.SetChildObject (gameObject);
		}

		protected virtual void Start ()
		{
				if (m_ConditionUI != null)
						WindowManager.Instance.ConditionUIs.Add (m_ConditionUI);
		}

		private void OnDestroy ()
		{
				// Skips removal when the manager is already gone.
				if (WindowManager.Instance == null)
						return;

				WindowManager.Instance.ConditionUIs.Remove (m_ConditionUI);
		}
}
