/*
 * Runs the unique-item tab of the character screen. It switches between an info view and a
 * material inventory filtered by sub-tab, fills the info panel and socket slots for the chosen
 * character, and opens the related popups. EnterUI and ResetUI go through Intialize, which takes
 * the unique type from m_InventorySequence and then rebuilds the tabs and info; ExitUI closes
 * popups and resets the sub-tab to Info. Popups are created lazily by the properties below and
 * point back to this object through TargetObj. Slot icons report open-slot clicks through
 * SendMessage to OnClickOpenSlot.
 */
using UnityEngine;

using System;

public class UniqueAdmin : CharacterAdminTab
{
    /// <summary>
    /// The values double as indexes into m_TabSelectBG, so that array must follow the enum's order,
    /// with Info at 0.
    /// </summary>
    public enum TAB
    {
        Info = 0,
        All,
        Upgrade,
        SkillBook,
        Rune,
        MAX
    };

    public UIUniqueInfo m_UniqueInfo;
    public UIUniqueSlotIcon[] m_UniqueSlot;

    public newInventory m_InventorySequence;

    public e_ItemType UniqueType
    {
        get { return m_UniqueType; }
        set
        {
            m_UniqueType = value;
        }
    }
    private e_ItemType m_UniqueType;

    public GameObject m_LeftInfo;
    public GameObject m_Lock;
    public UILabel m_LabelOpenTip;
    public CharacterDataInfo m_CharacterDatainfo;

    public GameObject m_UniquePopupRoot;
    private UniqueAutoUpgradePopup m_UniqueAutoUpgradePopup;
    /// <summary>
    /// Each popup property below creates its popup on first read and points its TargetObj at this
    /// object. Later reads return the same instance.
    /// </summary>
    public UniqueAutoUpgradePopup UniqueAutoUpgrade
    {
        get
        {
            if (m_UniqueAutoUpgradePopup == null)
            {
                m_UniqueAutoUpgradePopup = GameObjGenerator.Instance.CreateUniqueAutoUpgradePopup(m_UniquePopupRoot);
                m_UniqueAutoUpgradePopup.TargetObj = gameObject;
            }
            return m_UniqueAutoUpgradePopup;
        }
    }

    public GameObject m_UniqueMaterialPopupParent;
    private UniqueItemPopup m_UniqueMaterialPopup;
    public UniqueItemPopup UniqueMaterialPopup
    {
        get
        {
            if (m_UniqueMaterialPopup == null)
            {
                m_UniqueMaterialPopup = GameObjGenerator.Instance.CreateUniqueItemPopup(m_UniqueMaterialPopupParent);
                m_UniqueMaterialPopup.TargetObj = gameObject;
            }
            return m_UniqueMaterialPopup;
        }
    }

    private UniqueUpgradePopup m_UniqueUpgradePopup;
    public UniqueUpgradePopup uniqueUpgradePopup
    {
        get
        {
            if (m_UniqueUpgradePopup == null)
            {
                m_UniqueUpgradePopup = GameObjGenerator.Instance.CreateUniqueUpgradePopup(m_UniquePopupRoot);
                m_UniqueUpgradePopup.TargetObj = gameObject;
            }
            return m_UniqueUpgradePopup;
        }
    }

    private UniqueCombinePopup m_UniqueCombinePopup;
    public UniqueCombinePopup uniqueCombinePopup
    {
        get
        {
            if (m_UniqueCombinePopup == null)
            {
                m_UniqueCombinePopup = GameObjGenerator.Instance.CreateUniqueCombinePopup(m_UniquePopupRoot);
                m_UniqueCombinePopup.TargetObj = gameObject;
            }
            return m_UniqueCombinePopup;
        }
    }

    private UniqueMaterialSellPopup m_UniqueMaterialSellPopup;
    public UniqueMaterialSellPopup uniqueMaterialSellPopup
    {
        get
        {
            if (m_UniqueMaterialSellPopup == null)
            {
                m_UniqueMaterialSellPopup = GameObjGenerator.Instance.CreateUniqueMaterialSellPopup(m_UniquePopupRoot);
                m_UniqueMaterialSellPopup.TargetObj = gameObject;
            }
            return m_UniqueMaterialSellPopup;
        }
    }

