/*
 * Holds one pet's state: identity, level, experience, enchant values, per-skill levels and
 * equipped items. PROTOUnmarshall rebuilds the equip list with one fresh ItemInfo per position and
 * copies the four equipped slots from the Pet message. It then calls SetEquipItemSet so that the
 * set-effect list matches those items. GetPetSkillLevel and the equip lookups read this state
 * back, with fallback values for out-of-range input.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using net.fenreto.dreamc;

[AddComponentMenu("")]
public class PetInfo {
	private long		m_PetUID;
	private int			m_PetIndex;
	private ushort		m_Level;
	private uint		m_PetExp;
	private byte		m_PetUse;
	private int m_EnchantLevel;				// 요정 인챈트 레벨
	private int m_EnchantPoint;				// 요정 인챈트 포인트
	private byte[] m_SkillLevel;			// 요정 스킬 레벨
	private e_New m_eNew;	// new로 등록되있으며 아직 확인한 상태가 아님

	public enum e_PetUse
	{
		PET_USE_NONE,
		PET_USE_TOWN,
		PET_USE_MAX,
	};

	private List<ItemInfo> m_EquipItems;		//모든 변경사항은 EquipItems 에서!

	/// <summary>
	/// Created with the object, so Clear can empty it right away.
	/// </summary>
	private List<int> m_EquipItemSetEffectList = new List<int>();

	//-------------------------------------------------------
	public PetInfo()
	{
		// m_EquipItems starts null here; the EquipItems getter or PROTOUnmarshall builds it later.
		Clear();
	}
	
	// 프로토타입 언마샬
	public void PROTOUnmarshall(Pet protoinfo)
	{
		m_PetUID = protoinfo.petUID;
		m_PetIndex = protoinfo.petIndex;
		m_Level = (ushort)protoinfo.level;
		m_PetExp = (uint)protoinfo.exp;
		m_EnchantLevel = protoinfo.enchantLevel;
		m_EnchantPoint = protoinfo.enchantPoint;
		m_SkillLevel = protoinfo.skillLevel;

		// The list is reused if present but emptied, so a repeated unmarshal keeps no items from
		// an earlier message.
		if (m_EquipItems == null)
		{
			m_EquipItems = new List<ItemInfo>();
		}
		m_EquipItems.Clear();
		
		// One blank ItemInfo per position up to EQUIP_MAX, so each position cast to int is a valid
		// index before the four slots below are filled.
		for (int i = 0; i < (int)ItemInfo.e_ItemEquipPos.EQUIP_MAX; ++i)
		{
			ItemInfo equipInfo = new ItemInfo();
			m_EquipItems.Add(equipInfo);
		} 

		// Slot ONE takes the weapon fields, TWO the armor, THREE the accessories and FOUR the
		// helmet; EquipWeapon, EquipArmor and EquipAccessories read these same positions.
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_ONE) ].ItemUid = protoinfo.equipWeaponUid;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_ONE) ].Index = (uint)protoinfo.equipWeaponIndex;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_ONE) ].EnchantPoint = protoinfo.equipWeaponEnchantPoint;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_ONE) ].m_RandomOpType[0] = protoinfo.equipWeaponOption1;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_ONE) ].m_RandomOpType[1] = protoinfo.equipWeaponOption2;

		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_TWO) ].ItemUid = protoinfo.equipArmorUid;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_TWO) ].Index = (uint)protoinfo.equipArmorIndex;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_TWO) ].EnchantPoint = protoinfo.equipArmorEnchantPoint;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_TWO) ].m_RandomOpType[0] = protoinfo.equipArmorOption1;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_TWO) ].m_RandomOpType[1] = protoinfo.equipArmorOption2;

		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_THREE) ].ItemUid = protoinfo.equipAccessoriesUid;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_THREE) ].Index = (uint)protoinfo.equipAccessoriesIndex;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_THREE) ].EnchantPoint = protoinfo.equipAccessoriesEnchantPoint;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_THREE) ].m_RandomOpType[0] = protoinfo.equipAccessoriesOption1;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_THREE) ].m_RandomOpType[1] = protoinfo.equipAccessoriesOption2;

		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_FOUR) ].ItemUid = protoinfo.equipHelmetUid;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_FOUR) ].Index = (uint)protoinfo.equipHelmetIndex;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_FOUR) ].EnchantPoint = protoinfo.equipHelmetEnchantPoint;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_FOUR) ].m_RandomOpType[0] = protoinfo.equipHelmetOption1;
		m_EquipItems[ (int)(ItemInfo.e_ItemEquipPos.EQUIP_FOUR) ].m_RandomOpType[1] = protoinfo.equipHelmetOption2;
		
		// Runs last because the set effects are computed from the slots just filled.
		SetEquipItemSet();
	}
	
	/// <summary>
	/// Resets identity, level, experience and use, and empties the set-effect list; enchant values,
	/// skill levels and the equip list stay as they are.
	/// </summary>
	public void	Clear()
	{
		m_PetUID		= 0;
		m_PetIndex		= 0;
		m_Level			= 0;
		PetExp = 0;
		m_PetUse		= (byte)e_PetUse.PET_USE_NONE;

		m_EquipItemSetEffectList.Clear();
	}

	public long	PetUID			{get{return m_PetUID;}set{m_PetUID = value;}}		// UID
	public int		PetIndex		{get{return m_PetIndex;}set{m_PetIndex = value;}}	// Index
	public ushort		Level			{get{return m_Level;}set{m_Level = value;}}		// 레벨
	public uint		PetExp	{get{return m_PetExp;}set{m_PetExp = value;}}	// 경험치
	public byte		PetUse			{get{return m_PetUse;}set{m_PetUse = value;}}		// 사용
	/// <summary>
	/// 펫의 스킬레벨을 얻습니다.
	/// </summary>
	public int	GetPetSkillLevel(e_Character_SKILL skill) { return GetPetSkillLevel((int)skill); }

	/// <summary>
	/// 펫의 스킬레벨을 얻습니다.
	/// 펫의 스킬 번호는 캐릭터의 스킬번호와 동일합니다.
	/// </summary>
	/// <param name="skillIdx"></param>
	/// <returns></returns>
	public int	GetPetSkillLevel(int skillIdx) {
		// Stored levels are zero-based, so the result is one more: with m_SkillLevel {2, 0}, index
		// 0 gives 3 and index 1 gives 1. A missing array or an index past its end also gives 1.
		if (m_SkillLevel == null || skillIdx >= m_SkillLevel.Length) return 1;

		return m_SkillLevel[skillIdx] + 1;
	 }

	/// <summary>
	/// These read m_EquipItems directly rather than through EquipItems, so they need the list
	/// already built by PROTOUnmarshall or by the getter.
	/// </summary>
	public int EquipWeapon { get { return (int)m_EquipItems[(int)(ItemInfo.e_ItemEquipPos.EQUIP_ONE)].Index; } }
	public int EquipArmor { get { return (int)m_EquipItems[(int)(ItemInfo.e_ItemEquipPos.EQUIP_TWO)].Index; } }
	public int EquipAccessories { get { return (int)m_EquipItems[(int)(ItemInfo.e_ItemEquipPos.EQUIP_THREE)].Index; } }

	public int EnchantLevel { get { return m_EnchantLevel; } set { m_EnchantLevel = value; } }
	public int EnchantPoint { get { return m_EnchantPoint; } set { m_EnchantPoint = value; } }
	public byte[] SkillLevel { get { return m_SkillLevel; } set { m_SkillLevel = value; } }
	/// <summary>
	/// 장착하고있는 아이템을 기준으로 세트아이템 효과를 계산합니다.
	/// </summary>
	public void SetEquipItemSet()
	{
		// The set-effect list is passed by ref, so the table method may refill it or replace it
		// with a new list.
		EquipItemInfoTable.SetSetItemEffect(ref m_EquipItemSetEffectList, m_EquipItems);
	}

	public int GetEquipIndex(int pos) { return GetEquipIndex((ItemInfo.e_ItemEquipPos)pos); }
	public int GetEquipIndex(ItemInfo.e_ItemEquipPos pos)
	{
		// NONE maps to 0 and ONE to THREE map to their slot indices; any other position returns
		// the weapon index.
		if(pos == ItemInfo.e_ItemEquipPos.EQUIP_NONE) return 0;

		if(pos == ItemInfo.e_ItemEquipPos.EQUIP_ONE) return EquipWeapon;
		else if(pos == ItemInfo.e_ItemEquipPos.EQUIP_TWO) return EquipArmor;
		else if(pos == ItemInfo.e_ItemEquipPos.EQUIP_THREE) return EquipAccessories;
		
		return EquipWeapon;
	}

	public int GetEquipItemIndex(e_ItemType type)
	{
		// Types other than weapon, armor and accessory keep this 0.
		int id = 0;
		switch(type)
		{
			case e_ItemType.ITEMTYPE_WEAPON:	id = EquipWeapon; break;
			case e_ItemType.ITEMTYPE_ARMOR:		id = EquipArmor; break;
			case e_ItemType.ITEMTYPE_ACCESSORY:	id = EquipAccessories; break;
		}
		return id;
	}
	public e_New eNew { get { return m_eNew; } set { m_eNew = value; } }
	//-----------------------------------------------
	//List 정보
	//-----------------------------------------------
	//장착중인  아이템 인덱스
	public List<ItemInfo> EquipItems 
	{
		get 
		{
			// Lazily builds EQUIP_MAX empty entries, so callers can index any position even before
			// PROTOUnmarshall has run.
			if(m_EquipItems == null)
			{
				m_EquipItems = new List<ItemInfo>();
				for(int i = 0; i < (int)ItemInfo.e_ItemEquipPos.EQUIP_MAX; ++i)
				{
					ItemInfo equipInfo = new ItemInfo();
					m_EquipItems.Add(equipInfo);
				}
			}
			return m_EquipItems; 
		}
		set { m_EquipItems = value; }
	}

	public List<int> EquipItemSetEffectList { get { return m_EquipItemSetEffectList; } set { m_EquipItemSetEffectList = value; } }
};
