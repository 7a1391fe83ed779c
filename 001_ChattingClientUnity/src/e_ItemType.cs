using UnityEngine;

/// <summary>
/// Codes are grouped by decade, 1-4, 10-13, 20-25 and 30-32, and then by hundreds from 101. Keep
/// any new value inside its group's range.
/// </summary>
public enum e_ItemType
{
	/// <summary>
	/// Zero, so an uninitialised field reads as this value.
	/// </summary>
	ITEMTYPE_NORMAL = 0,                    // 없는 아이템..

	ITEMTYPE_GEM = 1,
	ITEMTYPE_GOLD = 2,
	ITEMTYPE_HEART = 3,
	ITEMTYPE_MITHRIL = 4,



	ITEMTYPE_ACTIVITY = 10,
	ITEMTYPE_ENERGY_1 = 11,
	ITEMTYPE_ENERGY_2 = 12,
	ITEMTYPE_ENERGY_3 = 13,




	ITEMTYPE_CHARACTER = 20,                // 2만단위는 캐릭터가 티셔츠입기같은 액션을 위해서.
	ITEMTYPE_WEAPON = 21,
	ITEMTYPE_ARMOR = 22,
	ITEMTYPE_ACCESSORY = 23,
	ITEMTYPE_HELMET = 24,                           // 투구
	ITEMTYPE_SKIN = 25,

	ITEMTYPE_PET = 30,                      // 3만단위는 펫

	ITEMTYPE_PET_PVP_SKILL_0 = 31,
	ITEMTYPE_PET_PVP_SKILL_1 = 32,

	/// <summary>
	/// Values 40-42 all represent a random reward rather than a concrete item.
	/// </summary>
	ITEMTYPE_RAND_PET = 40,
	ITEMTYPE_RAND_ITEM = 41,
	ITEMTYPE_RAND_TYPE_ITEM = 42,

	ITEMTYPE_EVENTBUFF = 91,

	/// <summary>
	/// 99 is a separate value from 0. Code testing for "no item" has to say which of the two it
	/// means.
	/// </summary>
	ITEMTYPE_NON_ITEM = 99,

	ITEMTYPE_DEFAULT_WEAPON = 101,
	ITEMTYPE_DEFAULT_ARMOR = 102,
	ITEMTYPE_UNIQUE_WEAPON = 103,
	ITEMTYPE_UNIQUE_ARMOR = 104,
	ITEMTYPE_UNIQUE_WING = 105,
	ITEMTYPE_UNIQUE_PROTECT = 106,

	ITEMTYPE_MATERIAL_EXP = 110,
	ITEMTYPE_MATERIAL_SKILLBOOK_WEAPON = 111,
	ITEMTYPE_MATERIAL_SKILLBOOK_WING = 112,
	ITEMTYPE_MATERIAL_SKILLBOOK_GUARD = 113,
	ITEMTYPE_MATERIAL_RUNE = 114,
	/// <summary>
	/// 120 to 122 form a buff range that is separate from ITEMTYPE_EVENTBUFF at 91.
	/// </summary>
	ITEMTYPE_BUFF = 120,

	ITEMTYPE_SEIZER_PROTECT_BUFF = 121,
	ITEMTYPE_MANAGE_EVENTBUFF = 122,

	ITEMTYPE_PET_MATERIAL_AWAKE = 130,

	// Kinds with no table value of their own yet.
	LIBRARY_REWARD,
	UNIQUEUPGRADE_ITEMTYPE_WEAPON,
	UNIQUEUPGRADE_ITEMTYPE_ARMOR,
	UNIQUEUPGRADE_ITEMTYPE_WING,
	UNIQUEUPGRADE_ITEMTYPE_PROTECT,

	// The character tab of the hero admin, beside the unique item tabs.
	ITEMTYPE_CHARACTER_ADMIN = 100,
	Item4 = ITEMTYPE_CHARACTER_ADMIN,

	// Other names the screens use for the kinds above.
	ITEMTYPE_EQUIP = ITEMTYPE_CHARACTER,
	UNIQUE = ITEMTYPE_EQUIP,
	ITEMTYPE_UNIQUE_EARRING = ITEMTYPE_UNIQUE_PROTECT,
	GEM = ITEMTYPE_GEM,
	COIN = ITEMTYPE_GOLD,
	FRIEND_POINT = ITEMTYPE_HEART,
	PET_ITEM = ITEMTYPE_PET,
	FLAG = ITEMTYPE_WEAPON,
	ARMOR = ITEMTYPE_ARMOR,
	PANTS = ITEMTYPE_ACCESSORY,
	SHOES = ITEMTYPE_HELMET,
}
