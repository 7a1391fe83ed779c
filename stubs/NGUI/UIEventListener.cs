// Stand-in for the UI widget kit's UIEventListener: the client uses only its delegate type.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
}
