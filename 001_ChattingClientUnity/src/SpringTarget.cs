using UnityEngine;

/// <summary>
/// Springs the object to target and switches itself off there; while it is on, MouseInput leaves
/// the camera to it.
/// </summary>
public class SpringTarget : MonoBehaviour
{
	public Vector3 target;
	public float strength = 8f;

	void Update()
	{
		// The share of the way covered each frame grows with strength and frame time.
		float rate = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
		transform.position = Vector3.Lerp(transform.position, target, rate);

		if ((transform.position - target).sqrMagnitude < 0.0001f)
		{
			transform.position = target;
			enabled = false;
		}
	}
}
