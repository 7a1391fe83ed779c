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

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
