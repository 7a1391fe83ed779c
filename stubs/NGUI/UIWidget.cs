// Stand-in for the UI widget kit's UIWidget: the base of the drawn widgets; holds colour, depth, size, pivot and material.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;
	public Material material;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public Vector2 localSize
	{
		get { return new Vector2(width, height); }
	}

	// The rectangle's corners in the world: bottom-left, top-left, top-right, bottom-right.
	public Vector3[] worldCorners
	{
		get
		{
			int p = (int)pivot;
			float x0 = -(p % 3) * 0.5f * width;
			float y0 = -(2 - p / 3) * 0.5f * height;
			float x1 = x0 + width;
			float y1 = y0 + height;
			Vector3[] c = { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
			for (int i = 0; i < 4; i++)
				c[i] = transform.TransformPoint(c[i]);
			return c;
		}
	}

	// Snaps the widget to whole pixels.
	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
	}
}