    private UniqueSlotTootipPopup m_UniqueSlotTootipPopup;
    public UniqueSlotTootipPopup uniqueSlotTootipPopup
    {
        get
        {
            if (m_UniqueSlotTootipPopup == null)
            {
                m_UniqueSlotTootipPopup = GameObjGenerator.Instance.CreateUniqueTooltipPopup(m_UniquePopupRoot);
                m_UniqueSlotTootipPopup.TargetObj = gameObject;
            }
            return m_UniqueSlotTootipPopup;
        }
    }

    private UniqueMaterialLeanPopup m_UniqueMaterialLeanPopup;
    public UniqueMaterialLeanPopup uniqueMaterialLeanPopup
    {
        get
        {
            if (m_UniqueMaterialLeanPopup == null)
            {
                m_UniqueMaterialLeanPopup = GameObjGenerator.Instance.CreateMaterialLeanPopup(m_UniquePopupRoot);
                // Only the material lean popup also has its child labels imported by
                // GameUILabelManager after creation.
                SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(m_UniqueMaterialLeanPopup.gameObject);
                m_UniqueMaterialLeanPopup.TargetObj = gameObject;
            }
            return m_UniqueMaterialLeanPopup;
        }
    }

    public GameObject UniqueInfoTab;
    public GameObject InvenTab;

    public GameObject[] m_TabSelectBG;
    public GameObject UpgradeButtonObject;


    public TAB Tabtype
    {
        get { return m_TabType; }
        set
        {
            m_TabType = value;
        }
    }
    private TAB m_TabType;

    public UniqueMaterialInventory m_MaterialInventory;

    void Awake()
    {

    }

    void Intialize()
    {
        // Order matters here: m_UniqueType must be copied from the inventory before the tab and
        // info setup below, because both read it.
        m_UniqueType = m_InventorySequence.UniqueType;
        m_InventorySequence.InitUnique();
        DisablePopup();
        m_MaterialInventory.TabNewInit();

        TabInitialize();

        SetUniqueInfo();
    }

    public void ReSetUniqueInven()
    {
        m_MaterialInventory.SetInven(GetUniqueInvenTabType(m_TabType), m_UniqueType);
    }

    public void SetUniqueInfo()
    {
        m_Lock.SetActive(false);
        CharacterAdmin tabadmin = m_InventorySequence.m_Tabs[(int)newInventory.TabType.CharacterAdmin] as CharacterAdmin;
        CharacterDataInfo characterdata = null;
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        // Falls back to the leader when no character is selected, or when the selected one has no
        // data in the user info.
        if (tabadmin.characterproperty == null)
        {
            characterdata = userinfo.GetLeaderCharacterDataInfo();
        }
        else
        {
            characterdata = userinfo.GetCharacterDataInfo(tabadmin.characterproperty);

            if (characterdata == null)
            {
                characterdata = userinfo.GetLeaderCharacterDataInfo();
            }
        }

        m_CharacterDatainfo = characterdata;

        // A real step of 0 means the item is not yet unlocked for this character. The lock overlay
        // then shows the step from UniqueOpenDic at which it opens.
        if (characterdata.GetUniqueRealStep(m_UniqueType) == 0)
        {
            m_Lock.SetActive(true);

            int openStep = m_InventorySequence.UniqueOpenDic[(int)m_UniqueType];

            m_LabelOpenTip.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_OPEN_TIP").text, openStep);
        }

        // SetUI must run before SetSlot, since SetSlot reads the Star of the item property that
        // SetUI loads.
        m_UniqueInfo.SetUI(characterdata, m_UniqueType);

        SetSlot(characterdata);
    }

    void SetSlot(CharacterDataInfo chrdata)
    {
        // First every slot is reset to locked and wired to this object, then only slots below the
        // item's Star get a socket index. With Star 3, slots 0 to 2 are filled from the socket
        // list and the rest stay locked. An index of 0 in the list shows the slot as open.
        for (int i = 0; i < m_UniqueSlot.Length; i++)
        {
            m_UniqueSlot[i].m_TargetObject = gameObject;
            m_UniqueSlot[i].m_UniqueType = m_UniqueType;
            m_UniqueSlot[i].SlotNumber = i;
            m_UniqueSlot[i].SetLockIcon();
        }

        for (int i = 0; i < m_UniqueSlot.Length; i++)
        {
            if (i >= m_UniqueInfo.m_itemproperty.Star)
                continue;

            m_UniqueSlot[i].Itemindex = chrdata.GetUniqueSoketList(m_UniqueType)[i];
        }
    }

