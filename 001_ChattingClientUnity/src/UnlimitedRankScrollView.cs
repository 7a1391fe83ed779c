/*
 * Lists unlimited total ranking entries in a custom infinite scroll view, reading the ranker list
 * from the packet object that cPacketManager.Allocate returns for the total ranking result id.
 */
using UnityEngine;

public class UnlimitedRankScrollView : CustomInfiniteScrollViewMono<PetBattleRankFriendInfo>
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
        PKT_GetUnlimitedTotalRankingResult packet =
        cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_GetUnlimitedTotalRankingResult)) as PKT_GetUnlimitedTotalRankingResult;

        // The row count is the ranker list size at initialisation, so an empty list gives no rows.
        ScrollView.DataNum = packet.RankerList.Count;
        ScrollView.Init();
    }

    protected override PetBattleRankFriendInfo InitObject(GameObject obj, int datapos)
    {
        PetBattleRankFriendInfo info = base.InitObject(obj, datapos);

        if (info == null)
            return null;

        PKT_GetUnlimitedTotalRankingResult packet =
        cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_GetUnlimitedTotalRankingResult)) as PKT_GetUnlimitedTotalRankingResult;

        // The list is read again here, and positions at or past its count return null.
        if (packet.RankerList.Count <= datapos)
            return null;

        info.Init(packet.RankerList[datapos]);

        return info;
    }
}
