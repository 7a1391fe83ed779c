/*
 * Wraps the server's reply to finishing a rank battle in a protobuf payload, which getPayload
 * hands out to be filled. The result code and notify list are read straight from that payload.
 * SetMarbleLog gets the matching request packet from the packet manager by its ID and adds its win
 * flag to the log.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_FinishRankBattleSeizerResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_ALREADY_RESULT = 1,
		FAILURE_UNKNOWN = 2,
	}
	private byte m_ResultCode;
	private Proto_FinishRankBattleSeizerResult m_payload = new Proto_FinishRankBattleSeizerResult();

	public PKT_FinishRankBattleSeizerResult() { PacketID = (uint)ePacketID.PKT_FinishRankBattleSeizerResult; }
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

	public override bool SetMarbleLog(ref Dictionary<string, object> list)
	{
		PKT_FinishRankBattleSeizer req = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishRankBattleSeizer) as PKT_FinishRankBattleSeizer;

		// Stores the request's IsWin flag as 1 or 0 under the WIN key; Dictionary.Add throws if
		// WIN is already in the list.
		list.Add("WIN", req.IsWin ? 1: 0);
		return true;
	}
}
