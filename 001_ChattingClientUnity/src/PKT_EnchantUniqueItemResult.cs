using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a unique item enchant: the token the completion echoes back.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantUniqueItemResult : cProtoPacket<Proto_EnchantUniqueItemResult>
{
	public PKT_EnchantUniqueItemResult() : base(ePacketID.PKT_EnchantUniqueItemResult) { }

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long Token { get { return payload.token; } }
}
