/*
 * Holds the server's guild total ranking reply in a protobuf payload and exposes its result code,
 * notify list and ranker list.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerGuildTotalRankingResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_SEIZER_INIT = 1,
		FAILURE_UNKNOWN = 2,
	}
	private byte m_ResultCode;
	private Proto_GetSeizerGuildTotalRankingResult m_payload = new Proto_GetSeizerGuildTotalRankingResult();

	public PKT_GetSeizerGuildTotalRankingResult() { PacketID = (uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult; }
	/// <summary>
	/// Narrows the int result code to a byte; the codes 0 to 2 listed above fit unchanged.
	/// </summary>
	public byte ResultCode { get { return (byte)m_payload.resultCode;} }
	
	public override void PROTOClear()
	{
		// Empties the ranker list so rankers from an earlier fill are not mixed with the next one;
		// the payload object itself is kept.
		m_payload.rankerList.Clear();
	}
	public override void PROTOMarshall()
	{
		
	}
	public override void PROTOUnmarshall()
	{
		if(m_payload.resultCode != (int)e_ResultCode.SUCCESS)
		{
			return;
		}
	}
	public override object getPayload() { return m_payload; }
	
	public override int getResultCode()
	{
		return m_payload.resultCode;
	}
	
	public override List<NotifyInfo> GetNotifyList()
	{
		return m_payload.notifyList;
	}

	/// <summary>
	/// Returns the payload's own list, not a copy, so changes made by callers show in the payload.
	/// </summary>
	public List<SeizerMarkGuildRankerInfo> RankderList { get { return m_payload.rankerList; } }
}
