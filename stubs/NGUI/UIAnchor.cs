// Stand-in for the UI widget kit's UIAnchor: pins an object to a side of the screen; holds the camera it measures against.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}
