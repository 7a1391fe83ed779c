// Stand-in for the UI widget kit's UICamera: the camera that turns touches on widgets into messages; Click delivers a click.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// The object that takes clicks on the play field.
	public static GameObject OnClickPanel;

	public Camera cachedCamera
	{
		get { return GetComponent<Camera>(); }
	}

	// No pointer state is kept between clicks here, so there is nothing to reset.
	public static void InitMouse()
	{
	}

	// The event camera whose camera draws the given layer.
	public static UICamera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		foreach (UICamera uc in Object.FindObjectsOfType<UICamera>())
		{
			Camera cam = uc.cachedCamera;
			if (cam != null && (cam.cullingMask & mask) != 0)
				return uc;
		}
		return null;
	}

	// Delivers a touch on go the way a real press and release would: OnPress(true), OnPress(false), then OnClick,
	// each sent to go's scripts (UIButtonMessage, UIEventListener, UIToggle and the screen's own OnClick handlers).
	// Inactive objects and switched-off buttons or colliders take no clicks. Returns whether the click was delivered.
	public static bool Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy)
			return false;
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && !button.isEnabled)
			return false;
		Collider col = go.GetComponent<Collider>();
		if (col != null && !col.enabled)
			return false;
		Notify(go, "OnPress", true);
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		return true;
	}

	static void Notify(GameObject go, string funcName, object arg)
	{
		if (go != null && go.activeInHierarchy)
			go.SendMessage(funcName, arg, SendMessageOptions.DontRequireReceiver);
	}
}
