// Stand-in for the UI widget kit's UIDraggableCamera: a camera dragged within limits; holds the limits and momentum.
using UnityEngine;

public class UIDraggableCamera : MonoBehaviour
{
	public Vector3 DragMin;
	public Vector3 DragMax;
	public Vector2 currentMomentum = Vector2.zero;
}
