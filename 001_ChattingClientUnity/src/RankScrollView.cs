/*
 * Infinite scroll list of friend ranks. The row count comes from FriendManager's BuddyList, and
 * each row is filled from cLinkManager's FriendBuddyRankList at the same position.
 */
using UnityEngine;

public class RankScrollView : InfiniteScrollViewMono<RankFriendInfo>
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
        ScrollView.DataNum = FriendManager.Instance.BuddyList.Count;
        ScrollView.InitData();
    }

    protected override RankFriendInfo InitObject(GameObject obj, int datapos)
    {
        RankFriendInfo res = base.InitObject(obj, datapos);
        if (res == null)
        {
            return null;
        }

        // 먼저 호출되어서...
        if (cLinkManager.Instance.FriendBuddyRankList.Count <= datapos)
        {
            return null;
        }

        res.Init(cLinkManager.Instance.FriendBuddyRankList[datapos]);

        return res;
    }
}
