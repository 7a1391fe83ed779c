/*
 * Holds the reply to a season production request, reading its result code and notify list directly
 * from the protobuf payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerRankTowerSeasonProductResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_TOWER = 1,
		FAILURE_NOT_RANK_TOWER = 2,
		FAILURE_NOT_OWN_TOWER = 3,
		/// <summary>
		/// This code, for a tower with no old ranking, sets this list apart from the plain
		/// production reply, and it moves FAILURE_UNKNOWN to 6.
		/// </summary>
		FAILURE_NOT_FOUND_TOWER_OLD_RANKING = 4,
		FAILURE_NOT_SEIZER_INIT = 5,
		FAILURE_UNKNOWN = 6,
	}
	private byte m_ResultCode;
	private Proto_GetSeizerRankTowerSeasonProductResult m_payload = new Proto_GetSeizerRankTowerSeasonProductResult();

	public PKT_GetSeizerRankTowerSeasonProductResult() { PacketID = (uint)ePacketID.PKT_GetSeizerRankTowerSeasonProductResult; }
	/// <summary>
	/// Narrows the int code to a byte; codes 0 to 6 are unchanged.
	/// </summary>
	public byte ResultCode { get { return (byte)m_payload.resultCode;} }
	
	public override void PROTOClear()
	{
		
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
}
