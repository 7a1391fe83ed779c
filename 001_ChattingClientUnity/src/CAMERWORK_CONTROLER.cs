/*
 * Plays a scene's camera-work animation and then hands control back to the caller. IsCameraWork
 * finds a scene object by a fixed name and attaches an effect component to it. It then hides the
 * top info panel and the main UI camera and starts a coroutine. The coroutine turns off input and
 * polls the effect every 0.1 s until it is done, then restores input and UI, calls the stored
 * callback with null and removes this component. If no such object exists, the component removes
 * itself and returns false, so the caller must finish on its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CAMERWORK_CONTROLER : MonoBehaviour 
{
	private static string CAMERA_WORK_EFFECT = "CameraWork";
	
	public delegate void DoneActionDelegate(GameObject obj);
	public DoneActionDelegate m_doneactionFunc;


	public bool IsCameraWork(DoneActionDelegate func)
	{
		CamearWorkEffect workeffect = CheckCameraWork();
		if (workeffect == null)
		{
			Destroy(this);
			return false;
		}
		
		TopinfoPanel.Instance.gameObject.SetActive(false);
		WindowManager.Instance.MainUICamera.enabled = false;

		m_doneactionFunc = func;
		// Stopping by name first keeps only one polling loop running when IsCameraWork is called
		// again.
		StopCoroutine("WaitCameraEffect");
		StartCoroutine("WaitCameraEffect",workeffect);
		return true;
	}
	
	private CamearWorkEffect CheckCameraWork()
	{
		GameObject obj = GameObject.Find(CAMERA_WORK_EFFECT);
		if (obj == null)
		{
			return null;
		}
		// A new effect component is added on each call that finds the object.
		return obj.AddComponent<CamearWorkEffect>();
	}
	
	IEnumerator WaitCameraEffect(CamearWorkEffect effect)
	{
		MouseInput.Instance.ChaseCam = false;
		MouseInput.Instance.InputState.enabled = false;
		WindowManager.Instance.CameraMainUI.enabled = false;
		while (true)
		{
			if (!effect.IsAnimationDone())
			{
				yield return new WaitForSeconds(0.1f);
				continue;
			}
			
			Destroy(effect.gameObject);
			MouseInput.Instance.ChaseCam = true;
			MouseInput.Instance.InputState.enabled = true;
			WindowManager.Instance.CameraMainUI.enabled = true;
			TopinfoPanel.Instance.gameObject.SetActive(true);
			break;
		}
		
		WindowManager.Instance.MainUICamera.enabled = true;
		// The callback always gets null, not the effect object.
		m_doneactionFunc(null);
		Destroy(this);
	}
}
