/*
 * Request to equip or unequip a character item; all four properties write straight into the
 * payload. The answer, PKT_EquipCharacterItemResult, runs its stored follow-up only when the
 * result code is 0.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Equips or unequips a character item.
/// </summary>
[AddComponentMenu("")]
public class PKT_EquipCharacterItem : cProtoPacket<Proto_EquipCharacterItem>
{
	public PKT_EquipCharacterItem() : base(ePacketID.PKT_EquipCharacterItem, ePacketID.PKT_EquipCharacterItemResult, "item/equipcharacteritem") { }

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
