/*
 * Counts seizer production resources from the user's material inventory, grouped by resource type.
 * ResourceList holds the counts taken in Awake and on each Enter. IsNewResource counts again into
 * a second dictionary and compares the two, without updating ResourceList. So it keeps returning
 * true until the next Enter takes a new count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class SeizerProductionState : GameState
{
	private Dictionary<SEIZER_RESOURCE_TYPE, int> m_resourceList = new Dictionary<SEIZER_RESOURCE_TYPE, int>();
	public Dictionary<SEIZER_RESOURCE_TYPE, int> ResourceList
	{
		get
		{
			return m_resourceList;
		}
	}

	private void Awake()
	{
		Statetype = StateType.Game_SeizerProductionState;
		UIPrefabsName = "GameSquence/SEIGER_Production";
		PopupWindow = true;
		GetResourceCount(ref m_resourceList);
	}

	/// <summary>
	/// Filled with fresh counts by IsNewResource, for comparison with ResourceList.
	/// </summary>
	private Dictionary<SEIZER_RESOURCE_TYPE, int> m_oldresourceList = new Dictionary<SEIZER_RESOURCE_TYPE, int>();	
	public bool IsNewResource()
	{
		// Starts with all stored types; each type found again is removed, so any left over have
		// gone from the inventory.
		List<SEIZER_RESOURCE_TYPE> pastdictnary =	m_resourceList.Keys.ToList();
		GetResourceCount(ref m_oldresourceList);
		foreach (SEIZER_RESOURCE_TYPE keyVal in m_oldresourceList.Keys)
		{
			// A type that is new, or whose count has changed, reports a change at once.
			if (!m_resourceList.ContainsKey(keyVal))
			{
				return true;
			}
			if (m_resourceList[keyVal] != m_oldresourceList[keyVal])
			{
				return true;
			}
			pastdictnary.Remove(keyVal);
		}
		if (pastdictnary.Count > 0)
		{
			return true;
		}
		return false;
	}
	
	public override void Enter()
	{
		GetResourceCount(ref m_resourceList);
		SetUIPrefabs<SeizerProductionSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}

	/// <summary>
	/// Clears the list, then sums item counts per resource type. Items with no master entry or an
	/// unmatched type are ignored. For example, rune stacks of 5 and 3 give Rune 8.
	/// </summary>
	private void GetResourceCount(ref Dictionary<SEIZER_RESOURCE_TYPE, int> list)
	{
		list.Clear();
		PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
		foreach (MaterialItemInfo item in result.MaterialItemInven)
		{
			MasterItemsProperty property = ItemMasterTable.GetProperty(item.Index);
			if (property == null)
			{
				continue;
			}
			switch (property.ItemType)
			{
				case (int)e_ItemType.ITEMTYPE_MATERIAL_RUNE:
					AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.Rune, item.Count);
					break;
				case (int)e_ItemType.ITEMTYPE_MATERIAL_SKILLBOOK_WEAPON:
					AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK, item.Count);
					break;
				case (int)e_ItemType.ITEMTYPE_MATERIAL_SKILLBOOK_WING:
					AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.WING_SKILLBOOK, item.Count);
					break;
				case (int)e_ItemType.ITEMTYPE_MATERIAL_SKILLBOOK_GUARD:
					AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK, item.Count);
					break;
				case (int)e_ItemType.ITEMTYPE_MATERIAL_EXP:
					// Experience materials are sorted by their unique type into the four breath
					// resources; a missing material property skips the item.
					UniqueMaterialProperty materialproperty = item.GetMaterialProperty();
					{
						if (materialproperty == null)
						{
							break;
						}
						switch (materialproperty.UniqueType)
						{
							case (int)e_ItemType.ITEMTYPE_UNIQUE_WEAPON:
								AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.FIRE_BREATH, item.Count);
								break;
							case (int)e_ItemType.ITEMTYPE_UNIQUE_ARMOR:
								AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.GROUND_BREATH, item.Count);
								break;
							case (int)e_ItemType.ITEMTYPE_UNIQUE_WING:
								AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.MOON_BREATH, item.Count);
								break;
							case (int)e_ItemType.ITEMTYPE_UNIQUE_PROTECT:
								AddResourceCount(ref list, SEIZER_RESOURCE_TYPE.WATER_BREATH, item.Count);
								break;
						}
					}
					break;
			}
		}
	}

	private void AddResourceCount(ref Dictionary<SEIZER_RESOURCE_TYPE, int> list, SEIZER_RESOURCE_TYPE type, int count)
	{
		// The first stack of a type adds the entry, and later stacks add to it.
		if (!list.ContainsKey(type))
		{
			list.Add(type, count);
			return;
		}
		int currentcount = list[type];
		list[type] = currentcount+count;
	}
}
