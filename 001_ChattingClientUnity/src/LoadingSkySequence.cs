/*
 * On window activation, runs a coroutine that hides the top info panel, waits half a second, then
 * waits for m_LoadingWait seconds or until the left mouse button is held, and finally returns to
 * stage select.
 */
using UnityEngine;
using System.Collections;

public class LoadingSkySequence : GameSeqence
{
	public float m_LoadingWait = 0.0f;

	void OnActivateWindow()
	{
		StartCoroutine("LoadingSky");
	}
	
    IEnumerator LoadingSky()
	{
		TopinfoPanel.Instance.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);

		float CurrentTime = Time.time;
		// With m_LoadingWait at 0 the loop ends at once.
		while (CurrentTime+m_LoadingWait > Time.time )
		{
			if (Input.GetMouseButton(0))
				break;
			
			yield return null;
		}
				
		TopinfoPanel.Instance.gameObject.SetActive(true);
		TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
		IngamePlay.Instance.GameReturnBack();
		IngamePlay.Instance.GotoStageSelect();
    }
}
