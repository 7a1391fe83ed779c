using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Enchants an item with material items.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantItem : cProtoPacket<Proto_EnchantItem>
{
	public PKT_EnchantItem() : base(ePacketID.PKT_EnchantItem, ePacketID.PKT_EnchantItemResult, "item/enchantitem") { }

	// Where the enchanted item is: in the inventory, or worn by a character or a pet.
	public enum eEnchantPOS { INVENTORY, CHARACTER, PET }

	public long ItemUid
	{
		get { return payload.itemUid; }
		set { payload.itemUid = value; }
	}

	public List<long> MaterialItemUid { get { return payload.materialItemUid; } }
}
