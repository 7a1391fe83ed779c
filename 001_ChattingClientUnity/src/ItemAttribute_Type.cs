// Item stat kinds; the value is the index into the stat arrays and the number the tables
// (FixType, OptionTypes, Attribute1..10) and the server's random options store.
public enum ItemAttribute_Type
{
	NONE = 0,
	Attack,
	Defend,
	Critical_Rate,
	Evasion_Rate,
	HP_Point,
	MP_Point,
	Move_Speed,
	HP_RECOVER,
	MP_RECOVER,
	Attack_Rate,
	Defence_Rate,
	Attack_Speed,
	HP_Rate,
	HP_RECOVER_Rate,
	ATTRIBUTE_MAX,

	// Names the unique item table and the character use for the same stats.
	ATTACK_RATE = Attack_Rate,
	DEFENCE_RATE = Defence_Rate,
	Defend_Rate = Defence_Rate,
	CRITICAL = Critical_Rate,
	AGILITY = Evasion_Rate,
	HP_RATE = HP_Rate,
	MAXHp_Rate = HP_Rate,
	MaxHP = HP_Point,
	MaxMP = MP_Point,
	MOVESPEED = Move_Speed,
	ATTACKSPEED = Attack_Speed,
	ITEMATTRIBUTEMAX = ATTRIBUTE_MAX,

	// Older upgrade screen: the first stats by their old names, and the equip category it
	// compares with ItemInfo.e_ItemEquipPos.
	AT_ATTACK = Attack,
	AT_CRITICAL = Critical_Rate,
	AT_DODGE = Evasion_Rate,
	AT_MAX = Move_Speed + 1,
	AT_WEAPON = (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE,
	AT_ARMOR = (int)ItemInfo.e_ItemEquipPos.EQUIP_TWO,
	AT_0HTER = (int)ItemInfo.e_ItemEquipPos.EQUIP_THREE,
}
