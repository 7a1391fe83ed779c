/*
 * Holds one inventory item's client-side data: local index, unique id, enchant values, acquisition
 * source, new-item state and two random option types. Values enter through the setters, from a
 * network proto message via PROTOUnmarshall, or from another ItemInfo through the copy constructor
 * or SetValuse. These copy paths each carry a different set of fields.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class ItemInfo
{
	public enum e_ItemEquipPos
	{
		EQUIP_NONE,
		EQUIP_ONE,
		EQUIP_TWO,
		EQUIP_THREE,
		EQUIP_FOUR,
		EQUIP_END,
		// Slot count and the end of the wearable positions.
		EQUIP_MAX = EQUIP_END,
		/// <summary>
		/// EQUIP_CASHUSE, EQUIP_MAX and EQUIP_END all have the value 5, so they compare equal.
		/// </summary>
		EQUIP_CASHUSE = EQUIP_END,
	}

	public enum e_ItemRare
	{
		None,
		NORMAL,
		MAGIC,
		UNIQUE,
		HERO,
		LEGEND,
		Max,
	}

	public const int RandomOpMax =2;
	/// <summary>
	/// Fixed at two entries, filled by index 0 and 1 in both copy methods.
	/// </summary>
	public int[] m_RandomOpType = new int[RandomOpMax];

	uint	m_Index;		// 로컬의 아이템 번호
	long	m_ItemUid;	// UID;
	int		m_EnchantPoint;	// 인챈트 포인트
	byte	m_Acquisition;	// 획득처
	byte	m_Enchant;	// 인첸트
	e_New	m_eNew;	// 신규 아이템

	public ItemInfo()
	{
		// Clear resets only index, acquisition and enchant.
		Clear();
	}

	public ItemInfo( ItemInfo info )
	{
		Clear();

		// Copies index, acquisition and enchant; uid, enchant point and options stay at defaults.
		m_Index = info.m_Index;
		m_Acquisition = info.m_Acquisition;
		m_Enchant = info.m_Enchant;
	}

	public void Clear()
	{
		m_Index			= 0;
		m_Acquisition	= 0;
		m_Enchant = 0;
	}

	public uint Index
	{
		get { return m_Index; }
		set { this.m_Index = value; }
	}

	public long ItemUid
	{
		get { return m_ItemUid; }
		set { this.m_ItemUid = value; }
	}

	public int EnchantPoint
	{
		get { return m_EnchantPoint; }
		set { this.m_EnchantPoint = value; }
	}

	public byte Acquisition
	{
		get { return m_Acquisition; }
		set { m_Acquisition = value; }
	}

	public byte Enchant
	{
		get { return m_Enchant; }
		set { m_Enchant = value; }
	}

	public e_New eNew
	{
		get { return m_eNew; }
		set { m_eNew = value; }
	}

	public void PROTOUnmarshall( net.fenreto.dreamc.proto.Item protoinfo ) 
	{
		// A null message goes through Clear, so the remaining fields keep their earlier values.
		if (protoinfo == null) 
		{
			Clear();
			return;
		}

		m_ItemUid	= protoinfo.itemUid;
		// The proto index is cast to uint.
		m_Index	= (uint)protoinfo.index;
		m_EnchantPoint=protoinfo.enchantPoint;
		m_RandomOpType[0]	= protoinfo.option1;
		m_RandomOpType[1]	= protoinfo.option2;
	}

	public void SetValuse( ItemInfo info )
	{
		if (info == null)
		{
			Clear();
			return;
		}

		// Copies uid, index, enchant point and both options, but not acquisition or enchant.
		m_ItemUid	= info.ItemUid;
		m_Index	= info.Index;
		m_EnchantPoint	= info.EnchantPoint;
		m_RandomOpType[0]	= info.m_RandomOpType[0];
		m_RandomOpType[1]	= info.m_RandomOpType[1];
	}
};
