// Stand-in for the UI widget kit's UIDragCamera: passes drags on a widget to a draggable camera; holds that camera.
using UnityEngine;

public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;
}
