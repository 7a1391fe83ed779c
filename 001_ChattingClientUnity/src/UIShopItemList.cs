/*
 * Builds the shop list for one tab. Init filters ShopTable by tab and sorts by Number, putting
 * ShopNum's entries first when ShopNum is nonzero. It drops level-gated and mode-gated rows and
 * stores the rest under keys 0 to n-1. InfiniteScrollView calls ItemSetCall with a data position,
 * which looks up that key and fills the recycled UINewShopIcon. ShopTab and ShopNum must be set
 * before Init.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Pairs a shop row with its master item and an event flag.
/// </summary>
public class ShopInfo
{
    public bool m_bEvent;
    public MasterItemsProperty m_ItemProperty;
    public ShopItemProperty m_ShopProperty;

    public ShopInfo(bool Event, MasterItemsProperty ItemProperty, ShopItemProperty ShopProperty)
    {
        m_bEvent = Event;
        m_ItemProperty = ItemProperty;
        m_ShopProperty = ShopProperty;
    }
}


public class UIShopItemList : Inventory_Info
{
    SHOPTAB_TYPE m_shopTab;
    int m_ShopNum;
    public SHOPTAB_TYPE ShopTab { set { m_shopTab = value;} }
    public int ShopNum
    {
        get { return m_ShopNum; }
        set { m_ShopNum = value; }
    }

    public InfiniteScrollView m_InfiniteScroll;

    Dictionary<int, ShopInfo> m_InvenIconInfoList = new Dictionary<int, ShopInfo>();
    List<UINewShopIcon> m_ItemList = new List<UINewShopIcon>();

    void Awake()
    {
        UINewShopIcon[] Item = transform.GetComponentsInChildren<UINewShopIcon>();

        for (int i = 0; i < Item.Length; ++i)
            m_ItemList.Add(Item[i]);

        // Registered in Awake so the scroll view can fill icons as soon as Init supplies data.
        m_InfiniteScroll.SetCall = ItemSetCall;
    }

    public override void Init()
    {
        base.Init();

        List<ShopItemProperty> list = Table<ShopTable, ShopItemProperty>.TableList.FindAll(
            x =>
            x.ShopTab == m_shopTab);

        if (ShopNum == 0)
        {
            list.Sort((x, y) => x.Number.CompareTo(y.Number));
        }
        else
        {
            // Floats matching entries to the top and sorts the rest normally. With ShopNum 5, the
            // numbers 7, 3, 5 sort to 5, 3, 7.
            list.Sort((x, y) =>
                {
                    if (x.Number == ShopNum && y.Number != ShopNum)
                        return -1;
                    if (x.Number != ShopNum && y.Number == ShopNum)
                        return 1;
                    return x.Number.CompareTo(y.Number);
                });
        }

        int maxiCount = 0;

        // 새로운 리스트 생성.
        m_InvenIconInfoList.Clear();

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        foreach (ShopItemProperty prop in list)
        {
            // Any nonzero EventType marks the entry as an event.
            ShopInfo shopinfo = new ShopInfo((prop.EventType == 0) ? false : true, Table<ItemMasterTable, MasterItemsProperty>.GetProperty(prop.ItemMasterID), prop);

            // A row with an open level is skipped when CharacterLevelCheck returns true for it.
            if (prop.OpenLevel > 0 && userinfo.CharacterLevelCheck(prop.OpenLevel))
                continue;

            // A mode-locked row is kept only when IsLimited returns true for its mode.
            if ((int)prop.MODE_LOCK != 0)
            {
                if (ModeLimitedTable.IsLimited(prop.MODE_LOCK) == false)
                    continue;
            }

            // The key counts only kept rows, so keys stay contiguous and every DataPos below Count
            // resolves. For example, if row 2 of 4 is skipped, the keys are 0, 1, 2.
            m_InvenIconInfoList.Add(maxiCount, shopinfo);

            ++maxiCount;
        }
        // The count must be set before InitData and ResetPosition so the scroll view sizes itself
        // to the filtered list.
        m_InfiniteScroll.DataNum = m_InvenIconInfoList.Count;

        m_InfiniteScroll.InitData();
        m_InfiniteScroll.ResetPosition();
    }

    void ItemSetCall(GameObject Obj, int DataPos)
    {
        UINewShopIcon item = Obj.GetComponent<UINewShopIcon>();
        // Objects without a UINewShopIcon are left untouched.
        if (item == null)
            return;
        ShopInfo invenInfo = m_InvenIconInfoList[DataPos];

        item.SetItem(invenInfo);
    }
}
