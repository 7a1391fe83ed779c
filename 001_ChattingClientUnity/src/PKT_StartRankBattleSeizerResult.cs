/*
 * Holds the reply to starting a rank battle; the result code, token and notify list are read
 * directly from the protobuf payload.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;


public class PKT_StartRankBattleSeizerResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND_MATCH_USER_INFO = 1,
		FAILURE_NOT_FOUND_CHARACTER = 2,
		/// <summary>
		/// A lack of energy is one of the listed reasons a start is refused, next to missing match
		/// user info or a missing character.
		/// </summary>
		FAILURE_NOT_ENOUGH_ENERGY = 3,
		FAILURE_NOT_SEIZER_INIT = 4,
		FAILURE_UNKNOWN = 5,
	}
	
	private byte m_ResultCode;
	private Proto_StartRankBattleSeizerResult m_payload = new Proto_StartRankBattleSeizerResult();

	public PKT_StartRankBattleSeizerResult() { PacketID = (uint)ePacketID.PKT_StartRankBattleSeizerResult; }
	public byte ResultCode { get { return (byte)m_payload.resultCode;} }
	/// <summary>
	/// Token read from the reply; the start request class has a matching set-only Token.
	/// </summary>
	public long Token { get { return m_payload.token; } }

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
		
	public override int getResultCode() { return m_payload.resultCode; }
	
	public override List<NotifyInfo> GetNotifyList() { return m_payload.notifyList;	}
}
