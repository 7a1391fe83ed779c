using UnityEngine;

/// <summary>
/// Put on a scene's camera-work object by CAMERWORK_CONTROLER: starts its animations and tells when
/// every one of them has finished.
/// </summary>
public class CamearWorkEffect : MonoBehaviour
{
	void Start()
	{
		foreach (Animation anim in GetComponentsInChildren<Animation>())
		{
			if (!anim.isPlaying)
				anim.Play();
		}
	}

	public bool IsAnimationDone()
	{
		foreach (Animation anim in GetComponentsInChildren<Animation>())
		{
			if (anim.isPlaying)
				return false;
		}
		return true;
	}
}
