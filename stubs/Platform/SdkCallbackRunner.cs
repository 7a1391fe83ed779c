// Not an outside type: the component that runs SdkCallbacks' queued answers once a frame.
using UnityEngine;

internal sealed class SdkCallbackRunner : MonoBehaviour
{
	void Update()
	{
		SdkCallbacks.RunQueued();
	}
}
