/*
 * Infinite scroll list of rank reward rows whose data comes from the table that Type selects: the
 * pet battle reward table or the unlimited reward table. GetCount and InitObject both switch on
 * the same Type, so Type has to be set before Initialize. Initialize sizes the scroll view from
 * that table's length, and each row is then filled by index into the same DataList.
 */
using UnityEngine;

public class PetBattleRankRewardScrollView : CustomInfiniteScrollViewMono<PetBattleRewardInfo>
{
    UIPopupRankReward.TYPE m_Type;

    public UIPopupRankReward.TYPE Type
    {
        get { return m_Type; }
        set { m_Type = value; }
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

    protected override void InitDataInfinite()
    {
        ScrollView.DataNum = GetCount();    //기존 리스트 갯수
        ScrollView.Init();
    }

    protected override PetBattleRewardInfo InitObject(GameObject obj, int datapos)
    {
        PetBattleRewardInfo row = base.InitObject(obj, datapos);
        if (row == null)
            return null;

        // Positions at or beyond the table length produce no row.
        if (GetCount() <= datapos)
            return null;

        // The row's Init overload is chosen by the table type, and DataList[datapos] is the reward
        // bracket this row displays.
        switch(m_Type)
        {
        case UIPopupRankReward.TYPE.PETBATTLE:
            row.Init(Table<PetBattleRewardTable, PetBattleRewardProperty>.DataList[datapos]);
            break;
        case UIPopupRankReward.TYPE.UNLIMITED:
            row.Init(Table<UnlimitedRewardTable, UnlimitedRewardProperty>.DataList[datapos]);
            break;
        }
            
        return row;
    }

    int GetCount()
    {
        int count = 0;
        // A Type outside the two handled cases gives zero rows, which leaves the list empty.
        switch(m_Type)
        {
        case UIPopupRankReward.TYPE.PETBATTLE:
            count = Table<PetBattleRewardTable, PetBattleRewardProperty>.DataList.Length;
            break;
        case UIPopupRankReward.TYPE.UNLIMITED:
            count = Table<UnlimitedRewardTable, UnlimitedRewardProperty>.DataList.Length;
            break;
        }

        return count;
    }
}
