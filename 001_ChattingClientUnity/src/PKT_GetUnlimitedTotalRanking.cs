/*
 * Requests a page of the unlimited-mode total ranking, starting at a given rank, and turns the
 * reply into UnlimitedRankerInfo objects. The request has only a write-only StartRank that goes
 * straight into its protobuf payload. The result converts each payload entry into RankerList when
 * the code is zero.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetUnlimitedTotalRanking : cPacket
{
	private Proto_GetUnlimitedTotalRanking m_payLoad = new Proto_GetUnlimitedTotalRanking();

	public PKT_GetUnlimitedTotalRanking()
	{
		PacketID = (uint)ePacketID.PKT_GetUnlimitedTotalRanking;
		ResultPacketID = (uint)ePacketID.PKT_GetUnlimitedTotalRankingResult;
		PacketUrl = "unlimited/getunlimitedtotalranking";
	}

	public int StartRank
	{
		// The value is stored directly in the payload, so it must be set before getPayload is used
		// to send the request.
		set { m_payLoad.startRank = value; }
	}

	public override object getPayload()
	{
		return m_payLoad;
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
	}
}

public class PKT_GetUnlimitedTotalRankingResult : cPacket
{
	private byte m_ResultCode;
	private Proto_GetUnlimitedTotalRankingResult m_PayLoad = new Proto_GetUnlimitedTotalRankingResult();
	private List<UnlimitedRankerInfo> m_rankerList = new List<UnlimitedRankerInfo>();

	public PKT_GetUnlimitedTotalRankingResult()
	{
		PacketID = (uint)ePacketID.PKT_GetUnlimitedTotalRankingResult;
	}

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
		m_PayLoad.rankerList.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		// The list is emptied before the result check, so a failed reply leaves RankerList empty
		// rather than holding the previous page.
		m_rankerList.Clear();
		m_ResultCode = (byte)m_PayLoad.resultCode;
		if (m_ResultCode != 0)
			return;

		for (int i = 0; i < m_PayLoad.rankerList.Count; i++)
		{
			UnlimitedRankerInfo ranker = new UnlimitedRankerInfo();
			// Each entry is unpacked by UnlimitedRankerInfo itself, so any new ranker fields are
			// handled there.
			ranker.PROTOUnmarshall(m_PayLoad.rankerList[i]);
			m_rankerList.Add(ranker);
		}
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}

	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public List<UnlimitedRankerInfo> RankerList
	{
		get { return m_rankerList; }
		set { m_rankerList = value; }
	}

	public enum e_ResultCode : int
	{
		SUCCESS = 0,
		FAILURE_UNKNOWN = 1,
	}
}
