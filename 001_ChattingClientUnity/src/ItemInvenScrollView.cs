/*
 * Fills an infinite scroll view with item icons drawn from ItemInven, one entry per list index.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemInvenScrollView : InfiniteScrollViewMono<ItemIconInfo> {
    public List<ItemInfo> ItemInven { get; set; }
    
    void Awake()
    {
        base.AwakeInfinite();
    }

    public override void Initialize()
    {
        base.InitInfinite();
        // ItemInven must be assigned before Initialize, or reading its Count fails.
        InitDataInfinite();
    }

    public void ReloadData()
    {
        // DataNum is not recounted here, so a changed list length needs Initialize.
        base.ScrollView.InitData();
    }

    protected override void InitDataInfinite()
    {
        ScrollView.DataNum = ItemInven.Count;
        base.ScrollView.InitData();
    }

    protected override ItemIconInfo InitObject(GameObject obj, int datapos)
    {
        ItemIconInfo item = base.InitObject(obj, datapos);
        // Returns null when the base setup yields no icon, skipping SetIcon.
        if (item == null)
            return null;

        item.SetIcon(ItemInven[datapos]);
        return item;
    }
}
