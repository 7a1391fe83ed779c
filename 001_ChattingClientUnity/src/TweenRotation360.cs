using UnityEngine;

/// <summary>
/// Turns the object between two sets of Euler angles taken literally, so 0 to 360 is one full
/// turn (a rotation between the same two orientations would not move).
/// </summary>
public class TweenRotation360 : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localEulerAngles = Vector3.Lerp(from, to, factor);
	}
}
