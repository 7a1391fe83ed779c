using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a pet item equip.
/// </summary>
[AddComponentMenu("")]
public class PKT_EquipPetItemResult : cProtoPacket<Proto_EquipPetItemResult>
{
	public PKT_EquipPetItemResult() : base(ePacketID.PKT_EquipPetItemResult) { }

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
