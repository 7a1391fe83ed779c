/*
 * Fills an infinite-scroll list of join-reward rows from one of two reward tables, chosen by Type.
 * GetCount sizes the scroll view from the selected table, and InitObject fills each recycled row
 * from that same table at its data position. Type must therefore be set before Initialize is
 * called.
 */
using UnityEngine;
using System;

public class PetBattleJoinRewardScrollView : CustomInfiniteScrollViewMono<RewardInfo>
{
	UIPopupRankReward.TYPE m_Type;

	#region ==============================Event Fuction
	public UIPopupRankReward.TYPE Type
	{
		get { return m_Type; }
		set { m_Type = value; }
	}
	#endregion

    void Awake()
    {
        AwakeInfinite();
    }

    override public void Initialize()
    {
        InitInfinite();
        InitDataInfinite();
    }
    
    protected override void InitDataInfinite()
    {
        // The row count is fixed here, so changing Type later without calling Initialize again
        // leaves the list sized for the old table.
        ScrollView.DataNum = GetCount();
		ScrollView.Init();
    }

    protected override RewardInfo InitObject(GameObject obj, int datapos)
    {
        RewardInfo unit = base.InitObject(obj, datapos);
        if (unit == null)
        {
            return null;
        }

        // Rejects positions past the end of the table; for example, with a 3-row table, datapos 3
        // returns null.
        if (GetCount() <= datapos)
        {
            return null;
        }

        switch (m_Type)
        {
		case UIPopupRankReward.TYPE.PETBATTLE:
            unit.Init(Table<PetBattleJoinRewardTable, PetJointRewardProperty>.DataList[datapos]);

			    break;

		case UIPopupRankReward.TYPE.UNLIMITED:
            unit.Init(Table<UnlimitedJoinRewardTable, UnlimitedJointRewardProperty>.DataList[datapos]);	
				break;
        }
        return unit;
    }	

	#region ==============================NonEvent Fuction
	int GetCount()
	{
		int retValue = 0;
		// A Type matching neither case leaves the count at zero, so the list shows no rows.
		switch (m_Type)
		{
		case UIPopupRankReward.TYPE.PETBATTLE:
            retValue = Table<PetBattleJoinRewardTable, PetJointRewardProperty>.DataList.Length;

			break;			
		case UIPopupRankReward.TYPE.UNLIMITED:
            retValue = Table<UnlimitedJoinRewardTable, UnlimitedJointRewardProperty>.DataList.Length;
			break;	
		}


		return retValue;
	}



	#endregion
}