    public void OnClickUniqueAutoUpgradePopup(UniqueUpgradePopup info)
    {
        UniqueAutoUpgrade.SetUI(info);
    }

    void OnClickUpgradePopup()
    {
        // Does nothing while the upgrade popup is already showing. Otherwise the item must be
        // unlocked and below the global max level before the popup opens, with the other popups
        // closed first.
        if (m_UniqueUpgradePopup != null && m_UniqueUpgradePopup.gameObject.activeInHierarchy == true)
            return;

        if(m_CharacterDatainfo.GetUniqueRealStep(m_UniqueType) == 0)
        {
            ToolTipManager.Instance.ShowToolTip(UpgradeButtonObject, ToolTipManager.ToolTipState.TooltipState_Right, Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_UPGRADE_ERROR").text, 1f);
            return;
        }

        DisablePopup();

        if (m_UniqueInfo.m_itemproperty.Star >=
         (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ITEM_MAXLV))
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_COMBINE_MAXLV_RUNE_WARRING").text);

            return;
        }

        uniqueUpgradePopup.SetUI(m_UniqueType);

    }

    public void OnClickSlotTooltipPopup()
    {
        if (m_UniqueSlotTootipPopup != null && m_UniqueSlotTootipPopup.gameObject.activeInHierarchy == true)
            return;

        if(m_CharacterDatainfo.GetUniqueRealStep(m_UniqueType) == 0)
        {
            return;
        }
    }

    void OnClickSellPopup(MaterialItemInfo info)
    {
        uniqueMaterialSellPopup.SetUI(info);
    }

    void OnClickCombinePopup(MaterialItemInfo info)
    {
        uniqueCombinePopup.SetUI(info);
    }




    public override void EnterUI()
    {
        Intialize();
    }

    public override void ResetUI()
    {
        DisablePopup();
        Intialize();
    }

    /// <summary>
    /// Uses the backing fields rather than the properties, so popups that were never opened are not
    /// created just to be closed.
    /// </summary>
    public void DisablePopup()
    {
        if (m_UniqueSlotTootipPopup != null)
        {
            m_UniqueSlotTootipPopup.ClosePopup();
        }
        if (m_UniqueAutoUpgradePopup != null)
        {
            m_UniqueAutoUpgradePopup.ClosePopup();
        }
        if (m_UniqueMaterialPopup != null)
        {
            m_UniqueMaterialPopup.ClosePopup();
        }
        if (m_UniqueUpgradePopup != null)
        {
            m_UniqueUpgradePopup.ClosePopup();
        }
        if (m_UniqueCombinePopup != null)
        {
            m_UniqueCombinePopup.ClosePopup();
        }
        if (m_UniqueMaterialSellPopup != null)
        {
            m_UniqueMaterialSellPopup.ClosePopup();
        }
    }

    public override void ExitUI()
    {
        DisablePopup();
        // Resetting to Info here makes the next EnterUI open on the info view.
        m_TabType = TAB.Info;
        m_MaterialInventory.ItemNewSet();
    }

    public override void SetUnique()
    {
        SetUniqueInfo();
    }

    void SelectEnable(TAB tab)
    {
        // Only the background whose index equals the tab's value is active.
        for (int i = 0; i < m_TabSelectBG.Length; i++)
        {
            if (i == (int)tab)
            {
                m_TabSelectBG[i].SetActive(true);
            }
            else
            {
                m_TabSelectBG[i].SetActive(false);
            }
        }
    }

    public void TabInitialize()
    {
        SelectEnable(m_TabType);
        InitTab(m_TabType);
    }

    void InitTab(TAB tabtype)
    {
        if (tabtype == TAB.Info)
        {
            UniqueInfoTab.SetActive(true);
            InvenTab.SetActive(false);
        }
        else
        {
            UniqueInfoTab.SetActive(false);
            
            InvenTab.SetActive(true);
            // Each non-Info tab shows the material inventory filtered by the matching
            // UniqueInvenTabType for the current unique type.
            m_MaterialInventory.SetInven(GetUniqueInvenTabType(tabtype), m_UniqueType);
        }
    }

    void OnSelectInfo()
    {
        // Each OnSelect handler ignores a click on the tab already shown, so the views and
        // inventory are not rebuilt again.
        if (m_TabType == TAB.Info)
            return;

        m_TabType = TAB.Info;

        TabInitialize();
    }

