/*
 * Drives an infinite scroll view of exactly three admin icons, each initialised with its row
 * position.
 */
using UnityEngine;

public class UnlimitedAdminScrollView : InfiniteScrollViewMono<AdminUnlimitedIconInfo>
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

    public void ReloadData()
    {
        // Rebuilds the rows using the DataNum already set, which is 3.
        ScrollView.InitData();
    }

    protected override void InitDataInfinite()
    {
        ScrollView.DataNum = 3;
        ScrollView.InitData();
    }

    protected override AdminUnlimitedIconInfo InitObject(GameObject obj, int datapos)
    {
        AdminUnlimitedIconInfo info = base.InitObject(obj, datapos);

        if (info == null)
            return null;

        // Rows past the third get no data and return null, matching DataNum 3.
        if (3 <= datapos)
            return null;

        info.Init(datapos);

        return info;
    }
}
