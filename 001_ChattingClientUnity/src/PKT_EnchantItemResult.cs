using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an item enchant.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantItemResult : cProtoPacket<Proto_EnchantItemResult>
{
	public PKT_EnchantItemResult() : base(ePacketID.PKT_EnchantItemResult) { }

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public bool IsSuccess { get { return payload.isSuccess; } }
}
