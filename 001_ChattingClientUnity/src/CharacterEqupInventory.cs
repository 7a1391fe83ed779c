/*
 * Shows the equipment items of one item type in a scroll view, sorted by star grade, with a count
 * of shown items against inventory size. Each type maps to an equip position, and showing it sets
 * that position's bit in m_FirstTab. TabNewInit lights a badge for each of the four positions that
 * still holds a new item. CloseInven clears the new mark only on items of positions shown since
 * Awake, so SetInven must run first for anything to clear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CharacterEqupInventory : MonoBehaviour
{
	private const int MAXTAB = 4;

	public UILabel m_LabelInvenCount;

	public ItemEquipInvenScrollView m_EquipInvenScrollView;

	public UnityEngine.GameObject TargetObj;

	public UIToggle m_GradeToggle;

	public UnityEngine.GameObject[] m_TabNew = new UnityEngine.GameObject[4];

	/// <summary>
	/// Bit mask of shown equip positions. ItemNewSet reads bits 1 to 4, so showing positions 1 and
	/// 3 gives 2 | 8 = 10.
	/// </summary>
	private int m_FirstTab;

	private e_ItemType m_Currunt = e_ItemType.ITEMTYPE_WEAPON;

	private void Awake()
	{
		this.m_FirstTab = 0;
		// A target already set on the scroll view is kept; TargetObj is only the fallback.
		if (this.m_EquipInvenScrollView.m_MessageTargetObject == null)
		{
			this.m_EquipInvenScrollView.m_MessageTargetObject = this.TargetObj;
		}
	}

	public void CloseInven()
	{
		this.ItemNewSet();
	}

	public void SetInven()
	{
		this.SetInven(this.m_Currunt);
	}

	public void SetInven(e_ItemType type)
	{
		this.ClickFirstTab(this.GetItemPos(type));
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		// Keeps items whose master-table ItemType equals the requested type.
		List<ItemInfo> list = userInfo.ItemInven.FindAll((ItemInfo rx) => Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.Index).ItemType == (int)type);

		list.Sort(delegate(ItemInfo x, ItemInfo y)
		{
			EquipItemInfoProperty property = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(x.Index);
			EquipItemInfoProperty property2 = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(y.Index);
			// With the toggle on, the lowest star comes first; with it off, the highest star comes
			// first.
			if (this.m_GradeToggle.value)
			{
				return property.Star.CompareTo(property2.Star);
			}
			return property2.Star.CompareTo(property.Star);
		});

		this.m_EquipInvenScrollView.ItemInven = list;
		this.m_EquipInvenScrollView.Initialize();
		// The scroll resets to the top only when switching type. SetInven() passes the stored
		// type, so re-sorting through SortGrade keeps the scroll position.
		if (this.m_Currunt != type)
		{
			this.m_EquipInvenScrollView.ScrollView.scroll.verticalScrollBar.value = 0f;
			this.m_Currunt = type;
		}
		// For example, 12 shown items and 100 slots give "<Inven text> : 12/100".
		this.m_LabelInvenCount.text = string.Format("{0} : {1}/{2}", Table<InGameMessageTable, GameMessage>.GetProperty("Inven").text, this.m_EquipInvenScrollView.ItemInven.Count, userInfo.UserInfo2Inven.ItemInvenSize);
	}

	public void SortGrade()
	{
		this.SetInven();
	}

	public void TabNewInit()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		// Positions 1 to 4 map to badge slots 0 to 3 of m_TabNew.
		for (int i = 1; i < 5; i++)
		{
			bool active = userInfo.ItemInven.Exists((ItemInfo rx) =>
			{
				MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.Index);
				if (property.Equip == i && rx.eNew == e_New.New)
				{
					return true;
				}
				return false;
			});

			this.m_TabNew[i - 1].gameObject.SetActive(active);
		}
	}

	private void ItemNewSet()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		for (int i = 1; i < 5; i++)
		{
			List<ItemInfo> list = userInfo.ItemInven.FindAll((ItemInfo rx) =>
			{
				MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.Index);
				if (property == null)
				{
					return false;
				}
				// Only items of a shown position lose their new mark; items in tabs never shown
				// stay new.
				if (property.Equip == i && (this.m_FirstTab & 1 << i) != 0 && rx.eNew == e_New.New)
				{
					return true;
				}
				return false;
			});
			foreach (ItemInfo current in list)
			{
				current.eNew = e_New.NotNew;
			}
		}
	}

	private void ClickFirstTab(ItemInfo.e_ItemEquipPos type)
	{
		if ((this.m_FirstTab & 1 << (int)type) != 0)
		{
			return;
		}
		this.m_FirstTab |= 1 << ((int)type & 31);
	}

	private ItemInfo.e_ItemEquipPos GetItemPos(e_ItemType itemtype)
	{
		// Types other than the four handled ones map to EQUIP_NONE.
		ItemInfo.e_ItemEquipPos e_ItemEquipPos = ItemInfo.e_ItemEquipPos.EQUIP_NONE;
		if (itemtype == e_ItemType.ITEMTYPE_WEAPON)
		{
			e_ItemEquipPos = ItemInfo.e_ItemEquipPos.EQUIP_ONE;
		}
		else if (itemtype == e_ItemType.ITEMTYPE_ARMOR)
		{
			e_ItemEquipPos = ItemInfo.e_ItemEquipPos.EQUIP_TWO;
		}
		else if (itemtype == e_ItemType.ITEMTYPE_ACCESSORY)
		{
			e_ItemEquipPos = ItemInfo.e_ItemEquipPos.EQUIP_THREE;
		}
		else if (itemtype == e_ItemType.ITEMTYPE_HELMET)
		{
			e_ItemEquipPos = ItemInfo.e_ItemEquipPos.EQUIP_FOUR;
		}

		return e_ItemEquipPos;
	}
}
