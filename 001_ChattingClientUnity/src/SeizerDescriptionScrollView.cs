/*
 * Builds the tab list of the description modal. The scroll view creates one SeizerDescriptionItem
 * per description table row; each item shows its tab name and selected state and sends its clicks
 * back to the modal.
 */
using UnityEngine;

// 용병 소탕전
public class SeizerDescriptionItem : InfiniteObjectInfo
{
	// Set From Editor
	public GameObject	m_tabonObject;
	public GameObject	m_taboffObject;
	public GameObject	m_tabselectObject;
	public UILabel		m_tabName;

	// Set From Code
	int m_tabIndex;
	SeizerDescriptionModal m_sequence;
	public SeizerDescriptionModal DescriptionSequce
	{
		get{ return m_sequence; }
		set{ m_sequence = value; }
	}

	/// <summary>
	/// The on and select objects show only when this tab is the modal's current tab, and the off
	/// object shows otherwise; DescriptionSequce must be set before this call.
	/// </summary>
	public void Init( int tab )
	{
		m_tabIndex = tab;
		bool isSelect = DescriptionSequce.CurrentSelectTab == tab;
		m_tabonObject.SetActive( isSelect );
		m_taboffObject.SetActive( !isSelect );
		m_tabselectObject.SetActive( isSelect );

		SeizerDescriptionProperty prop = Table<SeizerDescriptionTable,SeizerDescriptionProperty>.GetProperty(tab);
		m_tabName.text = prop.TabName;
	}

	void OnClick()
	{
		m_sequence.OnClickTab( m_tabIndex );
	}


}


public class SeizerDescriptionScrollView : CustomInfiniteScrollViewMono<SeizerDescriptionItem>
{
	//---------------------------------
	// From Code
	private SeizerDescriptionModal	m_sequence;
	public SeizerDescriptionModal Sequence { set { m_sequence = value; } }

	//---------------------------------
	void Awake()
	{
		AwakeInfinite();	// !!!! CustomInfiniteScrollView Init
	}

	//-------------------------------
	public override void Initialize ()
	{
		InitInfinite();	// !!!! CustomInfiniteScrollView Init 
		InitDataInfinite(); // !!!!! only CustomInfiniteScrollView Init
	}

	//-------------------------------
	protected override void InitDataInfinite ()
	{
		// One scroll row per description table row.
		ScrollView.DataNum = Table<SeizerDescriptionTable, SeizerDescriptionProperty>.DataList.Length;
		ScrollView.Init();	// !!!!! CustumInfiniteScrollView
	}

	//------------------------------
	public override void ResetInitialize ()
	{
		base.ResetInitialize ();
		InitDataInfinite();
	}

	//------------------------------
	protected override SeizerDescriptionItem InitObject(GameObject obj, int datapos)
	{
		SeizerDescriptionItem item = base.InitObject(obj, datapos);
	

		// Rows past the table end are hidden, e.g. with 4 rows, datapos 4 fails because 3 < 4.
		if( item == null 
			|| Table<SeizerDescriptionTable, SeizerDescriptionProperty>.DataList.Length-1 < datapos )
		{
			obj.SetActive( false );
			return null;
		}

		obj.SetActive( true );
		// The modal is assigned before Init, which reads its current tab.
		item.DescriptionSequce = m_sequence;
		item.Init( datapos );

		return item;
	}

}
