/*
 * Wraps the answer to completing a unique item enchant, the step sent with the token from
 * PKT_EnchantUniqueItemResult; it holds only the result code and the notices.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a unique item enchant completion.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantUniqueItemCompleteResult : cProtoPacket<Proto_EnchantUniqueItemCompleteResult>
{
	public PKT_EnchantUniqueItemCompleteResult() : base(ePacketID.PKT_EnchantUniqueItemCompleteResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
