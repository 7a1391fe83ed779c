using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a character item equip.
/// </summary>
[AddComponentMenu("")]
public class PKT_EquipCharacterItemResult : cProtoPacket<Proto_EquipCharacterItemResult>
{
	public PKT_EquipCharacterItemResult() : base(ePacketID.PKT_EquipCharacterItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public delegate void ResultActionDeleage(ItemInfoPopup popup);

	// Set by the screen that asks: the item popup it came from and what to run after a success.
	public static ItemInfoPopup CharacterItemInfoPopup;
	public static ResultActionDeleage ResultFunc;

	// On success tells the panels, then runs the follow-up once.
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		ResultActionDeleage func = ResultFunc;
		ResultFunc = null;
		if (packet.getResultCode() != 0)
			return 0;

		ActionEventPanel(packet.PacketID, "EquipCharacterItemResult");
		if (func != null)
			func(CharacterItemInfoPopup);
		return 0;
	}
}
