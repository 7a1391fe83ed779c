using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a pvp start: its token and the opponent.
/// </summary>
[AddComponentMenu("")]
public class PKT_StartPvpExResult : cProtoPacket<Proto_StartPvpExResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_ALREADY_BEFORE_START_INFO,
		FAILURE_NOT_ENOUGH_CHALLENGE_COUNT,
		FAILURE_CONFIRM_ERROR,
		FAILURE_EMPTY_OPPONENT,
		FAILURE_UNKNOWN,
	};

	public PKT_StartPvpExResult() : base(ePacketID.PKT_StartPvpExResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long Token { get { return payload.token; } }

	// The opponent as the client's PvpInfo, read from the answer.
	public PvpInfo Opponent = new PvpInfo();

	// The pvp screens take the answer in their StartPvpExResult.
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		ActionEventPanel(packet.PacketID, "StartPvpExResult");
		return 0;
	}

	public override void PROTOUnmarshall()
	{
		if (payload.opponent != null) Opponent.PROTOUnmarshall(payload.opponent);
	}
}
