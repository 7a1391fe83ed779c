/*
 * Drives the infinite scroll view over MaterialInven. Initialize sets up the view and then sets
 * DataNum to the list's count (0 when the list is null), so MaterialInven must be set before
 * Initialize is called.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The unique material inventory list: one row per MaterialInven entry.
/// </summary>
public class UniqueItemInvenScrollView : CustomInfiniteScrollViewMono<MaterialItemIconInfo>
{
	public List<MaterialItemInfo> MaterialInven { get; set; }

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
		ScrollView.DataNum = MaterialInven == null ? 0 : MaterialInven.Count;
		ScrollView.Init();
	}

	protected override MaterialItemIconInfo InitObject(GameObject obj, int datapos)
	{
		MaterialItemIconInfo item = base.InitObject(obj, datapos);
		// A row index past the list's end gets a hidden object and returns null.
		if (item == null || MaterialInven == null || MaterialInven.Count <= datapos)
		{
			obj.SetActive(false);
			return null;
		}

		obj.SetActive(true);
		item.SetIcon(MaterialInven[datapos]);
		return item;
	}
}
