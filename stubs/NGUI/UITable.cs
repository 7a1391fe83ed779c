// Stand-in for the UI widget kit's UITable: lays its active children out in rows and columns sized by each child's widgets.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public delegate void OnReposition();

	// Children per row (0: all in one row), and the space around each cell.
	public int columns;
	public Vector2 padding = Vector2.zero;
	public OnReposition onReposition;

	// The active children, in order.
	public List<Transform> children
	{
		get
		{
			List<Transform> list = new List<Transform>();
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				if (child.gameObject.activeSelf)
					list.Add(child);
			}
			return list;
		}
	}

	// Rows go down from the table's origin and columns go right; each column is as wide as its widest cell and each
	// row as high as its highest, and a child's widgets sit at the top-left of its cell.
	public void Reposition()
	{
		List<Transform> list = children;
		int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1);
		int rows = (list.Count + cols - 1) / cols;
		Bounds[] bounds = new Bounds[list.Count];
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < list.Count; i++)
		{
			bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
			Vector3 scale = list[i].localScale;
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x * scale.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y * scale.y);
		}

		float y = 0f;
		for (int r = 0; r < rows; r++)
		{
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < list.Count; c++)
			{
				int i = r * cols + c;
				Vector3 scale = list[i].localScale;
				Vector3 pos = list[i].localPosition;
				pos.x = x + padding.x - bounds[i].min.x * scale.x;
				pos.y = y - padding.y - bounds[i].max.y * scale.y;
				list[i].localPosition = pos;
				x += colWidth[c] + padding.x * 2f;
			}
			y -= rowHeight[r] + padding.y * 2f;
		}

		if (onReposition != null)
			onReposition();
	}
}
