using System.Collections;
using UnityEngine;

/// <summary>
/// Base of the dialogs in the modal window. PlaModalScaelAni grows the dialog from small to its
/// own size; bActionEnd is false while it grows, so tutorials can wait for it.
/// </summary>
public class ModalPanel : MonoBehaviour
{
	const float SCALE_TIME = 0.2f;
	const float SCALE_FROM = 0.5f;

	protected ModalType m_modalType;

	public bool bActionEnd = true;

	protected void PlaModalScaelAni()
	{
		StopCoroutine("ScaleAnimation");
		bActionEnd = false;
		StartCoroutine("ScaleAnimation");
	}

	IEnumerator ScaleAnimation()
	{
		// Real time, so a slowed game does not slow the dialog.
		float start = Time.realtimeSinceStartup;
		float rate = 0f;
		while (rate < 1f)
		{
			rate = Mathf.Clamp01((Time.realtimeSinceStartup - start) / SCALE_TIME);
			transform.localScale = Vector3.one * Mathf.Lerp(SCALE_FROM, 1f, rate);
			yield return null;
		}

		bActionEnd = true;
	}
}
