/*
 * Holds the reply to a rank tower production request; the result code and notify list are read
 * straight from the protobuf payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerRankTowerProductResult : cPacket
{
	/// <summary>
	/// Codes 1 to 7 name why a collection is refused, such as a missing, unranked or unowned tower
	/// or too few products; 8 covers the rest.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_TOWER = 1,
		FAILURE_NOT_RANK_TOWER = 2,
		FAILURE_NOT_OWN_TOWER = 3,
		FAILURE_NOT_PRODUCT_STATS = 4,
		FAILURE_DO_NOT_PRODUCT_RESOURCE = 5,
		FAILURE_NOT_ENOUGH_PRODUCT_COUNT = 6,
		FAILURE_NOT_SEIZER_INIT = 7,
		FAILURE_UNKNOWN = 8,
	}
	private byte m_ResultCode;
	private Proto_GetSeizerRankTowerProductResult m_payload = new Proto_GetSeizerRankTowerProductResult();

	public PKT_GetSeizerRankTowerProductResult() { PacketID = (uint)ePacketID.PKT_GetSeizerRankTowerProductResult; }
	/// <summary>
	/// Casts the payload's int code to a byte; codes 0 to 8 fit without change.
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
