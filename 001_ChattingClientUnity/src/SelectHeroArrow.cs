/*
 * Each LateUpdate moves this object over MouseInput's target: its screen point is rescaled to a
 * 1280×720 layout and recentred, so (1920, 1080) on a 1920×1080 screen becomes (640, 360).
 */
using UnityEngine;

public class SelectHeroArrow : MonoBehaviour
{
	private bool m_IsEnable;
	public bool IsEnable
	{
		get{ return m_IsEnable; }
		set{ m_IsEnable = value; }
	}

	void UpdatePosition()
	{
		if (MouseInput.Instance.Target == null)
			return;

		Vector3 tmp = Camera.main.WorldToScreenPoint(MouseInput.Instance.Target.transform.position);

		tmp.x *= 1280.0f / Screen.width;
		tmp.y *= 720.0f / Screen.height;

		tmp.x -= 640.0f;
		tmp.y -= 360.0f;

		tmp.z = -1.0f;

		transform.localPosition = tmp;
	}

	void LateUpdate()
	{
		UpdatePosition();
	}
}
