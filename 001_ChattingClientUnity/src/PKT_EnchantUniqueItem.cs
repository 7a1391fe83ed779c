using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// First step of a unique item enchant; UniqueType stays on the client.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantUniqueItem : cProtoPacket<Proto_EnchantUniqueItem>
{
	public PKT_EnchantUniqueItem() : base(ePacketID.PKT_EnchantUniqueItem, ePacketID.PKT_EnchantUniqueItemResult, "item/enchantuniqueitem") { }

	public long CharacterUid { get { return payload.characterUid; } }

	public int ItemIndex { get { return payload.itemIndex; } }

	public int MaterialItemIndex { get { return payload.materialItemIndex; } }

	public int UniqueType { get; set; }
}
