/*
 * Shows the unlimited rank reward table in an infinite scroll view, one row per table entry.
 */
using UnityEngine;

public class UnlimitedRankRewardScrollView : InfiniteScrollViewMono<PetBattleRewardInfo>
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
        // The row count comes from the unlimited reward table, which also fills the rows.
        ScrollView.DataNum = Table<UnlimitedRewardTable, UnlimitedRewardProperty>.DataList.Length;
        ScrollView.InitData();
    }

    protected override PetBattleRewardInfo InitObject(GameObject obj, int datapos)
    {
        PetBattleRewardInfo info = base.InitObject(obj, datapos);

        if (info == null)
            return null;

        // Positions at or beyond the table length return null instead of indexing DataList; a
        // valid row is filled from the entry at the same position.
        if (Table<UnlimitedRewardTable, UnlimitedRewardProperty>.DataList.Length <= datapos)
            return null;

        info.Init(Table<UnlimitedRewardTable, UnlimitedRewardProperty>.DataList[datapos]);

        return info;
    }
}
