/*
 * Infinite scroll list of PvP joint reward rows. The row count is the length of the PvP joint
 * reward table, and each position shows the table entry at the same index.
 */
using UnityEngine;

public class RewardScrollView : InfiniteScrollViewMono<RewardInfo>
{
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
        // 데이타 넘버 결정.
        ScrollView.DataNum = Table<PvPJointRewardTable, PvPJointRewardProperty>.DataList.Length;
        ScrollView.InitData();
    }

    protected override RewardInfo InitObject(GameObject obj, int datapos)
    {
        RewardInfo res = base.InitObject(obj, datapos);
        if (res == null)
        {
            return null;
        }

        // Positions past the end of the table return null instead of a filled row.
        if (Table<PvPJointRewardTable, PvPJointRewardProperty>.DataList.Length <= datapos)
        {
            return null;
        }

        res.Init(Table<PvPJointRewardTable, PvPJointRewardProperty>.DataList[datapos]);

        return res;
    }
}
