// Stand-in for the UI widget kit's UIPanel: a group of widgets drawn together; holds its depth, render queue and clip area, and keeps content inside the clip area.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public enum RenderQueue
	{
		Automatic,
		StartAt,
		Explicit,
	}

	public int depth;
	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	// The clip area: centre x, y and size z (width), w (height) in the panel's space; zero size means the whole screen.
	public Vector4 baseClipRegion;
	// How far the view has been scrolled: the panel moved by -clipOffset, its clip area stays put.
	internal Vector2 clipOffset;

	public float width
	{
		get { return baseClipRegion.z > 0f ? baseClipRegion.z : Screen.width; }
	}

	public float height
	{
		get { return baseClipRegion.w > 0f ? baseClipRegion.w : Screen.height; }
	}

	public Vector2 GetViewSize()
	{
		return new Vector2(width, height);
	}

	// How far content spanning min..max (panel space) must move to sit inside the clip area: content that fits is
	// kept wholly inside, content bigger than the area is kept covering it.
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		float cx = baseClipRegion.x + clipOffset.x;
		float cy = baseClipRegion.y + clipOffset.y;
		return new Vector3(
			Offset(min.x, max.x, cx - width * 0.5f, cx + width * 0.5f),
			Offset(min.y, max.y, cy - height * 0.5f, cy + height * 0.5f), 0f);
	}

	static float Offset(float min, float max, float viewMin, float viewMax)
	{
		if (max - min <= viewMax - viewMin)
		{
			if (min < viewMin)
				return viewMin - min;
			if (max > viewMax)
				return viewMax - max;
		}
		else
		{
			if (min > viewMin)
				return viewMin - min;
			if (max < viewMax)
				return viewMax - max;
		}
		return 0f;
	}

	// Moves target so that targetBounds (target's widgets in panel space) sit inside the clip area; true if it moved.
	public bool ConstrainTargetToBounds(Transform target, ref Bounds targetBounds, bool immediate)
	{
		Vector3 offset = CalculateConstrainOffset(targetBounds.min, targetBounds.max);
		if (offset.sqrMagnitude <= 0f)
			return false;
		target.localPosition += offset;
		targetBounds.center += offset;
		return true;
	}

	public bool ConstrainTargetToBounds(Transform target, bool immediate)
	{
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, target, false);
		return ConstrainTargetToBounds(target, ref b, immediate);
	}
}
