/*
 * Wraps the server's reply to a nickname request, reading the result code and notifications from
 * the decoded payload. Its HTTP handler only forwards the packet to a panel method and returns 0.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to setting the nickname.
/// </summary>
[AddComponentMenu("")]
public class PKT_NickNameResult : cProtoPacket<Proto_CreateNickNameResult>
{
	/// <summary>
	/// Success is 0 and the failures follow in order, from NameMinimumLimit at 1 to
	/// ReservedNickName at 4.
	/// </summary>
	public enum e_ResultCode
	{
		Success = 0,
		NameMinimumLimit,
		NameMaximumLimit,
		AlreadyCreatedNickName,
		ReservedNickName,
	};

	public PKT_NickNameResult() : base(ePacketID.PKT_NickNameResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	// The options screen reads the answer in OnNickNameResultHandler.
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnNickNameResultHandler");
		return 0;
	}
}
