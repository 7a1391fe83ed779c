// Stand-in for the UI widget kit's UISpriteAnimation: flips a sprite through an atlas's frames; playing switches it on.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	// The atlas holds no frame list here, so playing only turns the animation on.
	public void Play()
	{
		enabled = true;
	}
}
