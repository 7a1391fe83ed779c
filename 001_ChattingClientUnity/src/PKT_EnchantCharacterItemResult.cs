using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an equipped character item enchant.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantCharacterItemResult : cProtoPacket<Proto_EnchantCharacterItemResult>
{
	public PKT_EnchantCharacterItemResult() : base(ePacketID.PKT_EnchantCharacterItemResult) { }

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
