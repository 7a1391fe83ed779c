/*
 * Infinite scroll view over LuckyChestList. Callers set the list and then call Initialize, which
 * takes the row count from the list; each recycled row gets its entry with a 1-based number.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuckyItemScrollView : InfiniteScrollViewMono<LuckyItemInfo>
{
	List<LuckyChestProperty> m_LuckyChestList = new List<LuckyChestProperty>();
	public List<LuckyChestProperty> LuckyChestList
	{
		get { return m_LuckyChestList; }
		set { m_LuckyChestList = value; }
	}
	
	void Awake()
	{
		AwakeInfinite();
	}
	
	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}
	
	protected override void InitDataInfinite ()
	{
		ScrollView.DataNum = LuckyChestList.Count;		
		ScrollView.InitData();	
	}

	protected override LuckyItemInfo InitObject (GameObject obj, int datapos)
	{
		LuckyItemInfo Info = base.InitObject(obj, datapos);
		// Positions beyond the end of the list hide the object and return null instead of indexing
		// out of range.
		if (Info == null || m_LuckyChestList.Count-1 < datapos ) 
		{
			obj.SetActive(false);
			return null;
		}
		
		obj.SetActive(true);
		Info.SetUI(datapos + 1, m_LuckyChestList[datapos]);
		return Info;
	}
}
