/*
 * Shows the total ranking in an infinite scroll view, backed by the cached ranking-result packet.
 * Start registers the request and result packet IDs with send and receive handlers. On send, a
 * wait indicator starts and panel restriction and spring are switched off. On receive, the wait
 * stops, restriction is restored and the item count is refreshed from the ranker list.
 * InitDataInfinite and InitObject read the same cached packet, so rows show whatever list it
 * currently holds.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class SeizerrankingScrollView : InfiniteScrollViewMono<SeizerrankingObjectInfo>
{
	private UIScrollView	m_uiscrollView;
	
	// Use this for initialization
	void Awake () 
	{
		AwakeInfinite();
		m_uiscrollView			= m_ScrollViewObject.GetComponent<UIScrollView>();
	}

	void Start()
	{
		AddPacketAction((uint)ePacketID.PKT_GetSeizerRankTowerTotalRanking, SendFucn, (uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult, ReceviveFunc);
	}


	void SendFucn()
	{
		StartWaitForPacket();
		
		// Notice : 무한스크롤 트릭 정지
		m_uiscrollView.restrictWithinPanel	= false;
		// With restriction and spring off, the content is not pulled back inside the panel while
		// the next page is awaited.
		m_uiscrollView.DisableSpring();
	}

	void CheckEndAction()
	{
		PKT_GetSeizerRankTowerTotalRankingResult seizerRankresult	= cPacketManager.Instance.Allocate<PKT_GetSeizerRankTowerTotalRankingResult>((uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult);
		if(seizerRankresult.CompleteRecevive == true)
			return;
	}

	void EndAction()
	{
		PKT_GetSeizerRankTowerTotalRankingResult seizerRankresult	= cPacketManager.Instance.Allocate<PKT_GetSeizerRankTowerTotalRankingResult>((uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult);
		// Requests the ranking again, passing -1 and the count already received, taken from
		// OldCount.
		cLinkManager.Instance.GetSeizerRankTowerTotalRanking(-1, seizerRankresult.OldCount);
	}

	void ReceviveFunc()
	{
		// Notice : 무한스크롤 트릭
		StopWaitForPacket();
		m_uiscrollView.restrictWithinPanel	= true;

		PKT_GetSeizerRankTowerTotalRankingResult seizerRankresult	= cPacketManager.Instance.Allocate<PKT_GetSeizerRankTowerTotalRankingResult>((uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult);
		// Only the item count is updated here. Press(false) ends the drag, so the now-restricted
		// panel settles within its bounds.
		ScrollView.DataNum																																							= seizerRankresult.RankerList.Count;
		m_uiscrollView.Press(false);
	}

	int GetSeizerRankTowerTotalRankingResult(cPacket packet, string jsonpacket)
	{
		PKT_GetSeizerRankTowerTotalRankingResult packetData = (PKT_GetSeizerRankTowerTotalRankingResult)packet;
		// A nonzero result code shows the server message in an OK box and returns -1. Zero returns
		// 0.
		if (0 != packetData.ResultCode)
		{
			WindowManager.Instance.MessageBox( ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(packetData, null), null );
			return -1;
		}

		return 0;
	}

	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}

	/// <summary> 스크롤 뷰에 데이터를 삽입한다 </summary>
	protected override void InitDataInfinite()
	{	
		PKT_GetSeizerRankTowerTotalRankingResult seizerRankresult	= cPacketManager.Instance.Allocate<PKT_GetSeizerRankTowerTotalRankingResult>((uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult);
		// The count is taken from the cached list, so InitObject can index RankerList by datapos
		// without going out of range.
		ScrollView.DataNum																																							= seizerRankresult.RankerList.Count;
		ScrollView.InitData();
	}

	/// <param name="obj">스크롤뷰에 들어갈 오브젝트</param>
	/// <param name="datapos">데이터 색인</param>
	/// <returns>생성된 오브젝트에 데이터를 넣어 반환한다</returns>
	protected override SeizerrankingObjectInfo InitObject(GameObject obj, int datapos)
	{
		PKT_GetSeizerRankTowerTotalRankingResult seizerRankresult	= cPacketManager.Instance.Allocate<PKT_GetSeizerRankTowerTotalRankingResult>((uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult);

		SeizerrankingObjectInfo simple = base.InitObject(obj, datapos);
		if (null == simple) 
		{
			// Rows without an info component are hidden and return null.
			obj.SetActive(false);
			return null;
		}
		obj.SetActive(true);
		simple.Init(seizerRankresult.RankerList[datapos]);
		return simple;
	}
}
