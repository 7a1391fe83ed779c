using System.Collections.Generic;
using UnityEngine;

// The HUD is laid out for 1280x720; aspectRatio is how much wider the screen is than that.
public static class HUDScale
{
	// Cameras already widened, so a camera reused by a later scene is not widened twice.
	static readonly List<Camera> s_modified = new List<Camera>();

	public static float aspectRatio
	{
		get { return ((float)Screen.width / Screen.height) / (1280f / 720f); }
	}

	// Every camera under root keeps the full 1280 width in view on a screen narrower than 16:9.
	public static void SetModifyCamera(Transform root)
	{
		foreach (Camera c in root.GetComponentsInChildren<Camera>(true))
			SetHUDModifyCamera(c);
	}

	public static void SetHUDModifyCamera(Camera c)
	{
		s_modified.RemoveAll(x => x == null);
		float ratio = aspectRatio;
		if (c == null || ratio >= 1f || s_modified.Contains(c))
			return;
		s_modified.Add(c);

		if (c.orthographic)
			c.orthographicSize /= ratio;
		else
			c.fieldOfView = 2f * Mathf.Atan2(Mathf.Tan(c.fieldOfView * 0.5f * Mathf.Deg2Rad), ratio) * Mathf.Rad2Deg;
	}
}
