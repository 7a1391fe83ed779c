/*
 * Shared game data types: slot, quest and enchant enums plus packed counters. Each s_ struct
 * overlays one integer, Total, on its named byte fields, so a whole set of eight or four counters
 * can be copied, compared or stored as a single long or uint while single entries are read or
 * written by name. A write through either view changes the other.
 */
using System.Runtime.InteropServices;

/// <summary>
/// MAX equals the slot count, 3, so it can serve as an array length or loop bound.
/// </summary>
public enum e_UnlimitedFormation
{
	Slot1 = 0,
	Slot2 = 1,
	Slot3 = 2,

	MAX = 3
}

namespace nTypesID
{
	/// <summary>
	/// Offsets follow memory order, so on little-endian platforms Item_0 is the low byte of Total:
	/// Item_1 = 2 with the rest 0 gives Total 512. Each entry holds 0 to 255.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct s_InstanceItem
	{
		[FieldOffset(0)]
		public long Total;	
		
		[FieldOffset(0)]
		public byte	Item_0;
		[FieldOffset(1)]
		public byte	Item_1;
		[FieldOffset(2)]
		public byte	Item_2;
		[FieldOffset(3)]
		public byte	Item_3;
		[FieldOffset(4)]
		public byte	Item_4;
		[FieldOffset(5)]
		public byte	Item_5;
		[FieldOffset(6)]
		public byte	Item_6;
		[FieldOffset(7)]
		public byte	Item_7;
		
	}
	
	[StructLayout(LayoutKind.Explicit)]
	public struct s_ChestItem
	{
		[FieldOffset(0)]
		public long Total;	

		[FieldOffset(0)]
		public byte	Wooden;
		[FieldOffset(1)]
		public byte	Bronze;
		[FieldOffset(2)]
		public byte	Silver;
		[FieldOffset(3)]
		public byte	Golden;
		[FieldOffset(4)]
		public byte	Platinum;
		[FieldOffset(5)]
		public byte	Chest_5;
		[FieldOffset(6)]
		public byte	Chest_6;
		[FieldOffset(7)]
		public byte	Chest_7;

	}
	
	[StructLayout(LayoutKind.Explicit)]
	public struct s_ChestKey
	{
		[FieldOffset(0)]
		public long Total;	

		[FieldOffset(0)]
		public byte	WoodenKey;
		[FieldOffset(1)]
		public byte	BronzeKey;
		[FieldOffset(2)]
		public byte	SilverKey;
		[FieldOffset(3)]
		public byte	GoldenKey;
		[FieldOffset(4)]
		public byte	ChestKey_4;
		[FieldOffset(5)]
		public byte	ChestKey_5;
		[FieldOffset(6)]
		public byte	ChestKey_6;
		[FieldOffset(7)]
		public byte	ChestKey_7;
	}
	
	
	[StructLayout(LayoutKind.Explicit)]
	public struct s_CharacterEnchant
	{
		public enum e_Type
		{
			CE_LIFE				= 0,
			CE_MANA				= 1,
			CE_LIFE_REGEN		= 2,
			CE_MANA_REGEN		= 3,
			
			/// <summary>
			/// CE_END takes the value 4, the number of enchant types, matching the four Enchant
			/// bytes below.
			/// </summary>
			CE_END
		}
	
		[FieldOffset(0)]
		public uint Total;	

		[FieldOffset(0)]
		public byte	Enchant_0;
		[FieldOffset(1)]
		public byte	Enchant_1;
		[FieldOffset(2)]
		public byte	Enchant_2;
		[FieldOffset(3)]
		public byte	Enchant_3;
	}
	
	[StructLayout(LayoutKind.Explicit)]
	public struct s_SkillEnchant
	{
		[FieldOffset(0)]
		public uint Total;	

		[FieldOffset(0)]
		public byte	Skill_0;
		[FieldOffset(1)]
		public byte	Skill_1;
		[FieldOffset(2)]
		public byte	Skill_2;
		[FieldOffset(3)]
		public byte	Skill_3;
	}
	
	public enum e_QuestMode
	{
		QUEST_MODE_PARTY = 0,
		QUEST_MODE_SINLGE = 1,
		/// <summary>
		/// NONE and RESET take implicit values 2 and 3.
		/// </summary>
		QUEST_MODE_NONE,
		QUEST_MODE_RESET,
	}
	
	public enum e_QuestClear
	{
		EVERY_DAY_DUNGEON  = 	0,//매일 생성되는 생존의 협곡,침묵의 늪지에서 클리어
		
		QUEST_THEME_1		= 	1,
		QUEST_THEME_2		= 	2,
		QUEST_THEME_3		= 	3,
		QUEST_THEME_4		= 	4,
		QUEST_THEME_5		= 	5,
		QUEST_THEME_6		= 	6,
	}
}