    void OnSelectAll()
    {
        if (m_TabType == TAB.All)
            return;

        m_TabType = TAB.All;

        TabInitialize();
    }

    void OnSelectUpgrade()
    {

        if (m_TabType == TAB.Upgrade)
            return;

        m_TabType = TAB.Upgrade;

        TabInitialize();
    }

    void OnSelectSkillBook()
    {
        if (m_TabType == TAB.SkillBook)
            return;

        m_TabType = TAB.SkillBook;

        TabInitialize();
    }

    void OnSelectRune()
    {
        if (m_TabType == TAB.Rune)
            return;

        m_TabType = TAB.Rune;

        TabInitialize();
    }

    UniqueInvenTabType GetUniqueInvenTabType(TAB tabtype)
    {
        // Info has no inventory filter and falls through to All, as does any other value.
        UniqueInvenTabType invenTapType = UniqueInvenTabType.All;
        if (tabtype == TAB.All)
        {
            invenTapType = UniqueInvenTabType.All;
        }
        else if (tabtype == TAB.Upgrade)
        {
            invenTapType = UniqueInvenTabType.Upgrade;
        }
        else if (tabtype == TAB.SkillBook)
        {
            invenTapType = UniqueInvenTabType.SkillBook;
        }
        else if (tabtype == TAB.Rune)
        {
            invenTapType = UniqueInvenTabType.Rune;
        }

        return invenTapType;
    }

    TAB GetTabType(e_ItemType _UnqueType)
    {
        // Maps the item type to the tab opened when one of its empty slots is clicked: armor to
        // Rune; weapon, wing and protect to SkillBook; anything else to All. For example, an open
        // weapon slot opens SkillBook.
        TAB tap = TAB.All;

        if (_UnqueType == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
            tap = TAB.SkillBook;
        else if (_UnqueType == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
            tap = TAB.Rune;
        else if (_UnqueType == e_ItemType.ITEMTYPE_UNIQUE_WING)
            tap = TAB.SkillBook;
        else if (_UnqueType == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
            tap = TAB.SkillBook;

        return tap;
    }

    void OnClickMaterialItemPopup(MaterialItemInfo info)
    {
        CharacterAdmin tabadmin = m_InventorySequence.m_Tabs[(int)newInventory.TabType.CharacterAdmin] as CharacterAdmin;
        CharacterDataInfo characterdata = null;
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        // Picks the selected character, or the leader when none is selected, and passes it to the
        // material popup with the current type.
        if (tabadmin.characterproperty == null)
        {
            characterdata = userinfo.GetLeaderCharacterDataInfo();
        }
        else
        {
            characterdata = userinfo.GetCharacterDataInfo(tabadmin.characterproperty);
        }

        UniqueMaterialPopup.SetUI(info, m_UniqueType, characterdata);
    }

    void OnClickOpenSlot(UIUniqueSlotIcon info)
    {
        // Reached via SendMessage from an open slot, whose type picks the inventory tab to show.
        m_TabType = GetTabType(info.m_UniqueType);

        TabInitialize();
    }

   void OnClickLinkUpgrade(e_ItemType _UniqueType)
    {
        // Switches to another unique type: the inventory is reinitialised on that type's tab with
        // the sub-tab reset to Info. The upgrade popup is then requested for the new type.
        m_InventorySequence.UniqueType = _UniqueType;
        m_TabType = TAB.Info;
        DisablePopup();
        m_InventorySequence.Tabtype = m_InventorySequence.GetUniqueTabType(_UniqueType);
        m_InventorySequence.Initialize();

        OnClickUpgradePopup();
    }

    public void OnClickUniqueDescription()
    {

        // Opens the unique description modal, gets its component from the modal by the same type,
        // and initialises it.
        UIModal modalInfo = WindowManager.Instance.DoModal(ModalType.ModalType_UniqueDescription);
        UniqueDescriptionModal chaosModal = modalInfo.GetModalList<UniqueDescriptionModal>(ModalType.ModalType_UniqueDescription);
        chaosModal.Init();
    }



}


/// <summary>
/// Pairs an exp table row with an upgrade count; the constructor starts them at null and 0.
/// </summary>
class UniqueUpgrdeInfo
{
    public UniqueItemExpProperty m_ExpProperty;

    public int m_UpgrdeCount;

    public UniqueUpgrdeInfo()
    {
        m_ExpProperty = null;
        m_UpgrdeCount = 0;
    }
}
