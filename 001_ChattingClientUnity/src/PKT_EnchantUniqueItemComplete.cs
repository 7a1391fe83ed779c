using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Completes a unique item enchant with its token.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantUniqueItemComplete : cProtoPacket<Proto_EnchantUniqueItemComplete>
{
	public PKT_EnchantUniqueItemComplete() : base(ePacketID.PKT_EnchantUniqueItemComplete, ePacketID.PKT_EnchantUniqueItemCompleteResult, "item/enchantuniqueitemcomplete") { }
}
