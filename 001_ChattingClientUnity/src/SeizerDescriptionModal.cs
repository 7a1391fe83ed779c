/*
 * Shows the seizer description pages with a tab list in a scroll view; a tab click activates one
 * page object and fills its labels from the description table row for that index.
 */
using UnityEngine;


public class SeizerDescriptionModal : ModalPanel
{
	public SeizerDescriptionScrollView	m_scrollView;
	
	public GameObject[]					m_PageObject;
	private UILabel[]					m_labelList;
	
	// 선택된 탭 정보
	private int 						m_currentSelectTab;
	public int CurrentSelectTab{
		get{ return m_currentSelectTab; }
		private set {
			m_currentSelectTab = value;
			// The scroll view is reset every time a tab is set, so its tab items reflect the new
			// selection.
			m_scrollView.Reset();
		}
	}
	
	public void Init() {
		m_scrollView.Sequence = this;
		m_scrollView.Initialize();
		OnClickTab(m_currentSelectTab);
	}
	
	/// <summary>
	/// Selects the tab and shows its descriptions
	/// </summary>
	/// <param name="index">Tab index</param>
	public void OnClickTab(int index)
	{
		CurrentSelectTab = index;
		
		m_labelList = null; // 로딩 실패시
		
		for(int i = 0; i < m_PageObject.Length; i++) {
			if (i == index) {
				m_PageObject[i].SetActive( true );
				m_labelList = m_PageObject[i].GetComponentsInChildren<UILabel>();
			} else {
				m_PageObject[i].SetActive( false );
			}
		}
		// An index with no matching page leaves m_labelList null and skips filling.
		if (m_labelList == null) {
			return;
		}
		
		SeizerDescriptionProperty prop = Table<SeizerDescriptionTable, SeizerDescriptionProperty>.GetProperty( index );
		for(int i = 0; i < m_labelList.Length; i++) {
			// Labels beyond MAX_DESCRIPTION, or whose description text is empty, are hidden.
			if (i < SeizerDescriptionProperty.MAX_DESCRIPTION && !string.IsNullOrEmpty(prop.GetDescriptionByIndex(i)) ) {
				m_labelList[i].gameObject.SetActive( true );
				m_labelList[i].text = prop.GetDescriptionByIndex(i);
			} else {
				m_labelList[i].gameObject.SetActive( false );
			}
		}
	}
}
