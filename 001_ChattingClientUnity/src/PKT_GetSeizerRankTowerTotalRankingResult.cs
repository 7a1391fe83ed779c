/*
 * Holds the replies to rank tower total ranking requests and tracks paging across them. Each
 * successful unmarshall compares the ranker list's size with the size recorded last time. A growth
 * of fewer than 20 marks the ranking as fully received, and the new size is kept in OldCount for
 * the next page.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerRankTowerTotalRankingResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN = 1,
	}
	/// <summary>
	/// Number of rankers expected in a full page.
	/// </summary>
	private const int RANK_COUNT = 20;
	/// <summary>
	/// Once set to true, nothing in this class sets it back to false.
	/// </summary>
	private bool m_completeRecevive = false;
	private int m_oldCount = 0;
	
	private byte m_ResultCode;
	private Proto_GetSeizerRankTowerTotalRankingResult m_payload = new Proto_GetSeizerRankTowerTotalRankingResult();

	public PKT_GetSeizerRankTowerTotalRankingResult() { PacketID = (uint)ePacketID.PKT_GetSeizerRankTowerTotalRankingResult; }
	public bool CompleteRecevive { get{ return m_completeRecevive;} }
	public int OldCount { get{ return m_oldCount;} }
	public byte ResultCode { get { return (byte)m_payload.resultCode;} }

	public override void PROTOClear()
	{
		
	}
	public override void PROTOMarshall()
	{
		
	}
	public override void PROTOUnmarshall()
	{
		// A failed reply leaves the paging state as it was.
		if(m_payload.resultCode != (int)e_ResultCode.SUCCESS)
		{
			return;
		}

		// PROTOClear leaves the ranker list alone, so the list keeps earlier pages. Example: with
		// m_oldCount 20 and 40 rankers now, 40 is not below 40, so more may follow; with 35
		// rankers the page was short and reception is complete.
		if(m_payload.rankerList.Count < (m_oldCount + RANK_COUNT)) { m_completeRecevive = true; }
		m_oldCount = m_payload.rankerList.Count;
	}

	public List<SeizerRankTowerRankerInfo> RankerList { get{ return m_payload.rankerList;} }

	public override object getPayload() { return m_payload; }
	
	public override int getResultCode()
	{
		return m_payload.resultCode;
	}
	
	public override List<NotifyInfo> GetNotifyList()
	{
		return m_payload.notifyList;
	}
}
