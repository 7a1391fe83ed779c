/*
 * Request to enchant an equipped character item; PKT_EnchantCharacterItemResult reads this request
 * back, matching UID against CharacterUID and EquipSlot as an index into EquipItems.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Enchants an equipped character item with material items.
/// </summary>
[AddComponentMenu("")]
public class PKT_EnchantCharacterItem : cProtoPacket<Proto_EnchantCharacterItem>
{
	public PKT_EnchantCharacterItem() : base(ePacketID.PKT_EnchantCharacterItem, ePacketID.PKT_EnchantCharacterItemResult, "item/enchantcharacteritem") { }

	public long UID
	{
		get { return payload.UID; }
		set { payload.UID = value; }
	}

	/// <summary>
	/// No setter: material uids go into the payload's own list.
	/// </summary>
	public List<long> MaterialItemUid { get { return payload.materialItemUid; } }

	public int EquipSlot
	{
		get { return payload.equipSlot; }
		set { payload.equipSlot = value; }
	}
}
