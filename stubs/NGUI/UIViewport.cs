// Stand-in for the UI widget kit's UIViewport: fits a camera's view to a screen area; holds the camera it follows.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
}
