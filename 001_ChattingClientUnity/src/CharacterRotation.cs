using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Turns the character model under the pointer about its vertical axis while the pointer is dragged
/// sideways. Works only while CurrentState (when set) is the current game state.
/// </summary>
public class CharacterRotation : MonoBehaviour
{
	public Camera m_ViewCamera;
	public UICamera m_ViewUICamera;
	public GameState CurrentState;
	public float m_Speed = 0.5f;		// degrees per pixel

	Transform m_target;
	float m_lastX;
	Dictionary<Transform, Quaternion> m_startRotations = new Dictionary<Transform, Quaternion>();

	void Update()
	{
		if (CurrentState != null && Main.Instance != null
			&& Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != CurrentState)
		{
			m_target = null;
			return;
		}

		if (Input.GetMouseButtonDown(0))
		{
			m_target = Pick();
			m_lastX = Input.mousePosition.x;
			if (m_target != null && !m_startRotations.ContainsKey(m_target))
				m_startRotations.Add(m_target, m_target.localRotation);
		}
		else if (Input.GetMouseButton(0) && m_target != null)
		{
			float x = Input.mousePosition.x;
			m_target.Rotate(0f, (m_lastX - x) * m_Speed, 0f);
			m_lastX = x;
		}
		else
		{
			m_target = null;
		}
	}

	Transform Pick()
	{
		Camera cam = m_ViewCamera;
		if (cam == null && m_ViewUICamera != null)
			cam = m_ViewUICamera.cachedCamera;
		if (cam == null)
			cam = GetComponent<Camera>();
		if (cam == null)
			return null;

		RaycastHit hit;
		if (!Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, cam.farClipPlane, cam.cullingMask))
			return null;
		Character chr = NGUITools.FindInParents<Character>(hit.collider.gameObject);
		return chr == null ? null : chr.transform;
	}

	// Puts every model turned so far back as it was.
	public void ResetCharacter()
	{
		foreach (KeyValuePair<Transform, Quaternion> pair in m_startRotations)
		{
			if (pair.Key != null)
				pair.Key.localRotation = pair.Value;
		}
		m_startRotations.Clear();
		m_target = null;
	}
}
