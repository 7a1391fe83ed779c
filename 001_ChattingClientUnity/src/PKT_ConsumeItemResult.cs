using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to using a consumable item.
/// </summary>
[AddComponentMenu("")]
public class PKT_ConsumeItemResult : cProtoPacket<Proto_ConsumeItemResult>
{
	public PKT_ConsumeItemResult() : base(ePacketID.PKT_ConsumeItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	// Item type codes of consumables (e.g. 40 and 41 for the buff skill slots).
	public enum e_ItemType { }
}
