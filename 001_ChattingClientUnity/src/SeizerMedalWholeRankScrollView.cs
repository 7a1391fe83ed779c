/*
 * Fills the whole-server ranking list from the stored total ranking result. The RankerList count
 * sets the number of rows. Each row built in InitObject reads its record by index from the result
 * packet through Allocate.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class SeizerMedalWholeRankScrollView : InfiniteScrollViewMono<SeizerMedalRanker>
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
		PKT_GetSeizerTotalRankingResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTotalRankingResult) as PKT_GetSeizerTotalRankingResult;
	
		ScrollView.DataNum = packet.RankerList.Count;
		ScrollView.InitData();
	}

	protected override SeizerMedalRanker InitObject(GameObject obj, int datapos)
	{
		SeizerMedalRanker info = base.InitObject(obj, datapos);
		if (info == null)
		{
			obj.SetActive(false);
			return null;
		}
		
		PKT_GetSeizerTotalRankingResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerTotalRankingResult) as PKT_GetSeizerTotalRankingResult;
		
		obj.SetActive(true);
		// No copy of the list is kept, so each row shows what the stored result holds when the row
		// is built.
		info.Init(packet.RankerList[datapos]);		// 유저 정보
		return info;
	}
}
