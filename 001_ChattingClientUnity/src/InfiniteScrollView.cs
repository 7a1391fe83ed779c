using UnityEngine;

/// <summary>
/// A list that shows DataNum items with the few ready-made rows under m_Grid: row i shows item
/// First + i, and as the panel scrolls the rows are handed the next items through SetCall.
/// Rows past the last item are switched off; SetCall sees only rows that show an item.
/// </summary>
public class InfiniteScrollView : MonoBehaviour
{
	public delegate void SettingCall(GameObject item, int datapos);

	public GameObject m_Grid;

	/// <summary>
	/// Distance between rows: x for a horizontal list, y for a vertical one.
	/// </summary>
	public Vector2 m_CellSize = new Vector2(100f, 100f);

	SettingCall m_SetCall = null;
	public SettingCall SetCall { get { return m_SetCall; } set { m_SetCall = value; } }

	public int DataNum { get; set; }

	UIPanel m_Panel;
	Vector3 m_StartPos;
	int m_First = 0;

	void Awake()
	{
		m_Panel = GetComponent<UIPanel>();
		if (m_Panel != null)
			m_StartPos = m_Panel.transform.localPosition;
	}

	bool Horizontal
	{
		get
		{
			UIScrollView scroll = GetComponent<UIScrollView>();
			return scroll != null && scroll.movement == UIScrollView.Movement.Horizontal;
		}
	}

	/// <summary>
	/// Places the rows and gives each its item.
	/// </summary>
	public void InitData()
	{
		Transform grid = m_Grid.transform;
		bool horizontal = Horizontal;
		for (int i = 0; i < grid.childCount; ++i)
		{
			int datapos = m_First + i;
			GameObject row = grid.GetChild(i).gameObject;
			row.transform.localPosition = horizontal ? new Vector3(m_CellSize.x * datapos, 0f, 0f) : new Vector3(0f, -m_CellSize.y * datapos, 0f);
			row.SetActive(datapos < DataNum);

			if (m_SetCall != null && datapos < DataNum)
				m_SetCall(row, datapos);
		}
	}

	/// <summary>
	/// Scrolls back to the first item, then calls onReset.
	/// </summary>
	public void ResetPosition(Callback onReset = null)
	{
		if (m_Panel != null)
			m_Panel.transform.localPosition = m_StartPos;

		m_First = 0;
		InitData();

		if (onReset != null)
			onReset();
	}

	void Update()
	{
		if (m_Panel == null || m_Grid == null)
			return;

		// How many whole rows the panel has moved past its start; a vertical list scrolls up.
		Vector3 moved = m_Panel.transform.localPosition - m_StartPos;
		float rows = Horizontal ? -moved.x / m_CellSize.x : moved.y / m_CellSize.y;
		int first = Mathf.Clamp((int)rows, 0, Mathf.Max(0, DataNum - m_Grid.transform.childCount));
		if (first == m_First)
			return;

		m_First = first;
		InitData();
	}
}
