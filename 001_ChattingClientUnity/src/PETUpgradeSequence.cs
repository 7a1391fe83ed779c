/*
 * Runs the pet enchant screen: the player picks material pets from a scroll view, and the screen
 * previews the main pet's projected enchant level, stats, gold cost and progress gauge before
 * sending the enchant request. Progress is one integer, m_EnchantExp, equal to level ×
 * PET_ENCHANTMAXPOINT + points, which SliderAnimation raises or lowers as materials are chosen;
 * EnchantLevel and ExpSliderValue derive from it. Once the pet is at PET_MAXENCHANT the screen
 * works in SKILL mode, where materials must share the main pet's SamePet group and count toward
 * skill level instead. Initialize, run from OnActivateWindow, must precede selection, and nearly
 * every change ends with SetInven redrawing the UI.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class PetUpgradeSequence : GameSeqence
{
    /// <summary>
    /// Indexes the two-entry label arrays and also the equip slots, where Next (1) is the material
    /// slot, matching PetSlot.Material.
    /// </summary>
    enum Type
    {
        Current,
        Next,
        MAX,
    }

    /// <summary>
    /// SKILL means the main pet is already at PET_MAXENCHANT, so materials raise skill level rather
    /// than enchant level.
    /// </summary>
    enum e_EnchantType
    {
        NONE,
        SKILL,
        MAX,
    }

    enum PetSlot
    {
        Main,
        Material,
    }

    public PetIconScrollView                m_PetIconScrollView;
    public string                           m_EnchantUpColor = "FFFFFF";
    public string                           m_StatUpColor = "FFFFFF";

    List<PetInfo>                           m_Inven;
    PetUpgradeState                         m_State;
    public UILabel[]                        m_EnchantLevel = new UILabel[2];
    public UILabel[]                        m_PetHP = new UILabel[2];
    public UILabel[]                        m_PetAttack = new UILabel[2];
    public UILabel[]                        m_PetDefence = new UILabel[2];
    public UILabel                          m_PriceGold;
    public GameObject                       m_NextEnchant;
    public AddGaugeBar                      m_GaugeBar;

    /// <summary>
    /// Gold cost after the ENCHANT_SALE buff, recomputed by SetInven and checked by OnBtnEnchant.
    /// </summary>
    int                                     m_NeedGold;

    PetProperty                             m_MainPetProperty;
    PetProperty                             m_MatPetProperty;

    public UILabel                          m_LabelInvenNopet;

    PetInfo                                 m_SelectMat;
    /// <summary>
    /// One equip slot per child index of m_PetModelParent: 0 shows the main pet and 1 the latest
    /// chosen material.
    /// </summary>
    Dictionary<int, PetEquipSlot>           m_PetSlotEquip = new Dictionary<int, PetEquipSlot>();

    public Camera                           m_CharacterNameCamera;
    public Camera                           m_CharacterViewCamera;

    public GameObject                       m_PetModelParent;
    public GameObject                       m_PetSlotItem;

    public UISlider                         m_ExpSlider;
    public UILabel                          m_ExpPercent;
    public UILabel m_LabelMaterialPet;
    /// <summary>
    /// Projected total progress including selected materials; it can exceed MAXPOINT, while the
    /// displays clamp it.
    /// </summary>
    int                     m_EnchantExp;
    /// <summary>
    /// Total progress cap, PET_ENCHANTMAXPOINT × PET_MAXENCHANT.
    /// </summary>
    int                     MAXPOINT;

    /// <summary>
    /// Projected skill level in SKILL mode: starts at the pet's SKILL_1 level and moves by one per
    /// material added or removed.
    /// </summary>
    int                     PetSkillLevel;
    e_EnchantType           m_EnchantType;
    public UILabel                          m_SKILLLabel;
    public GameObject m_Stat_None;
    public UIRepositionScript               m_GoldReposition;
    public UILabel                          m_Title;

    public AlphaTimerUI                     m_EventTimer;

    public int EnchantLevel
    {
        get
        {
            // Integer division by points per level, clamped to 0..PET_MAXENCHANT; with 100 points
            // per level, 250 gives level 2.
            return Mathf.Clamp(m_EnchantExp / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT, 0, NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT);
        }
    }

    List<PetInfo> m_MaterialPet = new List<PetInfo>();

    float ExpSliderValue
    {
        get
        {
            // Progress inside the current level; with 100 points per level, 250 % 100 = 50 gives
            // 0.5, and an exact multiple reads 0.
            return Mathf.Clamp01((float)(m_EnchantExp % NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT) / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT);
        }
    }

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        // Packet handlers are registered only when a packet manager exists.
        if (cPacketManager.Instance != null)
        {
            cPacket.AddEventPanel((uint)ePacketID.PKT_PetEnchantResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_PetEnchant, (uint)ePacketID.PKT_PetEnchantResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_PetUnEquipResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_PetUnEquip, (uint)ePacketID.PKT_PetUnEquipResult);

            AddPacketAction((uint)ePacketID.PKT_PetEnchant, (uint)ePacketID.PKT_PetEnchantResult);
        }
    }

    void OnActivateWindow()
    {
        Initialize();
    }

    void InitSlot()
    {
        // Slots are keyed by child index and existing keys are skipped, so reopening the window
        // reuses slots; a prefab without PetEquipSlot leaves that index empty.
        for (int i = 0; i < m_PetModelParent.transform.childCount; i++)
        {
            if (m_PetSlotEquip.ContainsKey(i))
            {
                continue;
            }

            GameObject go = NGUITools.AddChild(this.gameObject, m_PetSlotItem);
            go.name = string.Format("{0}{1}", go.name, i);
            PetEquipSlot slot = go.GetComponent<PetEquipSlot>();
            if (slot == null)
            {
                continue;
            }

            slot.Init(m_CharacterNameCamera, m_CharacterViewCamera, MyCameraList[0], m_PetModelParent.transform.GetChild(i));
            m_PetSlotEquip.Add(i, slot);
        }

        // SetInven later indexes slot 1 as well, so the model parent needs at least two children
        // with working slots.
        m_PetSlotEquip[(int)PetSlot.Main].EquipPet(m_State.Pet);
        m_PetSlotEquip[(int)PetSlot.Main].m_UnEquipBtn.SetActive(false);
    }

    void Initialize()
    {
        m_State = (MyGameState as PetUpgradeState);

        // The mode is fixed from the stored level when the window opens, not from the projected
        // level.
        if (m_State.Pet.EnchantLevel >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT )
        {
            m_EnchantType = e_EnchantType.SKILL;
        }
        else
        {
            m_EnchantType = e_EnchantType.NONE;
        }

        m_PetIconScrollView.m_MessageTargetObject = this.gameObject;
        // The scroll view calls these per pet: SetPossibleMaterial is true for pets that cannot be
        // material, IsSelectMaterialPet for pets already chosen.
        m_PetIconScrollView.Condition = new PetManager.PetCondition(SetPossibleMaterial);
        m_PetIconScrollView.ConditionSelect = new PetManager.PetCondition(IsSelectMaterialPet);

        m_MainPetProperty = Table<PetTable, PetProperty>.GetProperty(m_State.Pet.PetIndex);

        MAXPOINT = NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT * NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT;

        // For example level 3 with 40 points and 100 points per level gives 340.
        m_EnchantExp = m_State.Pet.EnchantLevel * NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT + m_State.Pet.EnchantPoint;
        m_EnchantLevel[(int)Type.Current].text = string.Format( "+{0}", m_State.Pet.EnchantLevel);
        m_PetHP[(int)Type.Current].text = string.Format("{0:#,0}", PetTable.GetHP(m_State.Pet));
        m_PetAttack[(int)Type.Current].text = string.Format("{0:#,0}", PetTable.GetAttack(m_State.Pet));
        m_PetDefence[(int)Type.Current].text = string.Format("{0:#,0}", PetTable.GetDefence(m_State.Pet));
                                        
        m_SKILLLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_MAX_SKILL_ENCHANT").text;
        PetSkillLevel = m_State.Pet.GetPetSkillLevel(e_Character_SKILL.SKILL_1);

        PKT_GetUserInfoResult result = (cPacketManager.Instance.GetUserInfoResult());
        long eventtime = result.GetEnchantEventBuffTime();
        // A non-positive remaining time hides the event timer instead of starting it.
        if (eventtime <= 0)
        {
            m_EventTimer.gameObject.SetActive(false);
        }
        else
        {
            m_EventTimer.SetTimer(eventtime);
        }

        // The main pet is excluded so it cannot be chosen as its own material.
        m_Inven = result.PetInventory.FindAll(rx => rx != m_State.Pet );
        m_PetIconScrollView.PetInven = m_Inven;

        InitSlot();
        SetInven();
    }

    void SetInven()
    {
        PKT_GetUserInfoResult result = (cPacketManager.Instance.GetUserInfoResult());
        if (m_EnchantType == e_EnchantType.NONE)
        {   
            // Cost is the per-material price at the stored level times the count, e.g. 500 × 3 =
            // 1500 before the sale buff. The Next gauges are not set in this branch; EnchantSlider
            // updates them during the number animation.
            if (m_State.Pet != null && m_MaterialPet.Count > 0)
            {
                // 사용 골드 갱신
                m_NeedGold = PetEnchantInfoTable.GetEnchantProperty(m_MainPetProperty.Star, m_State.Pet.EnchantLevel).NeedGold * m_MaterialPet.Count;

                // 펫 인챈트 결과 UI 세팅
                m_PetSlotEquip[(int)Type.Next].EquipPet(m_MaterialPet[m_MaterialPet.Count - 1]);
                // A deep copy gets the projected level so the stat getters compute next-level
                // values without touching the real pet.
                PetInfo changePetInfo = new PetInfo();
                GameUtil.DeepCopy(m_State.Pet, changePetInfo);
                changePetInfo.EnchantLevel = EnchantLevel;
                m_EnchantLevel[(int)Type.Next].text = string.Format("+{0}", changePetInfo.EnchantLevel);
                m_PetHP[(int)Type.Next].text = string.Format("{0:#,0}", PetTable.GetHP(changePetInfo));
                m_PetAttack[(int)Type.Next].text = string.Format("{0:#,0}", PetTable.GetAttack(changePetInfo));
                m_PetDefence[(int)Type.Next].text = string.Format("{0:#,0}", PetTable.GetDefence(changePetInfo));

                // The extra back card shows only when more than one material is stacked in the
                // slot.
                if (m_MaterialPet.Count == 1)
                {
                    m_PetSlotEquip[(int)Type.Next].m_CardBG.m_OtherBackCard.gameObject.SetActive(false);
                }
                else
                {
                    m_PetSlotEquip[(int)Type.Next].m_CardBG.m_OtherBackCard.gameObject.SetActive(true);
                }

                m_PetSlotEquip[(int)Type.Next].m_UnEquipBtn.SetActive(false);

                m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_TITLE_02").text;
            }
            else
            {
                // With no material the Next column mirrors current values and the gauge shows
                // current progress only.
                m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_TITLE_01").text;
                m_PetSlotEquip[(int)Type.Next].UnEquip();
                m_PetSlotEquip[(int)Type.Next].EquipReady();
                m_PetSlotEquip[(int)Type.Next].m_CardBG.m_OtherBackCard.gameObject.SetActive(false);
                m_NeedGold = 0;

                m_EnchantLevel[(int)Type.Next].text = string.Format("+{0}", m_State.Pet.EnchantLevel );
                m_PetHP[(int)Type.Next].text = string.Format("{0:#,0}", PetTable.GetHP(m_State.Pet));
                m_PetAttack[(int)Type.Next].text = string.Format("{0:#,0}", PetTable.GetAttack(m_State.Pet));
                m_PetDefence[(int)Type.Next].text = string.Format("{0:#,0}", PetTable.GetDefence(m_State.Pet));

                m_GaugeBar.m_Gauge[(int)Type.Current].value = ExpSliderValue;
                m_GaugeBar.m_GaugeLabel.text = string.Format("{0}", (int)(ExpSliderValue * NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT));
                m_GaugeBar.m_Gauge[(int)Type.Next].value = 0;
            }

            m_SKILLLabel.gameObject.SetActive(false);
            m_Stat_None.SetActive(true);
            m_NextEnchant.SetActive(true);
        }
        else
        {
            m_Stat_None.SetActive(false);
            m_NextEnchant.SetActive(false);
            m_SKILLLabel.gameObject.SetActive(true);
            // At max level the cost is priced from the PET_MAXENCHANT - 1 row of the enchant
            // table.
            m_EnchantLevel[(int)Type.Current].text = string.Format("MAX");

            if (m_State.Pet != null && m_MaterialPet.Count > 0)
            {
                // 사용 골드 갱신
                m_NeedGold = PetEnchantInfoTable.GetEnchantProperty(m_MainPetProperty.Star, NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT - 1).NeedGold * m_MaterialPet.Count;

                // 펫 인챈트 결과 UI 세팅
                m_PetSlotEquip[(int)Type.Next].EquipPet(m_MaterialPet[m_MaterialPet.Count - 1]);
                if (m_MaterialPet.Count == 1)
                {
                    m_PetSlotEquip[(int)Type.Next].m_CardBG.m_OtherBackCard.gameObject.SetActive(false);
                }
                else
                {
                    m_PetSlotEquip[(int)Type.Next].m_CardBG.m_OtherBackCard.gameObject.SetActive(true);
                }

                m_PetSlotEquip[(int)Type.Next].m_UnEquipBtn.SetActive(false);   
            }
            else
            {
                m_PetSlotEquip[(int)Type.Next].UnEquip();
                m_PetSlotEquip[(int)Type.Next].EquipReady();
                m_PetSlotEquip[(int)Type.Next].m_CardBG.m_OtherBackCard.gameObject.SetActive(false);
                m_NeedGold = 0;
            }

            m_GaugeBar.m_Gauge[(int)Type.Current].value = 1;
            m_GaugeBar.m_GaugeLabel.text = string.Format("MAX");
            m_GaugeBar.m_Gauge[(int)Type.Next].value = 0;
        }

        // Applied after either branch, so every cost, including zero, passes through the
        // ENCHANT_SALE buff.
        m_NeedGold = cPacketManager.Instance.GetUserInfoResult().UserInfo2Buff.GetBuffPoint(EventBuffGroupType.Manage, EventBuffType.ENCHANT_SALE, m_NeedGold);

        // 인챈트 골드
        m_PriceGold.text = GameUtil.GetColorLabel<Int32>(m_NeedGold, (int)result.Gold);
        m_GoldReposition.Reposition();

        m_LabelMaterialPet.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PET_MATERIALPET").text, m_MaterialPet.Count, NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMATMAX);

        m_PetIconScrollView.Initialize();

        if (m_PetIconScrollView.PetInven.Count == 0)
        {
            m_LabelInvenNopet.gameObject.SetActive(true);
        }
        else
        {
            m_LabelInvenNopet.gameObject.SetActive(false);
        }
    }

    void EndTimer()
    {                                    
        // Recomputes the projection from the stored level and points plus each material's
        // FailPoint, skipping star pairs with no probability entry, then animates from the old
        // projection to the new one with both ends clamped to CurrentExp..MAXPOINT.
        int CurrentExp = m_State.Pet.EnchantLevel * NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT + m_State.Pet.EnchantPoint;
        int NextrExp = CurrentExp;
        foreach (PetInfo pet in m_MaterialPet)
        {
            PetProperty matProperty = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
            PetEnchantProbProperty PetEnchantPropertyFail = PetEnchantProbTable.GetEnchantProbProperty(m_MainPetProperty.Star, matProperty.Star);

            if (PetEnchantPropertyFail == null)
                continue;

            NextrExp += PetEnchantPropertyFail.FailPoint;
        }

        mUIGameUtil.NumberAnimation(Mathf.Clamp(m_EnchantExp, CurrentExp, MAXPOINT), Mathf.Clamp(NextrExp, CurrentExp, MAXPOINT), 0.5f, EnchantSlider);

        m_EnchantExp = NextrExp;
        SetInven();
    }

    void OnBtnPetSelect( PetInfo info )
    {
        // Pets with UID 0 are ignored, as in OnBtnEnchant.
        if (info == null || info.PetUID == 0)
        {
            return;
        }

        // Choosing an already chosen pet removes it: the skill counter is undone in SKILL mode and
        // the gauge animates back before the list changes.
        if (m_MaterialPet.Exists(rx => rx.PetUID == info.PetUID))
        {
            if (m_EnchantType == e_EnchantType.SKILL)
                PetSkillLevel--;

            SliderAnimation(false, m_MaterialPet.Find(rx => rx.PetUID == info.PetUID));
            m_MaterialPet.RemoveAll(rx => rx.PetUID == info.PetUID);
            SetInven();
        }
        else
        {
            if (m_MaterialPet.Count >= NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMATMAX)
            {
                WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_MATERIALMAX").text);
                return;
            }

            PetProperty matPetProperty = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);
            if (m_EnchantType == e_EnchantType.NONE)
            {
                // Uses the projected level, so no more material is accepted once the chosen ones
                // already reach the cap.
                if (EnchantLevel >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT)
                {
                    WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_MAX_NOEQUIP").text);
                    return;
                }
            }
            else
            {
                if ( matPetProperty.SamePet != m_MainPetProperty.SamePet)
                {
                    WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_SAME_PET").text);
                    return;
                }

                // Refuses a material that would push the projected skill level past
                // PET_MAXSKILLENCHANT.
                if (PetSkillLevel + 1 > NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSKILLENCHANT)
                {
                    WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("PET_ENCHANT_SKILL_MAX_MAT").text);
                    return;
                }
            }

            // Stored first because OnMaterialOk adds m_SelectMat, whether it runs directly below
            // or as the callback handed to IsEnchantPossibleMaterialPet.
            m_SelectMat = info;

            // On false nothing is added here.
            if (PetManager.IsEnchantPossibleMaterialPet(m_State.Pet, info, true, OnMaterialOk, m_State.Type) == false)
            {
                return;
            }

            OnMaterialOk();
        }
    }

    void OnMaterialOk()
    {
        if (m_EnchantType == e_EnchantType.SKILL)
            PetSkillLevel++;

        // The animation runs before the Add so it starts from the projection without this pet.
        SliderAnimation(true, m_SelectMat);
        m_MaterialPet.Add(m_SelectMat);
        SetInven();
    }

    void OnBtnPetCast()
    {
        IngamePlay.Instance.GotoShop(SHOPTAB_TYPE.CAST);
    }
        
    void SliderAnimation(bool IsEquip, PetInfo pet)
    {
        PetProperty matProperty = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
        PetEnchantProbProperty PetEnchantProperty = PetEnchantProbTable.GetEnchantProbProperty(m_MainPetProperty.Star, matProperty.Star);

        int OriginalExp = m_EnchantExp;

        // Each material is worth its FailPoint for this star pair after the ENCHANT_POINT_UP buff;
        // removal subtracts the same buffed amount, so adding then removing a pet restores the old
        // value while the buff is unchanged.
        int EnchantUpPoint = cPacketManager.Instance.GetUserInfoResult().UserInfo2Buff.GetBuffPoint(EventBuffGroupType.Manage, EventBuffType.ENCHANT_POINT_UP, PetEnchantProperty.FailPoint);
        if (IsEquip == true)
        {
            OriginalExp += EnchantUpPoint;
        }
        else
        {
            OriginalExp -= EnchantUpPoint;
        }

        int CurrentExp = m_State.Pet.EnchantLevel * NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT + m_State.Pet.EnchantPoint;
        
        // Both ends are clamped between the stored progress and MAXPOINT, so the gauge never shows
        // below the pet's real progress or past the cap, while m_EnchantExp keeps the unclamped
        // sum; with cap 1000, 980 + 50 stores 1030 but animates to 1000.
        mUIGameUtil.NumberAnimation(Mathf.Clamp(m_EnchantExp, CurrentExp, MAXPOINT), Mathf.Clamp(OriginalExp, CurrentExp, MAXPOINT), 0.5f, EnchantSlider);

        m_EnchantExp = OriginalExp;
    }

    /// <summary>
    /// Called with each animated value. When the projected level passes the stored one, the current
    /// gauge empties and the next gauge shows progress in the new level; with 100 points per level
    /// and the pet at level 2 with 30 points, 345 gives current 0, next 0.45 and label 45.
    /// </summary>
    void EnchantSlider(float Exp)
    {
        // Float division, so any value at or above MAXPOINT shows a full MAX gauge.
        if (Exp / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT)
        {
            m_GaugeBar.m_Gauge[(int)Type.Next].value = 1;
            m_GaugeBar.m_GaugeLabel.text = string.Format("MAX");
        }
        else
        {
            if (m_State.Pet.EnchantLevel < (int)Exp / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT)
            {
                m_GaugeBar.m_Gauge[(int)Type.Current].value = 0;
            }
            else
            {
                m_GaugeBar.m_Gauge[(int)Type.Current].value = (float)m_State.Pet.EnchantPoint / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT;
            }
            m_GaugeBar.m_Gauge[(int)Type.Next].value = (Exp % NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT) / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT;
            m_GaugeBar.m_GaugeLabel.text = string.Format("{0}", (int)(Exp % NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT));
        }
    }

    void OnPetUnEquipResult()
    {
        PKT_PetUnEquipResult test = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetUnEquipResult) as PKT_PetUnEquipResult;
        if (test.ResultCode != (int)PKT_PetUnEquipResult.e_ResultCode.SUCCESS)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(test));
            return;
        }

        // A pet missing from m_Inven yields null, which OnBtnPetSelect ignores; otherwise the pet
        // is toggled exactly as a tap would.
        PetInfo Pet = m_Inven.Find(rx => rx.PetUID == test.PayLoad.petUid);
        OnBtnPetSelect(Pet);

        SetInven();
        PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
    }

    void OnPetEnchantResult()
    {
        PKT_PetEnchantResult test = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEnchantResult) as PKT_PetEnchantResult;
        if (test.ResultCode != (int)PKT_PetEnchantResult.e_ResultCode.SUCCESS)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(test));
            return;
        }

        // Materials are cleared before the refresh; the enchanted pet's new values come from the
        // MODIFY_PET notification.
        m_MaterialPet.Clear();

        SetInven();
        PetInfo petInfo = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_PET);
        // Reaching the max enchant level returns from this screen; the enchant animation is
        // started in either case.
        if (petInfo.EnchantLevel == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT)
        {
            IngamePlay.Instance.GameReturnBack();
        }

        IngamePlay.Instance.GotoUIAnimation(UIAnimationState.Type.PETENCHANT, null);
    }

    void OnBtnEnchant()
    {
        if (m_MaterialPet.Count == 0)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("PET_NOT_MATERIAL").text);
            return;
        }

        // Stops when CheckGameMomney rejects the gold cost.
        if (!GameUtil.CheckGameMomney(0, m_NeedGold, 0))
        {
            return;
        }

        List<long> materiallist = new List<long>();
        foreach (PetInfo pet in m_MaterialPet)
        {
            // UID 0 entries are not sent to the server.
            if (pet.PetUID == 0)
            {
                continue;
            }

            materiallist.Add(pet.PetUID);
        }
    
        cLinkManager.Instance.TryPetEnchant(m_State.Pet.PetUID, materiallist);
    }

    public void OnPetSkillEnchantExplantion()
    { 
        WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("PETSKILL_ENCHANT_EXPLANTION").text);
    }

    bool SetPossibleMaterial(PetInfo pet)
    {
        // Negated, so true marks pets that cannot be used as material for the main pet.
        return !PetManager.IsEnchantPossibleMaterialPet(m_State.Pet, pet, false, null, m_State.Type);
    }

    bool IsSelectMaterialPet(PetInfo pet)
    {
        return m_MaterialPet.Exists(rx => rx.PetUID == pet.PetUID);
    }
}
