/*
 * Runs the tower info window of the seizer mode. It reads the cached seizer and user packet
 * results, picks a mode (normal, rank, pet setting or upgrade preview) from the
 * SeizerTowerInfoState, rebuilds the pet slot widgets and fills the holding, daily and pet gauges.
 * Clicks on inventory pets, slots and mercenary buttons move mPetSlotState between selection
 * states, and confirmed actions send requests through cLinkManager. The result handlers registered
 * in Start then update m_EquipPet and refresh the UI. m_EquipPet mirrors the filled slots and
 * feeds every bonus calculation, and OnActivateWindow must run first because it sets the
 * production row all gauge math divides by.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;


/// <summary>
/// Window sequence whose public fields are wired in the Unity inspector; the working state is
/// m_EquipPet, mPetSlotState, mSelectSlotIndex and mSelectMercenary.
/// </summary>
public class SeizerTowerInfoSequence : GameSeqence
{
    #region Information
    /// <summary>
    /// Groups the normal panel with its slot widgets; entry 0 of m_towerequipInfo is the template
    /// that SetPetInfoSlot clones for the other slots.
    /// </summary>
    [Serializable]
    public class NormalObjectInfo
    {
        public UIRepositionScript m_UIRepositionScript;
        public GameObject         m_object;
        /// <summary>
        /// Index i here is the slot index used in m_EquipPet: InitPet pairs them by position, and
        /// SetPetInfoSlot destroys and recreates every entry after 0 on each activation.
        /// </summary>
        public TowerEquipPetInfo[] m_towerequipInfo;
    }
    
    /// <summary>
    /// Shown only in upgrade mode; InitUpgrade writes the next level's upgrade time into
    /// m_activeLabel and its mithril cost into m_costLabel.
    /// </summary>
    [Serializable]
    public class UpgradeObjectInfo
    {
        public GameObject         m_object;
        public UILabel            m_messageLabel;
        public UILabel            m_activeLabel;
        public UILabel            m_costLabel;
    }
    
    /// <summary>
    /// ResetObject hides this panel together with the normal and upgrade panels at each activation.
    /// </summary>
    [Serializable]
    public class RecoverObjectInfo
    {
        public GameObject         m_object;
        public UILabel            m_LabelGold;
    }

    /// <summary>
    /// Two-click selection states: NONE is idle, PETSELECT follows a click on an inventory pet,
    /// SLOTSELECT a click on a filled slot, MERCENARYSELECT a click on a mercenary button; the next
    /// slot, pet or mercenary click resolves or cancels the pending choice.
    /// </summary>
    public enum PETSLOT_STATE
    {
        NONE            = 0,
        PETSELECT       = 1,
        SLOTSELECT      = 2,
        MERCENARYSELECT = 3,
    }

    public UILabel            m_NameLabel;
    public UILabel            m_TitleLabel;

    /// <summary>
    /// Holding shows stored resource against its cap, daily shows production per day or per hour,
    /// and pet shows equipped pets against slots; all resource values are divided by
    /// ProductExchange before display.
    /// </summary>
    public SeizerTowerGaugeBar m_HoldingGauge;
    public SeizerTowerGaugeBar m_DailyGauge;
    public SeizerTowerGaugeBar m_PetGauge;
    
    public UISprite           m_HoldingIcon;
    public UISprite           m_DailyIcon;
    public UISprite           m_DownArrow;
    public UISprite           m_PetSlotSprite;
    public UILabel            m_LabelInvenNopet;
    
    public UILabel            m_Descript;
    public UILabel            m_Descript2;

    public UILabel            m_UpgradeNowPay;

    public UISprite           m_TowerIconSprite;
    public UISprite           m_ReSourceIconSprite;

    public GameObject[]       m_SlotParent            = new GameObject[6];

    public UIButton	          m_BtnMercenary;
    public GameObject         m_BtnGiveupRankTower;

    public PetIconScrollView  m_PetIconScrollView;
    /// <summary>
    /// Starts at the enum's zero value; OnBtnSortGrade and OnBtnSortLevel flip it between the down
    /// and up variants of their sort.
    /// </summary>
    private PetManager.SORTTYPE m_SortType;
    public GameObject         m_PetSlotItem;

    public GameObject         m_InvenMercenary;
    public MercenaryItem[]    m_MercenaryBtn;
    public UISprite           m_Star;
    /// <summary>
    /// -1 means no slot is chosen; OnBtnSlotSelect sets it, and the unequip, sell and set-pet
    /// result handlers clear the chosen entry and some reset it to -1.
    /// </summary>
    private int               mSelectSlotIndex        = -1;
    public PETSLOT_STATE mPetSlotState = SeizerTowerInfoSequence.PETSLOT_STATE.NONE;
    /// <summary>
    /// -1 means none; otherwise an index into m_MercenaryBtn and the key used in the mercenary
    /// tables.
    /// </summary>
    private int               mSelectMercenary        = -1;
    /// <summary>
    /// Six entries, null for an empty slot, indexed like m_towerequipInfo; entry 0 is read alone by
    /// the slot-0 bonus helpers, and every bonus and count helper walks this array.
    /// </summary>
    private PetInfo[]         m_EquipPet              = new PetInfo[6];
    /// <summary>
    /// The user's pets that are not already placed in a seizer tower; SetUI rebuilds it and the
    /// sort handlers reorder it in place by ref.
    /// </summary>
    private List<PetInfo>     m_Inven;

    public UILabel        m_LabelHolding;
    public UILabel        m_LabelGold;
    public UILabel        m_LabelHoldingText;

    public UIRepositionScript m_TowerIconUIRepositionScript;

    public UIRepositionScript m_BtnUpgrade1UIRepositionScript;
    public UIRepositionScript m_BtnUpgrade2UIRepositionScript;

    public NormalObjectInfo   m_normalObject;
    public UpgradeObjectInfo  m_upgradeObject;
    public RecoverObjectInfo  m_recoverObject;

    /// <summary>
    /// Production row for the selected tower at its level, captured in OnActivateWindow;
    /// UpdateGauge, ProgressProduction and the daily coroutine divide by its ProductExchange, so
    /// they must not run before activation.
    /// </summary>
    private SeizerProductionProperty m_oldpruductionProperty;
    private bool              m_isLack;

    PKT_GetSeizerInfoResult m_seizerInfo;
    /// <summary>
    /// Fetched on first read and cached; later reads return the same reference, so a different
    /// result object stored in cPacketManager afterwards is not seen through this property.
    /// </summary>
    private PKT_GetSeizerInfoResult SeizerInfo
    {
        get
        {
            if (m_seizerInfo == null)
            {
                m_seizerInfo = cPacketManager.Instance.GetSeizerInfoResult();
            }

            return m_seizerInfo;
        }
    }
    #endregion

    #region Tower EquipPet function
    /// <summary>
    /// Counts non-null entries, so the result is 0 to 6; gauges, descriptions and several guards
    /// compare it with the control table's PetCount.
    /// </summary>
    private int GetEquipPetCount()
    {
        int count = 0;
        foreach(PetInfo petinfo in m_EquipPet)
        {
            if(petinfo != null)
                count = count + 1;
        }

        return count;
    }
    
    private void ClearEquipPet()
    {
        for(int i = 0 ; i < m_EquipPet.Length ; ++i)
        {
            m_EquipPet[i] = null;
        }
    }
    
    /// <summary>
    /// Puts info into the first empty entry; with [A, null, B, null, null, null] it lands at index
    /// 1, and when all six are filled the call returns without storing it.
    /// </summary>
    private void AddEquipPet(PetInfo info)
    {
        for(int i = 0 ; i < m_EquipPet.Length ; ++i)
        {
            if(m_EquipPet[i] == null)
            {
                m_EquipPet[i] = info;
                return;
            }
        }
    }
    #endregion


    #region Function
    /// <summary>
    /// Returns early when no IngamePlay instance exists, leaving the scroll view target, mercenary
    /// panel and empty-inventory label in their scene state.
    /// </summary>
    void Awake()
    {
        if (IngamePlay.Instance == null)
        {
            return;
        }

        m_PetIconScrollView.m_MessageTargetObject = gameObject;

        m_InvenMercenary.SetActive(false);
        m_LabelInvenNopet.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start () {
        // Each result packet is bound to this object as an event panel and each request id is
        // paired with its result id; the handlers OnSetSeizerPetResult, OnBuySeizerHirePetResult,
        // OnSellSeizerHirePetResult, GiveUpSeizerRankTowerResult and OnPetUnEquipResult consume
        // them.
        if (cPacketManager.Instance != null)
        {
            cPacket.AddEventPanel((uint)ePacketID.PKT_SetSeizerPetResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_SetSeizerPet, (uint)ePacketID.PKT_SetSeizerPetResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_BuySeizerHirePetResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_BuySeizerHirePet, (uint)ePacketID.PKT_BuySeizerHirePetResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_SellSeizerHirePetResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_SellSeizerHirePet, (uint)ePacketID.PKT_SellSeizerHirePetResult);
            
            cPacket.AddEventPanel((uint)ePacketID.PKT_GiveUpSeizerRankTowerResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GiveUpSeizerRankTower, (uint)ePacketID.PKT_GiveUpSeizerRankTowerResult);

            AddPacketAction((uint)ePacketID.PKT_SetSeizerPet, (uint)ePacketID.PKT_SetSeizerPetResult);
            
            cPacket.AddEventPanel((uint)ePacketID.PKT_PetUnEquipResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_PetUnEquip, (uint)ePacketID.PKT_PetUnEquipResult);
        }
    }

    /// <summary>
    /// The live tower data for the selected id; it can be null, which Level, InitGauge and the
    /// confirm handlers check before use.
    /// </summary>
    SeizerTower SeizerTowerInfo
    {
        get
        {
            return SeizerInfo.GetSelectTowerInfo();
        }
    }

    /// <summary>
    /// Rebuilds the whole window on each activation: texts, mode, slot widgets, gauges, icons and
    /// button layout, in that order.
    /// </summary>
    void OnActivateWindow() 
    {
        // A pet selected in an earlier visit would otherwise still feed the preview bonus of the
        // gauges.
        PetManager.Instance.SelectPetInfo = null;
        // Stops a CheckCurrentDayProduction loop left from an earlier activation before InitGauge
        // may start a new one.
        StopAllCoroutines();

        m_NameLabel.text = string.Format("{0}", TowerInfoProperty.Name);
        // Builds "Name (LevelText Level)", for example "Tower (Lv 3)" when the table text is "Lv"
        // and Level is 3.
        m_TitleLabel.text = string.Format("{0} ({1} {2})", TowerInfoProperty.Name, Table<InGameMessageTable, GameMessage>.GetProperty("UI_LEVEL_STATIC").text, Level);

        // Must come before any Init method below, because their gauge calls divide by this row's
        // ProductExchange.
        m_oldpruductionProperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        ResetObject();
            
        // Requires MyGameState to be a SeizerTowerInfoState; the as-cast yields null otherwise and
        // reading state.TYPE would throw.
        SeizerTowerInfoState state = MyGameState as SeizerTowerInfoState;
        if (state.TYPE != SeizerTowerInfoState.TowerTYPE.UPGRADE)
        {

            // Rank-seize towers get the normal panel here, before the slots are rebuilt; the
            // switch below then initialises again for the resulting type.
            if(TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.RANK_SEIZE)
            {
                InitNormal();
            }
            else
            {
                // For other towers a tower selected in SeizerManager switches the window into pet
                // setting mode; without one the normal panel is used.
                if(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo != null)
                {
                    state.TYPE = SeizerTowerInfoState.TowerTYPE.PETSET;
                }
                else
                {
                    InitNormal();
                }
            }
                    
        }

        // Slot widgets are rebuilt after the type is settled, since the slot count depends on it.
        SetPetInfoSlot(state);

        // Only UPGRADE, PETSET and RANK have their own setup; any other type falls back to the
        // normal panel.
        switch (state.TYPE)
        {
        case SeizerTowerInfoState.TowerTYPE.UPGRADE:
            InitUpgrade();
            break;
        case SeizerTowerInfoState.TowerTYPE.PETSET:
            InitPetSet();
            break;
        case SeizerTowerInfoState.TowerTYPE.RANK:
            InitRank();
            break;
        default:
            InitNormal();
            break;
        }

        // SetUI needs the state type chosen above, because IsSetPetAbleByInven checks for PETSET.
        SetUI();
        // The give-up button appears only when SeizerManager has a CheckRankTower with a non-zero
        // defenceCount.
        if (SingletonMonoBehaviour<SeizerManager>.Instance.CheckRankTower != null && SingletonMonoBehaviour<SeizerManager>.Instance.CheckRankTower.defenceCount != 0)
        {
            m_BtnGiveupRankTower.SetActive(true);
        }
        else
        {
            m_BtnGiveupRankTower.SetActive(false);
        }

        m_HoldingIcon.spriteName = SeizerTowerIcon.GetResourceSpriteName2(TowerInfoProperty.ResourceType);
        m_DailyIcon.spriteName = SeizerTowerIcon.GetResourceSpriteName(TowerInfoProperty.ResourceType);
        
        m_Descript.text = GetResourceDescript();

        if (state.TYPE == SeizerTowerInfoState.TowerTYPE.UPGRADE)
        {
            if (TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.MY_BASE)
            {
                // The key uses the next level, so Level 3 reads "SEIZERTOWERINFO_UPGRADEHERO_4".
                m_Descript2.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWERINFO_UPGRADEHERO_" + (Level + 1)).text;
            }
            else
            {
                m_Descript2.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWERINFO_UPGRADEOTHER_" + (Level + 1)).text;

            }
        }
        else
        {
            m_Descript2.text = string.Empty;
        }

        // Non-base towers show their resource icon; the base hides it and moves the tower icon 30
        // local units up in its place.
        if (TowerInfoProperty.TowerType != SEIZER_TOWER_TYPE.MY_BASE)
        {
            m_ReSourceIconSprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(TowerInfoProperty.ResourceType);
        }
        else
        {
            m_ReSourceIconSprite.gameObject.SetActive(false);
            Vector3 pos = m_TowerIconSprite.transform.localPosition;
            pos.y += 30;
            m_TowerIconSprite.transform.localPosition = pos;
        }

        m_TowerIconSprite.spriteName = GetBackSpriteName(TowerInfoProperty);
        // NGUI resizes the sprite to the native size of the sprite just chosen.
        m_TowerIconSprite.MakePixelPerfect();

        // Shown for the instant upgrade button; OnClickUpgradeNow and SendUpgradeInstance compute
        // the cost again when clicked.
        int cost = SingletonMonoBehaviour<SeizerManager>.Instance.CalculationUpgradeInstance2();
        m_UpgradeNowPay.text = cost.ToString();

        // Layouts are recomputed after the sprites and labels above have changed size.
        m_TowerIconUIRepositionScript.Reposition();

        m_BtnUpgrade1UIRepositionScript.Reposition();

        m_BtnUpgrade2UIRepositionScript.Reposition();

    }

    /// <summary>
    /// Decides the slot count, clones that many widgets from the template and recentres their
    /// parent.
    /// </summary>
    private void SetPetInfoSlot(SeizerTowerInfoState state)
    {
        int maxcount = 0;
        // Rank mode always has 4 slots; upgrade mode draws the slot count of level 10 so locked
        // slots can be labelled; other modes use the current level's count.
        if (state.TYPE == SeizerTowerInfoState.TowerTYPE.RANK)
        {
            maxcount = 4;
        }
        else if (state.TYPE == SeizerTowerInfoState.TowerTYPE.UPGRADE)
        {
            SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, 10);
            maxcount = controlproperty.PetCount;
        }
        else
        {
            SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
            maxcount = controlproperty.PetCount;
        }

        // Entry 0 is the template; it is never destroyed and keeps its boss label, while clones
        // hide theirs.
        GameObject parentobj = m_normalObject.m_towerequipInfo[0].gameObject;
        Vector3 parentpos = parentobj.transform.localPosition;
        int xaddvalue = 0;
        int oldaddvalue = 0;

        // Removes old clones; oldaddvalue ends as 115 times the highest index that was filled, the
        // width the parent had been shifted for.
        for (int i = 1; i < m_normalObject.m_towerequipInfo.Length; ++i)
        {
            if (m_normalObject.m_towerequipInfo[i] != null)
            {
                NGUITools.Destroy(m_normalObject.m_towerequipInfo[i].gameObject);
                m_normalObject.m_towerequipInfo[i] = null;
                oldaddvalue = 115 * i;
            }
        }

        // Places clone i at 115 * i units right of the template, so 3 slots sit at offsets 0, 115
        // and 230.
        for (int i = 1; i < maxcount; ++i)
        {
            GameObject worldobj = NGUITools.AddChild(parentobj.transform.parent.gameObject, parentobj);
            xaddvalue = 115 * i;
            worldobj.transform.localPosition = new Vector3(parentpos.x + xaddvalue, parentpos.y, parentpos.z);
            TowerEquipPetInfo towerinfo = worldobj.GetComponent<TowerEquipPetInfo>();
            towerinfo.m_BossLabel.gameObject.SetActive(false);
            m_normalObject.m_towerequipInfo[i] = towerinfo;

        }
        // Recentres the row: moving from 4 slots (oldaddvalue 345) to 3 slots (xaddvalue 230) adds
        // 345 / 2 = 172 and subtracts 230 / 2 = 115, a net shift of +57.
        Vector3 parent = parentobj.transform.parent.localPosition;
        parent.x += oldaddvalue / 2;
        parent.x -= xaddvalue / 2;
        parentobj.transform.parent.localPosition = parent;
        
    }

    /// <summary>
    /// Chooses the tower artwork from type, level, defence status and tower state; D02 pads the
    /// level, so level 3 gives "Building_Castle_03".
    /// </summary>
    private string GetBackSpriteName(SeizerTowerInfoProperty infoProperty)
    {
        SeizerMainState seizermain = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
        
        // A tower on which IsSeizerPossible is false is drawn with the "Down" variant.
        bool isdefence = !seizermain.IsSeizerPossible(SeizerInfo.SelectTowerID);
        bool isbreak = false;
        // Reads the packet result directly; the ContainsKey guard leaves isbreak false when the
        // selected id has no tower entry.
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        if (info.TowerInfoList.ContainsKey(SeizerInfo.SelectTowerID))
        {
            SeizerTower towerinfo = info.TowerInfoList[SeizerInfo.SelectTowerID];
            isbreak = towerinfo.State == 30;
        }

        switch (infoProperty.TowerType)
        {
            case SEIZER_TOWER_TYPE.MY_BASE: return string.Format("Building_Castle_{0:D02}", Level);
            case SEIZER_TOWER_TYPE.MY_SEIZE:
                // A seize tower in state 30 always uses the broken sprite numbered 01, whatever
                // the level.
                if (isbreak)
                {
                    return string.Format("BD_Base_Broken_{0:D02}", 1);
                }
                else
                {
                    if (isdefence == false)
                        return string.Format("BD_Base_{0:D02}", Level);
                    else
                        return string.Format("BD_Base_Down_{0:D02}", Level);
                }
            case SEIZER_TOWER_TYPE.RANK_SEIZE:
                if (isdefence == false)
                    return string.Format("BD_Colosseum_{0:D02}", Level);
                else
                    return string.Format("BD_Colosseum_Down_{0:D02}", Level);
        }
        // Any other tower type falls back to the plain base sprite for its level.
        return string.Format("BD_Base_{0:D02}", Level);
    }

    /// <summary>
    /// Rebuilds the pet inventory list and toggles the empty-inventory label; result handlers call
    /// it again after each equip change.
    /// </summary>
    public void SetUI()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        // Keeps only pets that IsSeizerTowerPet reports as not placed, so a pet just equipped
        // drops out of the list.
        m_Inven = userinfo.PetInventory.FindAll(x => !info.IsSeizerTowerPet(x.PetUID));

        m_PetIconScrollView.PetInven = m_Inven;
        // The list is sorted and the scroll view initialised only while it is visible; a hidden
        // view keeps the new list until a later sort call.
        if (m_PetIconScrollView.gameObject.activeInHierarchy)
        {
            PetManager.Sort(PetManager.SORTTYPE.NONE, ref m_Inven, m_PetIconScrollView.Initialize);
        }

        if (IsSetPetAbleByInven() == false)
        {
            m_LabelInvenNopet.gameObject.SetActive(true);
        }
        else
        {
            m_LabelInvenNopet.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns false only when the tower exists, is the user's own, the window is in pet setting
    /// mode and no free pet is left.
    /// </summary>
    private bool IsSetPetAbleByInven()
    {
        SeizerTowerInfoState state = MyGameState as SeizerTowerInfoState;
        // m_Inven.Count is read only when the earlier conditions hold, and then SetUI must already
        // have built the list.
        if(SeizerTowerInfo != null && (
            SeizerTowerInfo.IsMyTower() ==true && 
            state.TYPE == SeizerTowerInfoState.TowerTYPE.PETSET && 
            m_Inven.Count == 0))
        {
            return false;     
        }

        return true;
    }
    
    private void ResetObject()
    {
        m_normalObject.m_object.SetActive(false);
        m_recoverObject.m_object.SetActive(false);
        m_upgradeObject.m_object.SetActive(false);
    }
    
    SeizerTowerInfoProperty m_towerinfoProperty;
    /// <summary>
    /// Looked up once from the tower id selected at first read and kept for the life of this
    /// object.
    /// </summary>
    private SeizerTowerInfoProperty TowerInfoProperty
    {
        get
        {
            if(m_towerinfoProperty == null)
            {
                m_towerinfoProperty = SeizerTowerInfoTable.GetTowerInfoProerty(SeizerInfo.SelectTowerID);
            }

            return m_towerinfoProperty; 
        }
    }

    /// <summary>
    /// Uses the live tower's level, or the table's DefaultLevel when the selected id has no tower
    /// info.
    /// </summary>
    private int Level
    {
        get
        {
            if (SeizerTowerInfo != null)
            {
                return SeizerTowerInfo.Level;
            }
            
            return TowerInfoProperty.DefaultLevel;
        }
    }

    /// <summary>
    /// Sets the star sprite and fills all three gauges for normal, rank and pet setting modes.
    /// </summary>
    private void InitGauge()
    {
        if (SingletonMonoBehaviour<SeizerManager>.Instance.IsVisibleStar(TowerInfoProperty.ID))
        {
            // Level 3 gives "Star_03"; an empty sprite name is used when the star is not visible.
            m_Star.spriteName = string.Format("Star_{0}", Level.ToString("00"));
        }
        else
        {
            m_Star.spriteName = string.Empty;
        }

        SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
        if (SeizerTowerInfo != null)
        {
            // Removing before adding keeps exactly one subscription when InitGauge runs more than
            // once; the callback is then fired once with the current progress.
            SeizerTowerInfo.CheckProgressProductionFunc -= this.ProgressProduction;
            SeizerTowerInfo.CheckProgressProductionFunc += this.ProgressProduction;
            SeizerTowerInfo.CheckProgressProductionFunc(SeizerTowerInfo.ProgressProduction);
        }

        m_PetGauge.SetValue(GetEquipPetCount(), controlproperty.PetCount);
        // With no tower, or in state 30 or 120, daily production shows 0 of 0 and no update loop
        // starts.
        if(SeizerTowerInfo == null || SeizerTowerInfo.State == 30 || SeizerTowerInfo.State == 120)
        {
            m_DailyGauge.SetValue(0,0);
            if(SeizerTowerInfo != null)
            {
                if(SeizerTowerInfo.State == 30 || SeizerTowerInfo.State == 120)
                {
                    m_DailyGauge.SetGaugeBgColor(SeizerTowerGaugeBar.BACKGROUND.RED);
                }
            }
            else
            {
                // With no tower the holding gauge is still set, to 0 against the pet-boosted cap.
                ProgressProduction(0);
            }
        }
        else
        {
            // Unity's StopCoroutine by name stops only loops started by name, which is how this
            // one is started, so at most one loop runs.
            StopCoroutine("CheckCurrentDayProduction");
            StartCoroutine("CheckCurrentDayProduction");
        }
    }

    void InitNormal()
    {
        m_normalObject.m_object.SetActive(true);
        m_PetSlotItem.SetActive(false);
        
        InitPet();
        InitGauge();

    }

    void InitRank()
    {
        m_normalObject.m_object.SetActive(true);
        m_PetSlotItem.SetActive(false);
        
        InitRankPet();
        InitGauge();

    }

    /// <summary>
    /// Pet setting mode: the slot item is shown only when SeizerManager allows pet setting.
    /// </summary>
    void InitPetSet()
    {
        if(!SingletonMonoBehaviour<SeizerManager>.Instance.CheckButtonTower_PetSetting())
        {
            m_PetSlotItem.SetActive(false);
        }
        else
        {
            m_PetSlotItem.SetActive(true);
        }

        m_normalObject.m_object.SetActive(true);
        InitPet();
        InitGauge();

        // Recomputed after InitPet, because the description depends on how many pets are now
        // equipped.
        m_Descript.text = GetResourceDescript();
    }
    
    #region UpdateGauge
    /// <summary>
    /// Redraws holding, pet and daily gauges at once, using the same branches as
    /// CheckCurrentDayProduction but keeping boosted points as floats until the final product; the
    /// third daily value is the extra a selected pet would add.
    /// </summary>
    private void UpdateGauge()
    {
        ProgressProduction(SeizerTowerInfo.ProgressProduction);
        SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
        m_PetGauge.SetValue(GetEquipPetCount(), controlproperty.PetCount);
        // Seconds since StartTime, multiplied by 1000 into milliseconds, the unit in which
        // ProductFastDateEnd is compared and subtracted.
        float serverTime = Time.realtimeSinceStartup - SeizerTowerInfo.StartTime;
        float progressTime = serverTime * 1000;
        
        // A boost is active while its end lies beyond the elapsed time; fastTime is what remains
        // of it.
        if(SeizerTowerInfo.ProductFastDateEnd > progressTime)
        {
            TimeSpan fastTime = TimeSpan.FromMilliseconds(SeizerTowerInfo.ProductFastDateEnd - progressTime);
            // Product_FastSpeed is a percentage, so 50 gives a rate of 1.5 applied to both the
            // live and the table production points.
            float fastProductRate = 1 +  (NonePropertyTable<SeizerSettingTable>.Instacne.Product_FastSpeed / 100f);
            float fastProductPoint = SeizerTowerInfo.ProductionPoint * fastProductRate;
            float defaultFastProduction = m_oldpruductionProperty.ProductPoint * fastProductRate;
            // Remaining boost longer than a day: the whole displayed period runs at the boosted
            // rate.
            if (fastTime.Ticks > TimeSpan.TicksPerDay)
            {
                if ((fastProductPoint * 60 * 24) < m_oldpruductionProperty.ProductExchange)
                {
                    //하루 생산량이 교환수보다 작음 ex)3 < 4
                    int value = (int)(fastProductPoint * 60 * 24);
                    int  equipvalue = (int)(defaultFastProduction * 60 * 24);
                    m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                        0,
                        GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                }
                else
                {
                    // Per-hour display: with 2.5 points a minute the value is 150, and with an
                    // exchange of 100 the gauge gets 150 / 100 = 1.
                    int value = (int)(fastProductPoint * 60);
                    int equipvalue = (int)(defaultFastProduction * 60);
                    m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                        0f,
                        (float)(GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange));
                }

            }
            else if (fastTime.Ticks > TimeSpan.TicksPerHour)
            {
                // Remaining boost between one hour and one day: if a boosted hour exceeds the
                // exchange the hourly value is shown, otherwise boosted and normal time are added
                // up.
                if ((fastProductPoint * 60) > m_oldpruductionProperty.ProductExchange)
                {
                    int value = (int)(fastProductPoint * 60);
                    int equipvalue = (int)(defaultFastProduction * 60);
                    m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                        0,
                        GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                }
                else
                {
                    // Uses the Minutes and Hours components, not totals: 2 h 30 min at 3 points
                    // gives 30 * 3 + 2 * 3 * 60 = 450.
                    int fastproduct = (int)(fastTime.Minutes * fastProductPoint) + (int)(fastTime.Hours * fastProductPoint *60);
                    // The part outside the boost is counted at the unboosted ProductionPoint over
                    // the Hours and Minutes of normaltime.
                    TimeSpan normaltime = TimeSpan.FromMilliseconds(TimeSpan.TicksPerDay - SeizerTowerInfo.ProductFastDateEnd);
                    int normalproduct = normaltime.Minutes * SeizerTowerInfo.ProductionPoint + normaltime.Hours * SeizerTowerInfo.ProductionPoint * 60;
                    int value = fastproduct + normalproduct;
                    int defaultfastproduct = (int)(fastTime.Minutes * defaultFastProduction) + (int)(fastTime.Hours * defaultFastProduction *60);
                    int defaultnormalproduct = normaltime.Minutes * m_oldpruductionProperty.ProductPoint + normaltime.Hours * m_oldpruductionProperty.ProductPoint * 60;
                    int equipvalue = defaultfastproduct + defaultnormalproduct;
                    m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                        0,
                        GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                }

            }
            else
            {
                // Remaining boost under one hour: only boosted minutes count at first, plus normal
                // minutes.
                int fastproduct = (int)(fastTime.Minutes * fastProductPoint) ;
                TimeSpan normaltime = TimeSpan.FromMilliseconds(TimeSpan.TicksPerHour - SeizerTowerInfo.ProductFastDateEnd);
                int normalproduct = normaltime.Minutes * SeizerTowerInfo.ProductionPoint ;
                int defaultfastproduct = (int)(fastTime.Minutes * defaultFastProduction) ;

                int defaultnormalproduct = normaltime.Minutes * m_oldpruductionProperty.ProductPoint ;
                int equipvalue = defaultfastproduct + defaultnormalproduct;
                // If that sum already exceeds one exchange unit it is shown; otherwise the normal
                // hours are added before dividing.
                if(fastproduct+normalproduct > m_oldpruductionProperty.ProductExchange)
                {
                    int value = (fastproduct+normalproduct) / m_oldpruductionProperty.ProductExchange;
                    m_DailyGauge.SetValue(value,
                        0,
                        GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                }
                else
                {
                    normalproduct += normaltime.Hours * SeizerTowerInfo.ProductionPoint * 60;
                    int value = (fastproduct+normalproduct) / m_oldpruductionProperty.ProductExchange;


                    defaultnormalproduct += normaltime.Hours * m_oldpruductionProperty.ProductPoint *60;
                    m_DailyGauge.SetValue(value,
                        0,
                        GetIncreaseAddValueBySelectPetInfo(defaultfastproduct+defaultnormalproduct) / m_oldpruductionProperty.ProductExchange);
                }
            }

            
        }

        else if ((SeizerTowerInfo.ProductionPoint * 60) < m_oldpruductionProperty.ProductExchange)
        {
            float value = (float)(SeizerTowerInfo.ProductionPoint * 60 * 24);
            float equipvalue = (float)(m_oldpruductionProperty.ProductPoint * 60 * 24);
            m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                0f,
                (float)GetIncreaseAddValueBySelectPetInfo((int)equipvalue) / (float)m_oldpruductionProperty.ProductExchange);
        }
        else
        {
            // Otherwise the hourly amount uses integer division: 5 points a minute with an
            // exchange of 100 gives 300 / 100 = 3.
            int value = SeizerTowerInfo.ProductionPoint * 60;
            float equipvalue = m_oldpruductionProperty.ProductPoint * 60;
            m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                0,
                GetIncreaseAddValueBySelectPetInfo((int)equipvalue) / m_oldpruductionProperty.ProductExchange);
        }
    }
    /// <summary>
    /// Draws the holding gauge and is also the CheckProgressProductionFunc callback; value is
    /// clamped to the pet-boosted cap plus the selected pet's extra.
    /// </summary>
    private void ProgressProduction(int value)
    {
        int nValue = value;
        int nMax = m_oldpruductionProperty.ProductMax;

        int nCurIncMax = GetIncreaseAddMaxByEquipPet(nMax);
        // Returned already divided by ProductExchange and passed to the gauge as its fourth value
        // unchanged.
        int nSelIncMax = GetIncreaseAddMaxBySelectPetInfo(m_oldpruductionProperty.ProductMax, m_oldpruductionProperty.ProductExchange);

        if (value > (nCurIncMax + nSelIncMax))
        {
            nValue = (nCurIncMax + nSelIncMax);
        }
        
        // With ProductMax 1000, one equipped pet worth 10 percent, an exchange of 100 and value
        // 1500 with no selected pet, the cap is 1100, the value clamps to 1100 and the gauge shows
        // 11 of 11.
        m_HoldingGauge.SetValue(nValue / m_oldpruductionProperty.ProductExchange, nCurIncMax / m_oldpruductionProperty.ProductExchange, 0, nSelIncMax);
    }

    /// <summary>
    /// Repeats the daily gauge calculation every 60 seconds while a boost is active, then writes
    /// the unboosted hourly value once and ends.
    /// </summary>
    private IEnumerator CheckCurrentDayProduction()
    {
        while (true)
        {
            float progresstime = Time.realtimeSinceStartup;
            if(SeizerTowerInfo.IsAbleProduct() == true)
            {
                // When IsAbleProduct is false, elapsed time is the raw realtimeSinceStartup in
                // milliseconds instead of time since StartTime.
                progresstime = (progresstime - SeizerTowerInfo.StartTime) * 1000;
            }
            else
            {
                progresstime = progresstime * 1000;
            }
            
            
            if (SeizerTowerInfo.ProductFastDateEnd > progresstime)
            {
                TimeSpan fastTime = TimeSpan.FromMilliseconds(SeizerTowerInfo.ProductFastDateEnd - progresstime);
                float fastProductRate = 1 +  (NonePropertyTable<SeizerSettingTable>.Instacne.Product_FastSpeed / 100f);
                // Points are truncated to int before use, so 3 points at a 1.5 rate become 4
                // rather than 4.5; results can differ from UpdateGauge by that fraction.
                int fastProductPoint = (int)(SeizerTowerInfo.ProductionPoint * fastProductRate);
                int defaultFastProduction = (int)(m_oldpruductionProperty.ProductPoint * fastProductRate);
                if (fastTime.Ticks > TimeSpan.TicksPerDay)
                {
                    if ((fastProductPoint * 60 * 24) < m_oldpruductionProperty.ProductExchange)
                    {
                        int value = fastProductPoint * 60 * 24;
                        int  equipvalue = defaultFastProduction * 60 * 24;
                        m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                            0,
                            GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                    }
                    else
                    {
                        int value = fastProductPoint * 60;
                        int equipvalue = defaultFastProduction * 60;
                        m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                            0,
                            GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                    }

                }
                else if (fastTime.Ticks > TimeSpan.TicksPerHour)
                {
                    if ((fastProductPoint * 60) > m_oldpruductionProperty.ProductExchange)
                    {
                        int value = fastProductPoint * 60;
                        int equipvalue = defaultFastProduction * 60;
                        m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                            0,
                            GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                    }
                    else
                    {
                        int fastproduct = (fastTime.Minutes * fastProductPoint) + (fastTime.Hours * fastProductPoint *60);
                        TimeSpan normaltime = TimeSpan.FromMilliseconds(TimeSpan.TicksPerDay - SeizerTowerInfo.ProductFastDateEnd);
                        int normalproduct = normaltime.Minutes * SeizerTowerInfo.ProductionPoint + normaltime.Hours * SeizerTowerInfo.ProductionPoint * 60;
                        int value = fastproduct + normalproduct;
                        int defaultfastproduct = (fastTime.Minutes * defaultFastProduction) + (fastTime.Hours * defaultFastProduction *60);
                        int defaultnormalproduct = normaltime.Minutes * m_oldpruductionProperty.ProductPoint + normaltime.Hours * m_oldpruductionProperty.ProductPoint * 60;
                        int equipvalue = defaultfastproduct + defaultnormalproduct;
                        m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                            0,
                            GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);
                    }
                }
                else
                {
                    int fastproduct = (fastTime.Minutes * fastProductPoint) ;
                    TimeSpan normaltime = TimeSpan.FromMilliseconds(TimeSpan.TicksPerHour - SeizerTowerInfo.ProductFastDateEnd);
                    int normalproduct = normaltime.Minutes * SeizerTowerInfo.ProductionPoint ;
                    int defaultfastproduct = (fastTime.Minutes * defaultFastProduction) ;
                    int defaultnormalproduct = normaltime.Minutes * m_oldpruductionProperty.ProductPoint ;
                    int equipvalue = defaultfastproduct + defaultnormalproduct;
                    if (fastproduct + normalproduct > m_oldpruductionProperty.ProductExchange)
                    {
                        int value = (fastproduct + normalproduct) / m_oldpruductionProperty.ProductExchange;
                        m_DailyGauge.SetValue(value,
                            0,
                            GetIncreaseAddValueBySelectPetInfo(equipvalue));
                    }
                    else
                    {
                        normalproduct += normaltime.Hours * SeizerTowerInfo.ProductionPoint * 60;
                        int value = (fastproduct + normalproduct) / m_oldpruductionProperty.ProductExchange;


                        defaultnormalproduct += normaltime.Hours * m_oldpruductionProperty.ProductPoint *60;
                        m_DailyGauge.SetValue(value,
                            0,
                            GetIncreaseAddValueBySelectPetInfo(defaultfastproduct+defaultnormalproduct) / m_oldpruductionProperty.ProductExchange);
                    }
                }
            }
            else
            {
                // Boost over or absent: the hourly value is written and the loop stops; InitGauge
                // starts a new one on the next activation.
                int value = SeizerTowerInfo.ProductionPoint * 60;
                int equipvalue = m_oldpruductionProperty.ProductPoint * 60;
                m_DailyGauge.SetValue(value / m_oldpruductionProperty.ProductExchange,
                    0,
                    GetIncreaseAddValueBySelectPetInfo(equipvalue) / m_oldpruductionProperty.ProductExchange);

                yield break;
            }
            // Unity's WaitForSeconds counts scaled game time.
            yield return new WaitForSeconds(60f);
        }
    }
    #endregion


    /// <summary>
    /// Rebuilds m_EquipPet from the slot widgets, each set up against the current level's slot
    /// count.
    /// </summary>
    void InitPet()
    {
        ClearEquipPet();

        SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
        int petcount = controlproperty.PetCount;

        int i = 0;
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        // i advances only for non-null widgets; SetPetInfoSlot fills entries from 0 without gaps,
        // so i stays equal to the array index.
        foreach (TowerEquipPetInfo towerequipinfo in m_normalObject.m_towerequipInfo)
        {
            TowerEquipPetInfo info = towerequipinfo;
            if (info == null)
                    continue;

            info.Init(i, petcount);
            // A widget that is not selectable is occupied, and its pet is looked up by PetUID in
            // the inventory; the entry stays null when no inventory pet matches.
            if(info.IsSelectAble() == false)
            {
                PetInfo petinfo = userinfo.PetInventory.Find(x => x.PetUID == info.PetUID);
                m_EquipPet[i] = petinfo;
            }
            ++i;
        }

    }

    /// <summary>
    /// Rank mode: always 4 slots, filled from the leader character's party pet list, while
    /// m_EquipPet stays empty.
    /// </summary>
    void InitRankPet()
    {
        ClearEquipPet();

        SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
        int petcount = 4;

        int i = 0;
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        PKT_GetSeizerInfoResult seizerinfo = cPacketManager.Instance.GetSeizerInfoResult();
        var list = seizerinfo.SeizerPartyPetList[userinfo.LeaderCharacterUID];
        foreach (TowerEquipPetInfo towerequipinfo in m_normalObject.m_towerequipInfo)
        {
            TowerEquipPetInfo info = towerequipinfo;
            if (info == null)
                continue;

            info.Init(i, petcount);
            // list[i] is read for every widget, so the party list must have at least as many
            // entries as there are widgets.
            info.SetPetinfo(list[i].PetIndex);
            ++i;
        }

    }

    /// <summary>
    /// Upgrade preview: current values plus the increase the next level brings, for holding cap,
    /// daily production and pet slots.
    /// </summary>
    void InitUpgrade()
    {
        m_normalObject.m_object.SetActive(true);
        m_PetSlotItem.SetActive(false);
        
        InitPet();

        m_LabelHolding.text = Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_UPDATE_HOLDING_MAX").text;

        // Title reads like "Lv 4 Upgrade" for Level 3, with the level and word texts taken from
        // the message table.
        m_TitleLabel.text = string.Format("{0} {1} {2}", Table<InGameMessageTable, GameMessage>.GetProperty("UI_LEVEL_STATIC").text, Level + 1, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MENU_Upgrade").text);

        m_upgradeObject.m_object.SetActive(true);
        SeizerProductionProperty productproperty = SeizerProductionTable.GetSeizerProductionProperty(TowerInfoProperty.ResourceType, TowerInfoProperty.TowerType, Level);
        SeizerProductionProperty nextproductproperty = SeizerProductionTable.GetSeizerProductionProperty(TowerInfoProperty.ResourceType, TowerInfoProperty.TowerType, Level + 1);
        m_upgradeObject.m_activeLabel.text = GameUtil.GetTimeStr(nextproductproperty.UpgradeTime);

        // With ProductMax 1000 now and 1500 next, no pets and an exchange of 100, the gauge shows
        // 10 with an increase of 5.
        int currenthold = GetIncreaseAddMaxByEquipPet(productproperty.ProductMax);
        int nextholding = GetIncreaseAddMaxByEquipPet(nextproductproperty.ProductMax);
        m_HoldingGauge.SetValue(currenthold / nextproductproperty.ProductExchange,
                                0,
                                (nextholding - currenthold) / nextproductproperty.ProductExchange);

        int currentDaily = productproperty.ProductPoint * 60;
        // An hour below one exchange unit switches both values to day totals and relabels the
        // gauge as daily.
        if (currentDaily < productproperty.ProductExchange)
        {
            int currentdailyholding = productproperty.ProductPoint * 60 * 24;
            int nextdailyholding = nextproductproperty.ProductPoint * 60 * 24;
            int currentEquip = GetIncreaseAddValueByEquipPet(currentdailyholding);
            int nextEquip = GetIncreaseAddValueByEquipPet(nextdailyholding);
            m_DailyGauge.SetValue(currentEquip / nextproductproperty.ProductExchange, 0, (nextEquip - currentEquip) / nextproductproperty.ProductExchange);
            m_LabelHoldingText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_DAY").text;
        }
        else
        {
            int currentdailyholding = productproperty.ProductPoint * 60;
            int nextdailyholding = nextproductproperty.ProductPoint * 60;
            int currentEquip = GetIncreaseAddValueByEquipPet(currentdailyholding);
            int nextEquip = GetIncreaseAddValueByEquipPet(nextdailyholding);
            m_DailyGauge.SetValue(currentEquip / nextproductproperty.ProductExchange, 0, (nextEquip - currentEquip) / nextproductproperty.ProductExchange);
        }

        SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
        SeizerTowerControlProperty nextcontrolproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level+1);
        SeizerTowerControlProperty maxcontrolproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, TowerInfoProperty.MaxLevel);
        // Current slot count plus the slots the next level adds, for example 2 plus 1.
        m_PetGauge.SetValue(controlproperty.PetCount, 0, (nextcontrolproperty.PetCount-controlproperty.PetCount));

        // Marks the slots the next level unlocks, for example index 2 when PetCount goes from 2 to
        // 3, without passing the widget array's end.
        for (int i = controlproperty.PetCount; i < nextcontrolproperty.PetCount && i < m_normalObject.m_towerequipInfo.Length; ++i)
        {
            m_normalObject.m_towerequipInfo[i].SetTweenAlpha();
        }

        if(SingletonMonoBehaviour<SeizerManager>.Instance.IsVisibleStar(TowerInfoProperty.ID))
        {
            m_Star.spriteName = string.Format("Star_{0}", (Level+1).ToString("00"));
        }
        else
        {
            m_Star.spriteName = string.Empty;
        }

        int max = nextcontrolproperty.PetCount;
        // Slots beyond the next level up to the maximum level get the level that unlocks them; a
        // count no level reaches returns 0 and shows no text.
        for (int i = max; i < maxcontrolproperty.PetCount; ++i)
        {
            int level = GetUnlockLevelByPetCount(i+1);
            if (level != 0)
            {
                m_normalObject.m_towerequipInfo[i].SetLcokText(level);
            }
        }

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        // The cost text is coloured by comparing UpgradeMithril with the mithril the user holds.
        m_upgradeObject.m_costLabel.text = GameUtil.GetColorLabel(nextproductproperty.UpgradeMithril, (int)userinfo.UserInfo2Seizer.MithRil, false);
    }

    /// <summary>
    /// Scans levels 1 to 9 in order and returns the first level whose PetCount equals count, or 0
    /// when none does.
    /// </summary>
    public int GetUnlockLevelByPetCount(int count)
    {
        int level = 0;
        for (int i = 1; i < 10; ++i)
        {
            SeizerTowerControlProperty info = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, i);
            if (info.PetCount == count)
            {
                level = info.Level;
                break;
            }
        }
        return level;
    }

    /// <summary>
    /// Setting the delegate to null drops every subscriber, not only this window's
    /// ProgressProduction.
    /// </summary>
    void OnDeactivateWindow()
    {
        if (SeizerTowerInfo != null)
        {
            SeizerTowerInfo.CheckProgressProductionFunc = null;
        }
    }
    #endregion

    #region ButtonClick
    /// <summary>
    /// Runs the upgrade checks in order: medal level cap, mithril, active boost warning, then the
    /// guild confirmation.
    /// </summary>
    void OnClickUpgrade()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        SeizerMedalProperty prop = SeizerMedalTable.MedalList[userinfo.UserInfo2Seizer.MarkGrade];
        // The medal's LimitUpgrade caps tower levels; with a limit of 5 a tower at Level 5 is
        // blocked and the popup offers a jump to the medal screen.
        if (prop.LimitUpgrade <= Level)
        {
            int seizerMarkGrade = userinfo.UserInfo2Seizer.MarkGrade;
            if (SeizerMedalTable.MedalList.ContainsKey(seizerMarkGrade) == false)
            {
                return;
            }

            int tropy = SeizerMedalTable.MedalList[seizerMarkGrade].UpGradeTrophy;
            string medalName = SeizerMedalTable.MedalList[seizerMarkGrade].Mark;
            string str = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MEDAL_UPGRADE_LIMIT").text, medalName, tropy);
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, str, OnClickgotoMedalConfirm);
            return;
        }

        SeizerProductionProperty upinfo = SeizerProductionTable.GetSeizerProductionProperty(TowerInfoProperty.ResourceType, TowerInfoProperty.TowerType, Level + 1);
        // A missing next-level row skips the mithril check.
        if (upinfo != null && userinfo.UserInfo2Seizer.MithRil < upinfo.UpgradeMithril)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK
                                        , Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_UPDATE_MITHRIL_ERROR").text);
            return;
        }

        // While a boost is active the OK-NO popup calls CheckGuildUpgrade on OK, so the guild step
        // still follows.
        if(CheckProductionFast())
            return;

        CheckGuildUpgrade();
        return;
    }
    /// <summary>
    /// Both branches end in OnClickUpgradeConfirm; only the message differs with guild membership.
    /// </summary>
    private void CheckGuildUpgrade()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        if(userinfo.UserInfoGuild.GuildUID == 0)
        {
            string str = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWER_UPGRADE_POPUPMSG3").text; 
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, str, OnClickUpgradeConfirm);
        }
        else
        {
            SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
            // UpgradeSupport is divided by 60 with integer division, so 600 is shown as 10.
            string str = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWER_UPGRADE_POPUPMSG2").text, controlproperty.UpgradeSupport / 60);

            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, str, OnClickUpgradeConfirm);
        }
    }
    private bool CheckProductionFast()
    {
        // True when a boost end is set and still later than ProgressTimeMiliSec.
        if(SeizerTowerInfo.ProductFastDateEnd != 0 && SeizerTowerInfo.ProductFastDateEnd > SeizerTowerInfo.ProgressTimeMiliSec())
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWER_UPGRADE_POPUPMSG4").text, CheckGuildUpgrade);
            return true;
        }
        return false;
    }

    void OnClickgotoMedalConfirm()
    {
        IngamePlay.Instance.GotoMedal();
    }

    /// <summary>
    /// Starts a normal upgrade with false, where SendUpgradeInstance passes true after its gem
    /// check, and flags the tower so IsUpgradeSaveProduct is set before returning.
    /// </summary>
    void OnClickUpgradeConfirm()
    {
        if (m_isLack)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_UPDATE_MITHRIL_ERROR").text, OnReturnBack, OnReturnBack);
        }
        else
        {
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_DEV_SELECT);
            cLinkManager.Instance.StartUpgradeSeizer(false);
            if (SeizerTowerInfo != null)
            {
                SeizerTowerInfo.IsUpgradeSaveProduct = true;
            }
            OnReturnBack();
        }
    }

    /// <summary>
    /// Instant upgrade: the same medal level cap as OnClickUpgrade applies first.
    /// </summary>
    void OnClickUpgradeNow()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        SeizerMedalProperty prop = SeizerMedalTable.MedalList[userinfo.UserInfo2Seizer.MarkGrade];
        if (prop.LimitUpgrade <= Level)
        {
            int seizerMarkGrade = userinfo.UserInfo2Seizer.MarkGrade;
            if (SeizerMedalTable.MedalList.ContainsKey(seizerMarkGrade) == false)
            {
                return;
            }

            int tropy = SeizerMedalTable.MedalList[seizerMarkGrade].UpGradeTrophy;
            string medalName = SeizerMedalTable.MedalList[seizerMarkGrade].Mark;
            string str = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MEDAL_UPGRADE_LIMIT").text, medalName, tropy);
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, str, OnClickgotoMedalConfirm);
            return;
        }


        int cost = SingletonMonoBehaviour<SeizerManager>.Instance.CalculationUpgradeInstance2();
        // A negative cost from CalculationUpgradeInstance2 aborts without a popup.
        if (cost < 0)
            return;
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_UpgradeInstance_ASK").text, GameUtil.GetColorLabel(cost, (int)cPacketManager.Instance.GetUserInfoResult().Gem)) , SendUpgradeInstance);
    }
    
    /// <summary>
    /// Recomputes the cost at confirmation and opens the gem shop instead when it exceeds the gems
    /// currently held.
    /// </summary>
    void SendUpgradeInstance()
    {
        int cost = SingletonMonoBehaviour<SeizerManager>.Instance.CalculationUpgradeInstance2();
        if (cost > cPacketManager.Instance.GetUserInfoResult().Gem)
        {
            IngamePlay.Instance.PopupGemShop(null);
            return;
        }
        SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_DEV_COMPLETE);
        cLinkManager.Instance.StartUpgradeSeizer(true);
        if (SeizerTowerInfo != null)
        {
            SeizerTowerInfo.IsUpgradeSaveProduct = true;

        }
        OnReturnBack();
    }

    void OnClickRecover()
    {
        if (m_isLack)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("SIEZERTOWER_UPDATE_GOLD_ERROR").text, OnReturnBack, OnReturnBack);
        }
        else
        {
            cLinkManager.Instance.HealSeizerTowerPet();
            OnReturnBack();
        }
    }

    /// <summary>
    /// The server reply is handled in GiveUpSeizerRankTowerResult.
    /// </summary>
    void OnClickGiveupRankTower()
    {
        if (SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo != null)
        {
            cLinkManager.Instance.GiveUpSeizerRankTower(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.TowerID);
        }
    }
    
    /// <summary>
    /// Returns the production a selected pet would add, 0 when none is selected. A slot pick uses
    /// factor 1, an inventory pick adds its star bonus percent, and nValue times the slot-0 factor
    /// is subtracted.
    /// </summary>
    private int GetIncreaseAddValueBySelectPetInfo(int nValue)
    {
        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        decimal addvalue = 1.0m;

        if(PetManager.Instance.SelectPetInfo == null)
        {
            return 0;
        }

        PetProperty prop = Table<PetTable, PetProperty>.GetProperty(PetManager.Instance.SelectPetInfo.PetIndex);
        if(mPetSlotState == SeizerTowerInfoSequence.PETSLOT_STATE.SLOTSELECT)
        {
            addvalue = 1.0m;
        }
        else
        {
            addvalue += Decimal.Multiply(productproperty.ProductPointPetList[prop.Star], 0.01m);
        }

        // With nValue 600 and a star bonus of 20, value is 720; with the slot-0 factor at 1 the
        // result is 720 - 600 = 120, and in SLOTSELECT it is 600 - 600 = 0.
        int value = (int)((decimal)nValue * addvalue);

        int petvalue = (int)((decimal)nValue * GetAddValueEquipBoss());

        value = value - petvalue;
        return value;
    }

    /// <summary>
    /// Returns 1 when slot 0 is empty or not all slots of the level are filled; otherwise 1 plus
    /// slot 0's star bonus, so 10 percent gives 1.10.
    /// </summary>
    private decimal GetAddValueEquipBoss()
    {
        if(m_EquipPet[0] == null)
        {
            return 1;
        }

        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        SeizerTowerControlProperty controlproperty = SeizerTowerControlTable.GetTowerControlProperty((int)productproperty.TowerType, Level);
        int equippet = GetEquipPetCount();
        if(equippet != controlproperty.PetCount)
        {
            return 1;
        }

        decimal addvalue = 1.0m; 

        PetProperty prop = Table<PetTable, PetProperty>.GetProperty(m_EquipPet[0].PetIndex);
        addvalue += Decimal.Multiply(productproperty.ProductPointPetList[prop.Star], 0.01m);

        return addvalue;

    }

    /// <summary>
    /// Like GetIncreaseAddValueBySelectPetInfo but with ProductMaxPetList, and each term is divided
    /// by exchange before subtracting.
    /// </summary>
    private int GetIncreaseAddMaxBySelectPetInfo(int nValue, int exchange)
    {
        if(PetManager.Instance.SelectPetInfo == null)
        {
            return 0;
        }

        PetProperty prop = Table<PetTable, PetProperty>.GetProperty(PetManager.Instance.SelectPetInfo.PetIndex);
        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        decimal addvalue = 1.0m; 
        if(mPetSlotState == SeizerTowerInfoSequence.PETSLOT_STATE.SLOTSELECT)
        {
            addvalue = 1.0m;
        }
        else
        {
            addvalue += Decimal.Multiply(productproperty.ProductMaxPetList[prop.Star], 0.01m);
        }

        // With nValue 1000, a bonus of 20 and an exchange of 100: 1200 / 100 = 12, minus 1000 /
        // 100 = 10 with an empty slot 0, gives 2.
        int value = (int)((decimal)(nValue) * addvalue)/ exchange;

        int petvalue = (int)((decimal)nValue * GetAddMaxValueEquipBoss()) / exchange;

        value = value - petvalue;
        return value;
    }

    /// <summary>
    /// Unlike GetAddValueEquipBoss, this applies slot 0's bonus even when other slots are empty.
    /// </summary>
    private decimal GetAddMaxValueEquipBoss()
    {
        if(m_EquipPet[0] == null)
        {
            return 1;
        }

        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        PetProperty prop = Table<PetTable, PetProperty>.GetProperty(m_EquipPet[0].PetIndex);
        decimal addvalue = 1.0m + Decimal.Multiply(productproperty.ProductMaxPetList[prop.Star], 0.01m);

        return addvalue;

    }

    /// <summary>
    /// Adds each equipped pet's star bonus percent to one factor: pets worth 10 and 15 give 1.25,
    /// so 1440 becomes 1800.
    /// </summary>
    private int GetIncreaseAddValueByEquipPet(int nValue)
    {
        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        decimal addvalue = 1.0m; 
        foreach (PetInfo info in m_EquipPet)
        {
            if (info == null)
                continue;

            PetProperty prop = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);
            addvalue += Decimal.Multiply(productproperty.ProductPointPetList[prop.Star], 0.01m);
        }

        return (int)((decimal)nValue * addvalue);
    }

    /// <summary>
    /// Same as GetIncreaseAddValueByEquipPet but with ProductMaxPetList.
    /// </summary>
    private int GetIncreaseAddMaxByEquipPet(int nValue)
    {
        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        decimal addvalue = 1.0m; 
        foreach (PetInfo info in m_EquipPet)
        {
            if (info == null)
                continue;

            PetProperty prop = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);
            addvalue += Decimal.Multiply(productproperty.ProductMaxPetList[prop.Star], 0.01m);
        }

        return (int)((decimal)nValue * addvalue);
    }
        

    /// <summary>
    /// Returns only the bonus part (factor starts at 0) and skips pets whose PetList time is at or
    /// below Product_DisableLimitTime; two active pets worth 10 and 15 turn 1000 into 250.
    /// </summary>
    private int GetIncreaseAddValueByEquipPetState(int nValue)
    {
        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        decimal addvalue = 0; 
        for (int i = 0; i < m_EquipPet.Length; ++i)
        {
            PetInfo info = m_EquipPet[i];
            if (info == null)
                continue;

            PetProperty prop = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);
            // PetList is indexed by the same slot index as m_EquipPet and read from
            // SeizerManager's selected tower.
            long state = (long)SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.PetList[i];
            if (state <= NonePropertyTable<SeizerSettingTable>.Instacne.Product_DisableLimitTime)
            {
                continue;
            }
            addvalue += productproperty.ProductPointPetList[prop.Star];
        }
        addvalue = Decimal.Multiply(addvalue, 0.01m);
        addvalue = Decimal.Multiply(addvalue, nValue);

        return (int)addvalue;
    }

    /// <summary>
    /// Same as GetIncreaseAddValueByEquipPetState but with ProductMaxPetList.
    /// </summary>
    private int GetIncreaseAddMaxByEquipPetState(int nValue)
    {
        SeizerProductionProperty productproperty = SingletonMonoBehaviour<SeizerManager>.Instance.GetProductionProperty(SeizerInfo.SelectTowerID, Level);
        decimal addvalue = 0m; 
        for (int i = 0; i < m_EquipPet.Length; ++i)
        {
            PetInfo info = m_EquipPet[i];
            if (info == null)
                continue;

            PetProperty prop = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);
            long state = (long)SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.PetList[i];
            if (state <= NonePropertyTable<SeizerSettingTable>.Instacne.Product_DisableLimitTime)
            {
                continue;
            }
            addvalue += productproperty.ProductMaxPetList[prop.Star];
        }
        addvalue = Decimal.Multiply(addvalue, 0.01m);
        addvalue = Decimal.Multiply(addvalue, nValue);

        return (int)addvalue;
    }

    /// <summary>
    /// A null pet makes OnBtnPetSelect return in NONE and cancel or resolve a pending choice in the
    /// other states.
    /// </summary>
    private void OnBtnPetNullSelect()
    {
        OnBtnPetSelect(null);
    }

    /// <summary>
    /// Highlights or clears the selected pet's icon in the scroll view; it returns at once without
    /// a selected pet, so callers must run it before clearing SelectPetInfo.
    /// </summary>
    private void SetPetSelect(bool bPetSelect)
    {
        if (PetManager.Instance.SelectPetInfo == null)
            return;

        long petUID = PetManager.Instance.SelectPetInfo.PetUID;

        CustomInfiniteScrollView invenList = m_PetIconScrollView.GetComponent<CustomInfiniteScrollView>();
        if (invenList == null)
        {
            return;
        }

        foreach(Transform tr in invenList.m_UIReposition.transform)
        {
            PetIconItemBaseManagement ItemPet = tr.GetComponent<PetIconItemBaseManagement>();
            if (ItemPet != null)
            {
                if (ItemPet.Info != null)
                {
                    // Passing 0 clears the highlight; only items that carry Info are updated.
                    ItemPet.SelectPet(bPetSelect ? petUID : 0);
                }
            }
        }
    }

    /// <summary>
    /// Resets the slot selection UI first, then unequips the chosen slot's pet if it has one with a
    /// table row; mSelectSlotIndex must already hold a valid slot.
    /// </summary>
    private void OnBtnPetUnEquip()
    {
        this.m_DownArrow.gameObject.SetActive(false);
        this.m_PetSlotSprite.gameObject.SetActive(false);
        this.mPetSlotState = PETSLOT_STATE.NONE;
        if (GetEquipPetCount() == 0)
        {
            return;
        }

        if (m_EquipPet[mSelectSlotIndex] == null)
        {
            return;
        }

        PetProperty prop = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[mSelectSlotIndex].PetIndex);
        if (prop == null)
        {
            return;
        }

        SeizerTowerUnEquipPetSendPopup(mSelectSlotIndex);

        PetManager.Instance.SelectPetInfo = null;
    }

    /// <summary>
    /// Handles a click on an inventory pet according to mPetSlotState.
    /// </summary>
    private void OnBtnPetSelect(PetInfo info)
    {
        if (this.mPetSlotState == PETSLOT_STATE.NONE)
        {
            // In NONE nothing is picked while the selected tower is in state 30 or 120, or for a
            // missing pet or PetUID 0.
            if (SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.State == 30
                || SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.State == 120)
            {
                return;

            }
            if (info == null || info.PetUID == 0L)
            {
                return;
            }
            PetManager.Instance.SelectPetInfo = info;
            this.mPetSlotState = PETSLOT_STATE.PETSELECT;
            // Shows the arrow on where the pet can go and previews its bonus on the gauges.
            SetVisibleSelectAbleSlot(true);
            SetPetSelect(true);

            UpdateGauge();
        }
        else if(mPetSlotState == PETSLOT_STATE.SLOTSELECT)
        {
            this.m_DownArrow.gameObject.SetActive(false);
            this.m_PetSlotSprite.gameObject.SetActive(false);
            this.mPetSlotState = PETSLOT_STATE.NONE;
            PetProperty prop = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[mSelectSlotIndex].PetIndex);
            if (prop == null)
            {
                return;

            }
            // Hire 0 marks an owned pet, which goes through the unequip popup; any other value
            // opens the mercenary sell popup.
            if (prop.Hire == 0)
            {
                SeizerTowerUnEquipPetSendPopup(mSelectSlotIndex);
            }
            else
            {
                SeizerTowerUnEquipMercenarySendPopup();
                

            }
            PetManager.Instance.SelectPetInfo = null;
        }
        else
        {
            // In PETSELECT or MERCENARYSELECT the click cancels the pending choice.
            this.mPetSlotState = PETSLOT_STATE.NONE;
            SetVisibleSelectAbleSlot(false);
            SetPetSelect(false);
            this.m_DownArrow.gameObject.SetActive(false);
            this.m_PetSlotSprite.gameObject.SetActive(false);
            PetManager.Instance.SelectPetInfo = null;
            UpdateGauge();

        }
    }

    /// <summary>
    /// Handles a slot click; the index is recorded before branching, so cancel paths also overwrite
    /// mSelectSlotIndex.
    /// </summary>
    private void OnBtnSlotSelect(int nSlotIndex)
    {
        if (!SingletonMonoBehaviour<SeizerManager>.Instance.CheckButtonTower_PetSetting())
        {
            return;
        }

        this.mSelectSlotIndex = nSlotIndex;
        if (this.mPetSlotState == PETSLOT_STATE.NONE)
        {
            // In NONE only a filled slot can be chosen.
            if (m_EquipPet[mSelectSlotIndex] == null)
            {
                return;
            }

            // 고용보스이고 장착펫이 두개 이상일때는 못딱게
            if (nSlotIndex == 0 && GetEquipPetCount() > 1)
            {
                WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWER_PETSET_ERRORMSG2").text);
                return;
            }

            PetManager.Instance.SelectPetInfo = m_EquipPet[mSelectSlotIndex];
            this.mPetSlotState = PETSLOT_STATE.SLOTSELECT;
            this.m_DownArrow.gameObject.SetActive(true);
            this.m_PetSlotSprite.gameObject.SetActive(true);

            UpdateGauge();
        }
        else if(mPetSlotState == PETSLOT_STATE.PETSELECT)
        {
            SetVisibleSelectAbleSlot(false);
			SetPetSelect(false);
            this.mPetSlotState = PETSLOT_STATE.NONE;
            // The equip is sent only when slot 0 is filled or is the target, so the first pet must
            // go to slot 0; picking a pet and then slot 2 on an empty tower sends nothing.
            if (m_EquipPet[0] != null || mSelectSlotIndex == 0)
            {
                // SelectPetInfo is left set here; OnSetSeizerPetResult clears it after the reply.
                SeizerSend(false, mSelectSlotIndex, PetManager.Instance.SelectPetInfo.PetUID);
            }
        }
        else if (mPetSlotState == PETSLOT_STATE.MERCENARYSELECT)
        {
            SetVisibleSelectAbleSlot(false);
			SetPetSelect(false);
            this.mPetSlotState = PETSLOT_STATE.NONE;
            SeizerTowerEquipMercenarySendPopup();
        }
        else
        {
            this.mPetSlotState = PETSLOT_STATE.NONE;
            SetVisibleSelectAbleSlot(false);
            SetPetSelect(false);
            this.m_DownArrow.gameObject.SetActive(false);
            this.m_PetSlotSprite.gameObject.SetActive(false);
            PetManager.Instance.SelectPetInfo = null;
            UpdateGauge();

        }
    }

    /// <summary>
    /// Handles a mercenary button click; ignored while no pet is equipped, and every path ends with
    /// UpdateGauge.
    /// </summary>
    private void OnClickBtnMercenaryItem(int nID)
    {
        if(GetEquipPetCount() == 0)
        {
            return;
        }
        if (this.mPetSlotState == PETSLOT_STATE.NONE)
        {
            // Remembers the mercenary and waits for a slot click, which opens the buy popup.
            mSelectMercenary = nID;
            this.mPetSlotState = PETSLOT_STATE.MERCENARYSELECT;
            SetVisibleSelectAbleSlot(true);
            SetPetSelect(true);
        }
        else if(mPetSlotState == PETSLOT_STATE.SLOTSELECT)
        {
            PetProperty prop = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[mSelectSlotIndex].PetIndex);
            if (prop == null)
            {
                return;
            }

            if (prop.Hire == 0)
            {
                SeizerTowerUnEquipPetSendPopup(mSelectSlotIndex);
            }
            else
            {
                SeizerTowerUnEquipMercenarySendPopup();
                
            }
            this.m_DownArrow.gameObject.SetActive(false);
            this.m_PetSlotSprite.gameObject.SetActive(false);
            this.mPetSlotState = PETSLOT_STATE.NONE;
            SelectClear();
        }
        else
        {
            this.m_DownArrow.gameObject.SetActive(false);
            this.m_PetSlotSprite.gameObject.SetActive(false);
            this.mPetSlotState = PETSLOT_STATE.NONE;
            SetVisibleSelectAbleSlot(false);
            SetPetSelect(false);
            SelectClear();
        }

        UpdateGauge();

    }

/// <summary>
/// With bVisible true, counts unlocked slots and occupied ones among them, then puts arrows on all
/// when all are occupied, or else only on the first free one.
/// </summary>
private void SetVisibleSelectAbleSlot(bool bVisible)
{
	if (bVisible == true)
	{
		int ingNum = 0, equipableNum = 0;
		foreach (TowerEquipPetInfo info in m_normalObject.m_towerequipInfo)
        {
            if (info == null)
                continue;

			if (info.IsLock == false)
			{
				if (info.IsSelectAble() == false)
				{
					++ingNum;
				}
				++equipableNum;
			}
		}
		// The loops use indices 0 to equipableNum - 1, so unlocked slots are expected to come
		// first; with 3 unlocked and slots 0 and 1 occupied, the arrow goes to slot 2.
		if (ingNum == equipableNum)
		{
			for (int i = 0; i < equipableNum; ++i)
			{
				TowerEquipPetInfo info = m_normalObject.m_towerequipInfo[i];
				if (info == null)
					continue;

				info.SetDownArrow(true);
			}
		}
		else
		{
			for (int i = 0; i < equipableNum; ++i )
			{
				TowerEquipPetInfo info = m_normalObject.m_towerequipInfo[i];
				if (info == null)
					continue;

				if (info.IsSelectAble() == true)
				{
					info.SetDownArrow(true);
					break;
				}
			}
		}
	}
	else
	{
		foreach (TowerEquipPetInfo info in m_normalObject.m_towerequipInfo)
		{
			if (info == null)
				continue;

			if (info.IsLock == false)
			{
				info.SetDownArrow(false);
			}
		}
	}
}

    #endregion


    #region netowrk functions
    /// <summary>
    /// A party pet targets SelectCharacterUID and a tower pet SelectTowerID; the stats come from
    /// PetManager.SeizerPetInfo, and a Uid of 0 is read as an unequip by OnSetSeizerPetResult.
    /// </summary>
    private void SeizerSend(bool ispartypet, int equipindex, long Uid)
    {
        cLinkManager.Instance.SetSeizerPet(ispartypet,
                                           ispartypet ? cPacketManager.Instance.GetSeizerInfoResult().SelectCharacterUID : cPacketManager.Instance.GetSeizerInfoResult().SelectTowerID,
                                           Uid, 
                                           equipindex,
                                           PetManager.Instance.SeizerPetInfo.HP,
                                           PetManager.Instance.SeizerPetInfo.ATTACK,
                                           PetManager.Instance.SeizerPetInfo.DEFENCE);
    }
    /// <summary>
    /// On error, shows a message and resets the selection; on success, updates the cached tower or
    /// party pet lists and rebuilds the window's pet state.
    /// </summary>
    void OnSetSeizerPetResult()
    {
        PKT_SetSeizerPetResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetSeizerPetResult) as PKT_SetSeizerPetResult;
        if(result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {

            // A not-initialised error shows a tutorial message during the tutorial, and otherwise
            // a message whose OK returns to the town.
            if (result.ResultCode == (int)PKT_SetSeizerPetResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                if (NewTutorialManager.Instance.isTutorial())
                {
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK,
                                                        Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text,
                                                        NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial);
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), OnReturnBackTownWindow);
                }
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
            }

            PetManager.Instance.SelectPetInfo = null;
            UpdateGauge();
            return;
        }

        // The PKT_SetSeizerPet object's PetUID tells the two cases apart: 0 means this reply is
        // for an unequip.
        PKT_SetSeizerPet reqinfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetSeizerPet) as PKT_SetSeizerPet;
        bool bEquip = true;
        if (reqinfo.PetUID == 0)
        {
            bEquip = false;
        }

        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        if (bEquip == true)
        {
            // TowerID 0 updates the current party list; otherwise any pet already in the slot is
            // removed from the tower list before the new one is added.
            if (result.TowerID == 0)
            {
                info.AddCurrentPetInfo(result.m_EquipPetInfo, result.ArrayIndex);
            }
            else
            {
                if (m_EquipPet[result.ArrayIndex] != null)
                {
                    PetInfo equippetinfo = m_EquipPet[result.ArrayIndex];
                    info.DeleteSeizerTowerPetList(equippetinfo.PetUID);
                    m_EquipPet[result.ArrayIndex] = null;
                }
                PetInfo petinfo = user.PetInventory.Find(x => x.PetUID == result.m_EquipPetInfo.PetUID);
                info.AddSeizerTowerPetList(petinfo, result.ArrayIndex, result.TowerID);
            }

            SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_PET_EQUIP);
        }
        else
        {
            // An unequip reply without a chosen slot returns before the refresh below.
            if (mSelectSlotIndex == -1)
            {
                return;
            }

            m_EquipPet[mSelectSlotIndex] = null;
            mSelectSlotIndex = -1;

            if (result.TowerID == 0)
            {
                // Party unequip removes the entry with the reply's ArrayIndex; tower unequip
                // removes the pet by its UID.
                SeizerPartyPet findelem = info.GetCurrentSelectPartyList.Find(x => x.ArrayIndex == result.ArrayIndex);
                if (findelem != null)
                {
                    info.GetCurrentSelectPartyList.Remove(findelem);
                }
            }
            else
            {
                PetInfo petinfo = user.PetInventory.Find(x => x.PetUID == result.PetUID);
                if (petinfo != null)
                {
                    info.DeleteSeizerTowerPetList(petinfo.PetUID);
                }
            }

            SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_PET_UNEQUIP);
        }


        // SetUI runs before InitPetSet so the inventory and slots reflect the change, and
        // InitPetSet rebuilds m_EquipPet before UpdateGauge reads it.
        SeizerTowerInfo.CheckProduction();
        PetManager.Instance.SelectPetInfo = null;
        PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
        SetUI();
        InitPetSet();
        UpdateGauge();
    }

    /// <summary>
    /// Reply to SendUnPetEquip; mirrors the unequip half of OnSetSeizerPetResult, removing the pet
    /// from the tower list by UID and running the same refresh chain.
    /// </summary>
    void OnPetUnEquipResult()
    {
        PKT_PetUnEquipResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetUnEquipResult) as PKT_PetUnEquipResult;

        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
        }

        PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();

        if (mSelectSlotIndex == -1)
        {
            return;
        }

        m_EquipPet[mSelectSlotIndex] = null;
        mSelectSlotIndex = -1;

        PetInfo petinfo = user.PetInventory.Find(x => x.PetUID == result.PetUID);
        if (petinfo != null)
        {
            info.DeleteSeizerTowerPetList(petinfo.PetUID);
        }

        SeizerTowerInfo.CheckProduction();

        SoundManager.Instance.PlaySound(SOUND_FILE_ID.SEIZER_PET_UNEQUIP);

        PetManager.Instance.SelectPetInfo = null;
        PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
        SetUI();
        InitPetSet();
        UpdateGauge();
    }

    /// <summary>
    /// Marks seizer info for a connection re-check and disables all game states of the Game group.
    /// </summary>
    void OnReturnBackTownWindow()
    {
        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;
        Main.Instance.Machine.DisableCurrentGameAllState(StateGroupType.Game);
    }

    /// <summary>
    /// Toggles grade sorting; starting from any other sort, including a level sort, it begins with
    /// GRADEDOWN.
    /// </summary>
    void OnBtnSortGrade()
    {
        if (!m_PetIconScrollView.gameObject.activeInHierarchy) return;
        switch (m_SortType)
        {
            case PetManager.SORTTYPE.GRADEDOWN: 
                m_SortType = PetManager.SORTTYPE.GRADEUP; 
                break;

            case PetManager.SORTTYPE.GRADEUP: 
                m_SortType = PetManager.SORTTYPE.GRADEDOWN; 
                break;

            default: 
                m_SortType = PetManager.SORTTYPE.GRADEDOWN; 
                break;
        }
        PetManager.Sort(m_SortType, ref m_Inven, m_PetIconScrollView.Initialize);
    }

    /// <summary>
    /// Toggles level sorting; starting from any other sort it begins with LEVELDOWN.
    /// </summary>
    void OnBtnSortLevel()
    {
        if (!m_PetIconScrollView.gameObject.activeInHierarchy) return;
        switch (m_SortType)
        {
            case PetManager.SORTTYPE.LEVELDOWN: 
                m_SortType = PetManager.SORTTYPE.LEVELUP; 
                break;

            case PetManager.SORTTYPE.LEVELUP: 
                m_SortType = PetManager.SORTTYPE.LEVELDOWN; 
                break;

            default: 
                m_SortType = PetManager.SORTTYPE.LEVELDOWN; 
                break;
        }
        PetManager.Sort(m_SortType, ref m_Inven, m_PetIconScrollView.Initialize);
    }

    private void OnBtnPetCast()
    {
        IngamePlay.Instance.GotoCastShop();
    }

    /// <summary>
    /// Opens the buy popup for the remembered mercenary; nothing happens without one or when every
    /// slot of the level is filled.
    /// </summary>
    private void SeizerTowerEquipMercenarySendPopup()
    {
        if (mSelectMercenary == -1)
            return;
        SeizerTowerControlProperty controlProperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
        if (GetEquipPetCount() >= controlProperty.PetCount)
        {
            return;
        }
        SeizerTowerMercenaryMenuProperty property = NonePropertyTable<SeizerTowerMercenaryMenuTable>.Instacne.GetProperty(mSelectMercenary);
        // A menu Count of 1 buys one pet; any other count uses the equip-all popup and callback.
        bool isEquipAll = (property.Count == 1) ? false : true;
        int gold = m_MercenaryBtn[mSelectMercenary].BuyPrice;
        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
        UIPopupSeizerNotice popup = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
        PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
        popup.InitMercenaryBuy(isEquipAll, result.CurrentTowerInfoProerty.Name, result.Level, gold);
        if (isEquipAll == true)
        {
            modal.callbackOnOk = SeizerMercenaryEquipAllOK;
        }
        else
        {
            modal.callbackOnOk = SeizerMercenaryEquipOK;
        }

        modal.callbackOnCancel = SeizerCanelNo;
    }

    /// <summary>
    /// The sell price comes from slot 0's pet star grade, and OK sells the pet at mSelectSlotIndex.
    /// </summary>
    private void SeizerTowerUnEquipMercenarySendPopup()
    {
        PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
        UIPopupSeizerNotice popup = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
        PetProperty property = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[0].PetIndex);
        int gold = SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerUnEquipMercenaryGold(property.Star);
        popup.InitMercenarySell(result.CurrentTowerInfoProerty.Name, result.Level, gold);
        modal.callbackOnOk = SeizerMercenaryUnEquipOK;
        modal.callbackOnCancel = SeizerCanelNo;

    }

    /// <summary>
    /// In the UNEQUIP equip state the pet is removed at once, but slot 0 is refused while other
    /// pets remain; otherwise a confirmation popup calls SeizerUnEquip on OK.
    /// </summary>
    private void SeizerTowerUnEquipPetSendPopup(int equipindex)
    {
        if(PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.UNEQUIP)
        {
            if(equipindex == 0 && GetEquipPetCount() > 1)
            {
                WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_EQUIP_BOSSPET_ERROR").text);
                return;
            }
            SeizerUnEquip();
        }
        else
        {
            UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
            UIPopupSeizerNotice popup = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
            PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
		    popup.Init(result.Level, result.CurrentTowerInfoProerty.Name, PetManager.ISEquipState.UNEQUIP, false);
		    modal.callbackOnOk = SeizerUnEquip;
		    modal.callbackOnCancel = SeizerCanelNo;
        }

    }

    /// <summary>
    /// Reads mSelectSlotIndex rather than a parameter; every caller of the popup above passes that
    /// same index, and the reply arrives in OnPetUnEquipResult.
    /// </summary>
    private void SeizerUnEquip()
    {        
        cLinkManager.Instance.SendUnPetEquip(false, m_EquipPet[mSelectSlotIndex].PetUID, 8);
    }

    /// <summary>
    /// Cancelling a popup drops the selected pet and removes its preview from the gauges.
    /// </summary>
    private void SeizerCanelNo()
    {
        PetManager.Instance.SelectPetInfo = null;
        UpdateGauge();
    }

    /// <summary>
    /// The mercenary row is matched by menu number and by slot 0's pet star grade; if either row is
    /// missing no request is sent and mSelectMercenary is kept.
    /// </summary>
    private void SeizerMercenaryEquipOK()
    {
        PetProperty property = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[0].PetIndex);
        if (property == null)
        {
            return;
        }
        SeizerTowerMercenaryProperty mercenaryProperty = NonePropertyTable<SeizerTowerMercenaryTable>.Instacne.MercenaryList.Find(x => x.Num == mSelectMercenary && x.Grade == property.Star);
        SeizerTowerMercenaryMenuProperty menuProperty = NonePropertyTable<SeizerTowerMercenaryMenuTable>.Instacne.GetProperty(mSelectMercenary);
        if (mercenaryProperty == null || menuProperty == null)
        {
            return;
        }

        cLinkManager.Instance.SeizerTowerMercenarBuyReq(mercenaryProperty, menuProperty);
        mSelectMercenary = -1;

      
        
    }

    /// <summary>
    /// Same lookup and request as SeizerMercenaryEquipOK; the popup picks this callback when the
    /// menu Count is not 1.
    /// </summary>
    private void SeizerMercenaryEquipAllOK()
    {
        PetProperty property = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[0].PetIndex);
        if (property == null)
        {
            return;
        }
        SeizerTowerMercenaryProperty mercenaryProperty = NonePropertyTable<SeizerTowerMercenaryTable>.Instacne.MercenaryList.Find(x => x.Num == mSelectMercenary && x.Grade == property.Star);
        SeizerTowerMercenaryMenuProperty menuProperty = NonePropertyTable<SeizerTowerMercenaryMenuTable>.Instacne.GetProperty(mSelectMercenary);
        if (mercenaryProperty == null || menuProperty == null)
        {
            return;
        }

        cLinkManager.Instance.SeizerTowerMercenarBuyReq(mercenaryProperty, menuProperty);
        mSelectMercenary = -1;

        
    }

    /// <summary>
    /// The reply, OnSellSeizerHirePetResult, clears the same mSelectSlotIndex entry.
    /// </summary>
    private void SeizerMercenaryUnEquipOK()
    {
        cLinkManager.Instance.SeizerTowerMercenarSellReq(mSelectSlotIndex);
    }
    
    /// <summary>
    /// Refuses the equip when GetTowerEquipGold for the level exceeds the user's gold.
    /// </summary>
    private void SeizerEquipOK()
    {
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        int needgold = SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerEquipGold(Level);
        if(needgold > user.Gold)
        {
            string str = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_CHANGE_PARTY_NEED_GOLD").text);
            WindowManager.Instance.MessageBox(str);
            return;
        }        
        SeizerSend(false, mSelectSlotIndex, PetManager.Instance.SelectPetInfo.PetUID);
    }

    /// <summary>
    /// The popup shows the selected pet's star grade and name, and OK goes through SeizerEquipOK.
    /// </summary>
    private void SeizerTowerEquipPetSendPopup()
    {
        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerNotice);
        UIPopupSeizerNotice popup = modal.GetModalList<UIPopupSeizerNotice>(ModalType.ModalType_SeizerNotice);
        PetProperty prop = Table<PetTable, PetProperty>.GetProperty(PetManager.Instance.SelectPetInfo.PetIndex);
		popup.Init(prop.Star, prop.Name, PetManager.ISEquipState.EQUIP_READY, false);
		modal.callbackOnOk = SeizerEquipOK;
		modal.callbackOnCancel = SeizerCanelNo;
    }
    #endregion

    #region Mercenary
    /// <summary>
    /// Switches back to the pet inventory, clearing any pending choice; with no placeable pet only
    /// the empty label is shown.
    /// </summary>
    private void OnClickBtnPetInven()
    {
        m_InvenMercenary.SetActive(false);
        SelectClear();
        if (IsSetPetAbleByInven() == false)
        {
            m_LabelInvenNopet.gameObject.SetActive(true);
        }
        else
        {
            m_PetIconScrollView.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the mercenary panel, which needs at least one pet equipped and prices from slot 0's
    /// pet.
    /// </summary>
    private void OnClickBtnMercenary()
    {
        if (GetEquipPetCount() == 0)
        {
            return;
        }
        
        m_PetIconScrollView.gameObject.SetActive(false);
        m_InvenMercenary.SetActive(true);
        m_LabelInvenNopet.gameObject.SetActive(false);
        if (m_EquipPet[0] == null)
        {
            return;
        }
        PetProperty property = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[0].PetIndex);
        SeizerTowerControlProperty controlProperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);

        // Free slots, raised to at least 1: 4 slots with 4 pets gives 0, shown as 1.
        int equippetcount = controlProperty.PetCount - GetEquipPetCount();
        int equiptotalgold = SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerEquipMercenaryGold(property.Star);
        if(equippetcount == 0)
        {
            equippetcount = 1;
        }
        for (int i = 0; i < m_MercenaryBtn.Length; ++i)
        {
            m_MercenaryBtn[i].SetInfo(m_EquipPet[0], i, equippetcount, equiptotalgold);
            
        }

        SelectClear();
    }

    /// <summary>
    /// With a slot chosen, a click on the empty-inventory area removes that slot's pet through the
    /// unequip popup.
    /// </summary>
    private void OnClickBtnNoPetInven()
    {
        if (this.mPetSlotState == PETSLOT_STATE.SLOTSELECT)
        {
            this.m_DownArrow.gameObject.SetActive(false);
            this.m_PetSlotSprite.gameObject.SetActive(false);
            this.mPetSlotState = PETSLOT_STATE.NONE;
            PetProperty prop = Table<PetTable, PetProperty>.TableList.Find(x => x.ID == m_EquipPet[mSelectSlotIndex].PetIndex);
            if (prop == null)
            {
                return;
            }

            SeizerTowerUnEquipPetSendPopup(mSelectSlotIndex);

            PetManager.Instance.SelectPetInfo = null;
        }
    }

    /// <summary>
    /// Full selection reset; SetPetSelect runs before SelectPetInfo is cleared, since it returns
    /// early without a selected pet.
    /// </summary>
    private void SelectClear()
    {
        mSelectMercenary = -1;
        this.mPetSlotState = PETSLOT_STATE.NONE;
        SetVisibleSelectAbleSlot(false);
        SetPetSelect(false);
        this.m_DownArrow.gameObject.SetActive(false);
        this.m_PetSlotSprite.gameObject.SetActive(false);
        PetManager.Instance.SelectPetInfo = null;
        UpdateGauge();
    }

    /// <summary>
    /// Places each bought pet id into the first unlocked free widget and into the first empty
    /// m_EquipPet entry; an id finds no place when no free widget is left.
    /// </summary>
    void OnBuySeizerHirePetResult()
    {
        PKT_BuySeizerHirePetResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_BuySeizerHirePetResult) as PKT_BuySeizerHirePetResult;
        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            if (result.ResultCode == (int)PKT_BuySeizerHirePetResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                if (NewTutorialManager.Instance.isTutorial())
                {
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK,
                                                        Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text,
                                                        NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial);
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), OnReturnBackTownWindow);
                }
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result));
            }
            
            return;
        }
        foreach (int petIndex in result.BuyPetID)
        {
            foreach (TowerEquipPetInfo towerequipinfo in m_normalObject.m_towerequipInfo)
            {
                TowerEquipPetInfo info = towerequipinfo;
                if (info == null)
                    continue;

                if (info.IsSelectAble() == true && info.IsLock == false)
                {
                    info.SetPetinfo(petIndex);
                    // The new entry carries only PetIndex, which is all the bonus helpers read.
                    PetInfo equipped = new PetInfo();
                    equipped.PetIndex = petIndex;
                    AddEquipPet(equipped);
                    break;
                }
				

            }

        }

        SelectClear();
		UpdateGauge();

    }

    /// <summary>
    /// Clears the widget and entry at mSelectSlotIndex, then enables the mercenary button while
    /// pets remain or falls back to the pet inventory when none do.
    /// </summary>
    void OnSellSeizerHirePetResult()
    {
        PKT_SellSeizerHirePetResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SellSeizerHirePetResult) as PKT_SellSeizerHirePetResult;

        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
        }

        m_normalObject.m_towerequipInfo[mSelectSlotIndex].ClearInfo();
        m_EquipPet[mSelectSlotIndex] = null;

        SelectClear();

        UpdateGauge();

        mSelectSlotIndex = -1;
        if (GetEquipPetCount() != 0)
        {
            m_BtnMercenary.collider.enabled = true;
        }
        else
        {
            m_BtnMercenary.collider.enabled = false;
            OnClickBtnPetInven();
        }


    }

    void GiveUpSeizerRankTowerResult()
    {
        PKT_GiveUpSeizerRankTowerResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GiveUpSeizerRankTowerResult) as PKT_GiveUpSeizerRankTowerResult;
        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
        }
        
        OnReturnBack();
    }
    #endregion

    #region Resource Description
    /// <summary>
    /// Picks a message key from mode, tower type, equip count and the selected tower's state, then
    /// resolves it in the message table; no matching key yields an empty string.
    /// </summary>
    private string GetResourceDescript()
    {
        string str = string.Empty;

        SeizerTowerControlProperty controlProperty = SeizerTowerControlTable.GetTowerControlProperty((int)TowerInfoProperty.TowerType, Level);
        SeizerTowerInfoState state = MyGameState as SeizerTowerInfoState;
        if (state.TYPE == SeizerTowerInfoState.TowerTYPE.UPGRADE)
        {
            str = "SIEZERTOWER_UPDATE_ACTIVE";
        }
        else
        {
            if (TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.MY_BASE)
            {
                // For the base: no pets, all slots filled, or partly filled; 2 of 4 pets gives
                // "SEIZERTOWERDESC_HERO_BOSS".
                if (GetEquipPetCount() == 0)
                {
                    str = "SEIZERTOWERDESC_HERO_NOBOSS";
                }
                else if (GetEquipPetCount() == controlProperty.PetCount)
                {
					str = "SIEZER_TOWER_INFO_BASE";
				}
                else
				{
                    str = "SEIZERTOWERDESC_HERO_BOSS";
                }
            }
            else if (TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE || TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.RANK_SEIZE)
            {
                // For seize and rank towers, state 100 with no pets or with free slots, and state
                // 30, have their own texts; otherwise the resource type selects it.
                if(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo != null 
                    && SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.State == 100
                    && GetEquipPetCount() == 0)
                {
                    if(TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE)
                    {
                        str = "SEIZERTOWERDESC_SEIZE_NOBOSS";
                    }
                    else
                    {
                        str = "SEIZERTOWERDESC_RANK_NOBOSS";
                    }
                }
                else if (SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo != null 
                    && SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.State == 100
                    && GetEquipPetCount() != controlProperty.PetCount)
                {
                    if(TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE)
                    {
                        str = "SEIZERTOWERDESC_SEIZE_BOSS";
                    }
                    else
                    {
                        str = "SEIZERTOWERDESC_RANK_BOSS";
                    }
                }
                else if(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo != null
                    && SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerInfo.State == 30)
                {
                    if(TowerInfoProperty.TowerType == SEIZER_TOWER_TYPE.MY_SEIZE)
                    {
                        str = "SEIZERTOWERDESC_SEIZE_FALL";
                    }
                    else
                    {
                        str = "SEIZERTOWERDESC_SEIZE_FALL";
                    }
                }
                else
                {
                    switch (TowerInfoProperty.ResourceType)
                    {
                        case SEIZER_RESOURCE_TYPE.GEM:
                            str = "SIEZER_TOWER_INFO_SEIZER_GEM";
                            break;
                        case SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK:
                            str = "SIEZER_TOWER_INFO_SEIZER_WEAPON_SKILLBOOK";
                            break;
                        case SEIZER_RESOURCE_TYPE.WING_SKILLBOOK:
                            str = "SIEZER_TOWER_INFO_SEIZER_WING_SKILLBOOK";
                            break;
                        case SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK:
                            str = "SIEZER_TOWER_INFO_SEIZER_GUARD_SKILLBOOK";
                            break;
                        case SEIZER_RESOURCE_TYPE.Rune:
                            str = "SIEZER_TOWER_INFO_SEIZER_RUNE";
                            break;
                        case SEIZER_RESOURCE_TYPE.FIRE_BREATH:
                            str = "SIEZER_TOWER_INFO_SEIZER_FIRE_BREATH";
                            break;
                        case SEIZER_RESOURCE_TYPE.GROUND_BREATH:
                            str = "SIEZER_TOWER_INFO_SEIZER_GROUND_BREATH";
                            break;
                        case SEIZER_RESOURCE_TYPE.MOON_BREATH:
                            str = "SIEZER_TOWER_INFO_SEIZER_MOON_BREATH";
                            break;
                        case SEIZER_RESOURCE_TYPE.WATER_BREATH:
                            str = "SIEZER_TOWER_INFO_SEIZER_WATER_BREATH";
                            break;
                        case SEIZER_RESOURCE_TYPE.GOLD:
                            str = "SIEZER_TOWER_INFO_SEIZER_GOLD";
                            break;
                        case SEIZER_RESOURCE_TYPE.MITHRIL:
                            str = "SIEZER_TOWER_INFO_SEIZER_MITHRIL";
                            break;

                    }
                }
            }
        }

        // Types and resource types without a key skip the table lookup.
        if (str == string.Empty)
            return string.Empty;
        return Table<InGameMessageTable, GameMessage>.GetProperty(str).text;
    }
    #endregion
}
