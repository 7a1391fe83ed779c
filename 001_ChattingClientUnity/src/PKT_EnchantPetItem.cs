/*
 * Request to enchant an equipped pet item; PKT_EnchantPetItemResult reads it back, matching UID
 * against PetUID and EquipSlot against that pet's EquipItems, finding nothing for a slot outside 0
 * to Count - 1.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Enchants an equipped pet item with material items.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantPetItem : cProtoPacket<Proto_EnchantPetItem>
{
	public PKT_EnchantPetItem() : base(ePacketID.PKT_EnchantPetItem, ePacketID.PKT_EnchantPetItemResult, "item/enchantpetitem") { }

	public long UID
	{
		get { return payload.UID; }
		set { payload.UID = value; }
	}

	public List<long> MaterialItemUid { get { return payload.materialItemUid; } }

	public int EquipSlot
	{
		get { return payload.equipSlot; }
		set { payload.equipSlot = value; }
	}
}
