using UnityEngine;

/// <summary>
/// Keeps the object facing the main camera, turning only about the vertical (Y) axis.
/// </summary>
public class Yaxie_billbord : MonoBehaviour
{
	void LateUpdate()
	{
		Camera cam = Camera.main;
		if (cam == null)
			return;
		Vector3 dir = cam.transform.position - transform.position;
		dir.y = 0f;
		if (dir.sqrMagnitude > 0f)
			transform.rotation = Quaternion.LookRotation(-dir);
	}
}
