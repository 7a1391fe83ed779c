/*
 * Infinite scroll list of pet battle total ranking rows, backed by the
 * PKT_GetPetPvpTotalRankingResult packet taken from cPacketManager. The row count is read from
 * RankerList when the data is initialized. Each row is then bound to RankerList[datapos] through
 * PetBattleRankFriendInfo.Init.
 */
using UnityEngine;

public class PetBattleRankScrollView : CustomInfiniteScrollViewMono<PetBattleRankFriendInfo>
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
        PKT_GetPetPvpTotalRankingResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetPvpTotalRankingResult) 
            as PKT_GetPetPvpTotalRankingResult;

        ScrollView.DataNum = pkt.RankerList.Count; //기존 리스트 갯수
        ScrollView.Init();
    }

    protected override PetBattleRankFriendInfo InitObject(GameObject obj, int datapos)
    {
        PetBattleRankFriendInfo row = base.InitObject(obj, datapos);
        if (row == null)
            return null;

        PKT_GetPetPvpTotalRankingResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetPvpTotalRankingResult) 
            as PKT_GetPetPvpTotalRankingResult;

        // The packet is read again for each row, and positions past its current count produce no
        // row.
        if (pkt.RankerList.Count <= datapos)
        {
            return null;
        }

        row.Init(pkt.RankerList[datapos]);

        return row;
    }
}
