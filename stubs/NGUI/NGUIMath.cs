// Stand-in for the UI widget kit's NGUIMath: the box around the widgets under a transform.
using UnityEngine;

public static class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, trans, false);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
	}

	// The box around the corners of the widgets under content, in relativeTo's space; empty at the origin when there are none.
	internal static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
	{
		return WidgetBox(content, considerInactive, relativeTo);
	}

	// The same box in world space.
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		return WidgetBox(trans, false, null);
	}

	static Bounds WidgetBox(Transform content, bool considerInactive, Transform relativeTo)
	{
		bool any = false;
		Vector3 min = Vector3.zero;
		Vector3 max = Vector3.zero;
		if (content != null)
		{
			foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>(considerInactive))
			{
				foreach (Vector3 corner in w.worldCorners)
				{
					Vector3 p = relativeTo != null ? relativeTo.InverseTransformPoint(corner) : corner;
					min = any ? Vector3.Min(min, p) : p;
					max = any ? Vector3.Max(max, p) : p;
					any = true;
				}
			}
		}
		return new Bounds((min + max) * 0.5f, max - min);
	}
}
