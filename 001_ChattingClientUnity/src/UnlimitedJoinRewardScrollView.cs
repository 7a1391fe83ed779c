/*
 * Lists the unlimited join reward table in an infinite scroll view, one row per table entry,
 * initialising each row from the entry at the same position.
 */
using UnityEngine;

public class UnlimitedJoinRewardScrollView : InfiniteScrollViewMono<RewardInfo>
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
        ScrollView.DataNum = Table<UnlimitedJoinRewardTable, UnlimitedJointRewardProperty>.DataList.Length;
        ScrollView.InitData();
    }

    protected override RewardInfo InitObject(GameObject obj, int datapos)
    {
        RewardInfo info = base.InitObject(obj, datapos);

        if (info == null)
            return null;

        // Positions at or past the table length yield no row, so the view never reads beyond the
        // table.
        if (Table<UnlimitedJoinRewardTable, UnlimitedJointRewardProperty>.DataList.Length <= datapos)
            return null;

        info.Init(Table<UnlimitedJoinRewardTable, UnlimitedJointRewardProperty>.DataList[datapos]);

        return info;
    }
}
