/*
 * Drives a recycling scroll view of equipment icons: the data count comes from ItemInven, and each
 * reused slot is filled from the entry at its position and marked as selected when its uid is also
 * in MaterialList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemEquipInvenScrollView : CustomInfiniteScrollViewMono<ItemIconEquipInven>
{
	List<ItemInfo> m_ItemInven = new List<ItemInfo>();
	List<ItemInfo> m_MaterialList = null;
	
	public List<ItemInfo> ItemInven
	{
		get { return m_ItemInven;}
		set { m_ItemInven = value;}
	}

	public List<ItemInfo> MaterialList
	{
		get { return m_MaterialList; }
		set { m_MaterialList = value; }
	}

	void Awake()
	{
		AwakeInfinite();
	}

	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}

	protected override void InitDataInfinite()
	{
		ScrollView.DataNum = m_ItemInven.Count;
		ScrollView.Init();
	}

	protected override ItemIconEquipInven InitObject(GameObject obj, int datapos)
	{
		ItemIconEquipInven temp = base.InitObject(obj, datapos);
        if (temp == null)
        {
			obj.SetActive(false);
            return null;
        }

        // Slots beyond the data are reset to the default look instead of showing stale items.
        if (m_ItemInven.Count - 1< datapos)
        {
            temp.DefaultItem();
            return null;
        }
		obj.SetActive(true);
		temp.SetEquipUI(m_ItemInven[datapos]);

		// Selection is matched by uid; passing index 0 clears the mark.
		if (MaterialList != null && MaterialList.Exists(rx => rx.ItemUid == m_ItemInven[datapos].ItemUid))
		{
			temp.SelectEquipItem(m_ItemInven[datapos].Index);
		}
		else
		{
			temp.SelectEquipItem(0);
		}

		return temp;
	}	
}
