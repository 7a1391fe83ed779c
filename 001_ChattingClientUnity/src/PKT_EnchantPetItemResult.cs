using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to an equipped pet item enchant.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantPetItemResult : cProtoPacket<Proto_EnchantPetItemResult>
{
	public PKT_EnchantPetItemResult() : base(ePacketID.PKT_EnchantPetItemResult) { }

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }
}
