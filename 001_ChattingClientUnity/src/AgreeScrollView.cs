/*
 * Infinite scroll list of SimpleBuddyInfo rows. Initialize sets the row count from BuddyList, so
 * assign the list first. Each pooled row gets the entry at its data position.
 */
using UnityEngine;
using System.Collections.Generic;

public class AgreeScrollView : CustomInfiniteScrollViewMono<AgreeListItem>
{
	private List<SimpleBuddyInfo>		m_BuddyList = new List<SimpleBuddyInfo>();
	
	public List<SimpleBuddyInfo> BuddyList
	{
		get
		{
			return m_BuddyList;
		}
		set
		{
			m_BuddyList = value;
		}
	}
	
	
	void Awake()
	{
		AwakeInfinite();
    }

	public override void	 Initialize()
	{
		InitInfinite ();
		InitDataInfinite();
	}

	protected override void InitDataInfinite()
	{
		ScrollView.DataNum = m_BuddyList.Count;
		ScrollView.Init ();	
	}

	protected override AgreeListItem InitObject(GameObject obj, int datapos)
	{
		AgreeListItem infoObject = base.InitObject( obj, datapos );
		
		// Rows past the end are hidden and return null. With 3 entries, datapos 3 fails because 3
		// - 1 < 3.
		if( infoObject == null || BuddyList.Count - 1 < datapos)
		{
			obj.SetActive( false );
			return null;
		}
		
		obj.SetActive( true );
		infoObject.Buddy = m_BuddyList[datapos];
		
		return infoObject;
	}
}
