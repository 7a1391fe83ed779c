using UnityEngine;

/// <summary>
/// Put on each row a CustomInfiniteScrollView spawns: it remembers the row's data index and hands
/// the row back to the pool once it has left the view (the view keeps its two end rows).
/// </summary>
public class InfinitePrefab : MonoBehaviour
{
	CustomInfiniteScrollView m_ScrollView;
	int m_Index;

	public void Set(CustomInfiniteScrollView scrollView, int index)
	{
		m_ScrollView = scrollView;
		m_Index = index;
	}

	void Update()
	{
		if (m_ScrollView != null && (m_Index < m_ScrollView.Min || m_Index > m_ScrollView.Max))
			m_ScrollView.RemovePrefab(m_Index);
	}
}
