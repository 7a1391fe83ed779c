/*
 * Infinite scroll view of pet set rewards. The row count comes from PetSetRewardList, and each
 * recycled row is given the reward info at its data position.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetSetScrollView : InfiniteScrollViewMono<PetSetRewardItem>
{
	private List<PetSetRewardInfo> m_PetSetRewardList = new List<PetSetRewardInfo>();
	
	//==============================Get, Set==============================
	public List<PetSetRewardInfo> PetSetRewardList
	{
		get{ return m_PetSetRewardList; }
		set{ m_PetSetRewardList = value; }
	}

	// Use this for initialization
	void Awake()
	{
		AwakeInfinite();
	}


	public override void Initialize ()
	{
		InitInfinite();				
		InitDataInfinite();
	}

	
	protected override void InitDataInfinite ()
	{
		// The count is read only here, so a list replaced through the setter needs Initialize to
		// run again.
		ScrollView.DataNum = m_PetSetRewardList.Count;
		ScrollView.InitData();			
	}
	
	
	protected override PetSetRewardItem InitObject(GameObject obj, int datapos)
	{
		PetSetRewardItem Item = base.InitObject(obj, datapos);
		
		if(Item == null)
		{
			return null;
		}
		
		Item.PetSetInfo = m_PetSetRewardList[datapos];
		
		return null;
	}
}
