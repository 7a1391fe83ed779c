/*
 * Runs from the component's context menu as "SetPosition". For each index, it places the main
 * object where the target object appears through the target camera, as seen by the main camera. It
 * then zeroes the main object's local z and copies the target's scale divided by 100. Pairs with a
 * null side are skipped.
 */
using UnityEngine;

public class TargetCameraScreen : MonoBehaviour
{
	public Camera m_MainCamera;
	public Camera m_TargetCamera;

	public GameObject[] m_MainObject;
	public GameObject[] m_TargetObject;

	[ContextMenu("SetPosition")]
	void SetCameraScreen()
	{
		for (int i = 0; i < m_MainObject.Length; ++i)
		{
			if (m_MainObject[i] == null || m_TargetObject[i] == null)
				continue;

			Vector3 targetPos = m_TargetCamera.WorldToScreenPoint(m_TargetObject[i].transform.position);
			m_MainObject[i].transform.position = m_MainCamera.ScreenToWorldPoint(targetPos);

			m_MainObject[i].transform.localPosition = new Vector3(m_MainObject[i].transform.localPosition.x, m_MainObject[i].transform.localPosition.y, 0);
			m_MainObject[i].transform.localScale = new Vector3(m_TargetObject[i].transform.localScale.x / 100f, m_TargetObject[i].transform.localScale.y / 100f, m_TargetObject[i].transform.localScale.z/ 100f);
		}
	}
}
