using UnityEngine;

// The HUD is laid out for 1280x720; aspectRatio is how much wider the screen is than that.
public static class HUDScale
{
	public static float aspectRatio
	{
		get { return ((float)Screen.width / Screen.height) / (1280f / 720f); }
	}
}
