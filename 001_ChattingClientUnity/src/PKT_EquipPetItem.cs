/*
 * Request to equip or unequip a pet item, the pet twin of PKT_EquipCharacterItem; its answer runs
 * the stored follow-up only on result code 0.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Equips or unequips a pet item.
/// </summary>
[AddComponentMenu("")]
public class PKT_EquipPetItem : cProtoPacket<Proto_EquipPetItem>
{
	public PKT_EquipPetItem() : base(ePacketID.PKT_EquipPetItem, ePacketID.PKT_EquipPetItemResult, "item/equippetitem") { }

	/// <summary>
	/// IsEquip false asks to unequip.
	/// </summary>
	public bool IsEquip
	{
		get { return payload.isEquip; }
		set { payload.isEquip = value; }
	}

	public long UID
	{
		get { return payload.UID; }
		set { payload.UID = value; }
	}

	public long ItemUid
	{
		get { return payload.itemUid; }
		set { payload.itemUid = value; }
	}

	public int EquipSlot
	{
		get { return payload.equipSlot; }
		set { payload.equipSlot = value; }
	}
}
