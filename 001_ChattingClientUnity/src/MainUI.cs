/*
 * On start, registers both main UI cameras with WindowManager, disables the UI camera's input, and
 * hides this object during single-play testing.
 */
using UnityEngine;

public class MainUI : MonoBehaviour
{
    public UICamera m_UICamera;
	public Camera m_Camera;

    void Start()
    {
        WindowManager.Instance.MainUICamera = m_UICamera;
	    WindowManager.Instance.CameraMainUI = m_Camera;
        m_UICamera.enabled = false;

        if (StageTestor.IsSinglePlay)
            gameObject.SetActive(false);
    }
}
