/*
 * Shows the player's equipment inventory one item type at a time. It takes the user's item list
 * from cPacketManager, keeps the items of the current type, sorts them by Star grade and passes
 * them to the scroll view, then writes a count label. Each tab handler reloads the list and sets a
 * bit in m_FirstTab for its equip position. OpenInven clears that mask and refreshes the tab
 * badges. On CloseInven, ItemNewSet clears the New flag only on items whose position bit was set
 * while the panel was open. Start registers the panel for the inventory extension result packet,
 * which ItemInvenExtensionResult reads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ItemEquipInventory : MonoBehaviour {
    private const int MAXTAB = 4;
    public UILabel m_LabelInvenCount;
    public ItemEquipInvenScrollView m_EquipInvenScrollView;
    public GameObject TargetObj;
    /// <summary>
    /// Tracks the last type shown; SetInven compares against it to decide whether to reset the
    /// scroll position.
    /// </summary>
    private e_ItemType m_Currunt = e_ItemType.ITEMTYPE_WEAPON;
    /// <summary>
    /// Bit mask of visited tabs: bit n is set when the tab for equip position n was clicked since
    /// the last OpenInven; ItemNewSet tests bits 1 to 4.
    /// </summary>
    private int m_FirstTab;
    public UIToggle m_GradeToggle;
    public UILabel[] m_LabelTaps = new UILabel[MAXTAB];
    /// <summary>
    /// Indexed by type number: slot 0 is never filled, and slots 1 to 4 hold the four tab names.
    /// </summary>
    private string[] m_strItemType = new string[5];
    public GameObject[] m_TabNew = new GameObject[MAXTAB];

    void Awake() {
        m_strItemType[1] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_ATT").text;
        m_strItemType[2] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_DEF").text;
        m_strItemType[3] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_ACC").text;
        m_strItemType[4] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_CAP").text;

        // Tab label i gets name i + 1 because slot 0 of m_strItemType is unused.
        for (int i = 0; i < MAXTAB; ++i) {
            m_LabelTaps[i].text = m_strItemType[i + 1];
        }

        if (m_EquipInvenScrollView.m_MessageTargetObject == null) {
            m_EquipInvenScrollView.m_MessageTargetObject = TargetObj;
        }

        // A saved value of 1, or no saved value, turns the toggle on, which SortGradeToggle reads
        // as highest grade first.
        m_GradeToggle.value = PlayerPrefs.GetInt("RuneSort", 1) == 1 ? true : false;
    }

    void Start() {
        cPacket.AddEventPanel((uint)ePacketID.PkT_ItemInvenExtensionResult, gameObject);
    }

    public void OpenInven() {
        m_FirstTab = 0;

        TabNewInit();

        SetInven(m_Currunt);

        gameObject.SetActive(true);
    }

    public void CloseInven() {
        ItemNewSet();

        gameObject.SetActive(false);
    }

    public void SetInven() {
        SetInven(m_Currunt);
    }

    /// <summary>
    /// Keeps only items whose master-table ItemType matches, then orders them by the equip table's
    /// Star value: descending when toggle is true (stars 2, 5, 3 become 5, 3, 2), ascending
    /// otherwise. List.Sort is not stable, so items with equal stars may change order. Saving the
    /// toggle to "RuneSort" here is what Awake reads on the next load.
    /// </summary>
    private List<ItemInfo> SortGradeToggle(bool toggle, e_ItemType type) {
        PKT_GetUserInfoResult gainInfo = cPacketManager.Instance.GetUserInfoResult();
        List<ItemInfo> inven = gainInfo.ItemInven.FindAll((rx) => {
            return (Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.Index).ItemType == (int)type);
        }
        );

        inven.Sort((x, y) => {
            EquipItemInfoProperty left = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(x.Index);
            EquipItemInfoProperty right = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(y.Index);
            if(!toggle) {
                return left.Star.CompareTo(right.Star);
            } else {
                return right.Star.CompareTo(left.Star);
            }
            
        });

        PlayerPrefs.SetInt("RuneSort", toggle ? 1 : 0);

        return inven;
    }

    /// <summary>
    /// The label shows the filtered count, then total items over capacity. Example: 12 weapons out
    /// of 30 items with capacity 30 gives "(30/30)" in red, because the total has reached capacity.
    /// </summary>
    private void SetInven(e_ItemType type) {
        PKT_GetUserInfoResult gainInfo = cPacketManager.Instance.GetUserInfoResult();

        m_EquipInvenScrollView.ItemInven = SortGradeToggle(m_GradeToggle.value, type);

        m_EquipInvenScrollView.Initialize();

        // Refreshing the same tab keeps the scroll position; only switching to a different type
        // jumps back to the top.
        if (m_Currunt != type) {
            m_EquipInvenScrollView.ScrollView.scroll.verticalScrollBar.value = 0;
            m_Currunt = type;
        }

        int itemInvenSize = gainInfo.UserInfo2Inven.ItemInvenSize;

        if (gainInfo.ItemInven.Count >= itemInvenSize) {
            m_LabelInvenCount.text = string.Format("{0} : {1} [FF0000]({2}/{3})[-]", Table<InGameMessageTable, GameMessage>.GetProperty("Inven").text, m_EquipInvenScrollView.ItemInven.Count, gainInfo.ItemInven.Count, itemInvenSize);
        } else {
            m_LabelInvenCount.text = string.Format("{0} : {1} ({2}/{3})", Table<InGameMessageTable, GameMessage>.GetProperty("Inven").text, m_EquipInvenScrollView.ItemInven.Count, gainInfo.ItemInven.Count, itemInvenSize);
        }
    }

    /// <summary>
    /// Each tab handler reloads the list for its type, then marks that tab's equip position as
    /// visited so its items lose their New flag on close.
    /// </summary>
    public void OnToggleWeapon() {
        SetInven(e_ItemType.ITEMTYPE_WEAPON);

        ClickFirstTab(ItemInfo.e_ItemEquipPos.EQUIP_ONE);
    }

    public void OnToggleArmor() {
        SetInven(e_ItemType.ITEMTYPE_ARMOR);

        ClickFirstTab(ItemInfo.e_ItemEquipPos.EQUIP_TWO);
    }

    public void OnToggleAccessory() {
        SetInven(e_ItemType.ITEMTYPE_ACCESSORY);

        ClickFirstTab(ItemInfo.e_ItemEquipPos.EQUIP_THREE);
    }

    public void OnToggleHelmet() {
        SetInven(e_ItemType.ITEMTYPE_HELMET);

        ClickFirstTab(ItemInfo.e_ItemEquipPos.EQUIP_FOUR);
    }

    /// <summary>
    /// Sorts with the opposite of the toggle's current value, so the list and the saved preference
    /// follow the negated reading. It always scrolls back to the top.
    /// </summary>
    public void SortGrade() {
        m_EquipInvenScrollView.ItemInven = SortGradeToggle(!m_GradeToggle.value, m_Currunt);
        m_EquipInvenScrollView.Initialize();
        m_EquipInvenScrollView.ScrollView.scroll.verticalScrollBar.value = 0;
    }

    /// <summary>
    /// Badge i - 1 is shown when any inventory item with master Equip value i is still flagged New.
    /// </summary>
    public void TabNewInit() {
        PKT_GetUserInfoResult gainInfo = cPacketManager.Instance.GetUserInfoResult();
        for (int i = 1; i < 5; ++i) {
            bool isnew = gainInfo.ItemInven.Exists((rx) => {
                MasterItemsProperty pro = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.Index);
                if (pro.Equip == i && rx.eNew == e_New.New) {
                    return true;
                }
                
                return false;
            }
            );

            m_TabNew[i - 1].gameObject.SetActive(isnew);
        }
    }

    /// <summary>
    /// Items whose master entry is missing are skipped. For the others, New is cleared only when
    /// the item's Equip position bit is set in m_FirstTab.
    /// </summary>
    public void ItemNewSet() {
        PKT_GetUserInfoResult gainInfo = cPacketManager.Instance.GetUserInfoResult();
        for (int i = 1; i < 5; ++i) {
            List<ItemInfo> list = gainInfo.ItemInven.FindAll((rx) => {
                MasterItemsProperty pro = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.Index);
                if(pro == null) {
                    return false;
                }

                if (pro.Equip == i && (m_FirstTab & (1 << i)) != 0 && rx.eNew == e_New.New) {
                    return true;
                }

                return false;
            }
            );

            foreach (ItemInfo info in list) {
                info.eNew = e_New.NotNew;
            }
        }
    }

    private void ClickFirstTab(ItemInfo.e_ItemEquipPos type) {
        if ((m_FirstTab & (1 << (int)type)) != 0) {
            return;
        }

        // The & 31 keeps the shift count within 0 to 31, the range C# uses for int shifts.
        m_FirstTab |= (1 << ((int)type & 31));
    }

    private void OnClickPlus() {
        WindowManager.Instance.CheckInvenExtensionToGo(UIPopupPetInvenExtend.PopupType.ITEM_INVEN);
    }

    /// <summary>
    /// A nonzero result code shows the server message and stops. Otherwise, CheckInvenExtension
    /// returning -1 leads to FallBack, and any other value reopens the extension flow. In both
    /// cases the list is redrawn, since capacity has changed.
    /// </summary>
    private void ItemInvenExtensionResult() {
        PkT_ItemInvenExtensionResult recvPacket = cPacketManager.Instance.Allocate((uint)ePacketID.PkT_ItemInvenExtensionResult) as PkT_ItemInvenExtensionResult;
        if(recvPacket.ResultCode != 0) {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null));
            return;
        }

        if(WindowManager.Instance.CheckInvenExtension(UIPopupPetInvenExtend.PopupType.ITEM_INVEN) == -1) {
            WindowManager.Instance.FallBack();
        } else {
            WindowManager.Instance.CheckInvenExtensionToGo(UIPopupPetInvenExtend.PopupType.ITEM_INVEN);
        }
        SetInven();
    }
}
