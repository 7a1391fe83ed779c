using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an item composition.
/// </summary>
[AddComponentMenu("")]
public class PKT_ComposeItemResult : cProtoPacket<Proto_CombineItemResult>
{
	public PKT_ComposeItemResult() : base(ePacketID.PKT_ComposeItemResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	// The composed item, from the answer's item notice.
	public ItemInfo ResultItem { get { return Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM); } }
}
