/*
 * Shows a modal NPC notice whose text, buttons, sound and optional sections depend on the alarm
 * type of the info passed in. SetAlramNcpProperty first hides every optional part through
 * EnableInit. It then stores the callback and property and dispatches on the type to one setup
 * method, which fills the labels and switches its parts on. The stored m_Property is read again on
 * close: OnGotoLink and OnConfirm both pop the window and call Clear. OnConfirm then asks
 * IngamePlay to check for the next alarm, while OnGotoLink runs the stored link callback.
 */
using UnityEngine;
using System.Collections;

public class AlramNpcPopup : ModalPanel
{
    public UIAnchor m_Anchor;

    public UILabel m_CommentLabel;
    public UILabel m_BtnTextLabel;
    public UILabel m_ConfirmLabel;

    /// <summary>
    /// Property of the alarm now shown; Clear, OnConfirm and the shop and first-reward setups read
    /// it after SetAlramNcpProperty stores it.
    /// </summary>
    AlramNpcProperty m_Property;

    /// <summary>
    /// Invoked by OnGotoLink when the goto button is pressed, and cleared afterwards unless the
    /// callback replaced it.
    /// </summary>
    public Callback m_CallBackLink;

    public UniqueIconBack m_UinqieIcon;

    public GameObject m_UniqueObj;
    public GameObject m_BtnGoto;
    public GameObject m_BtnConfirm;

    public UINewShopIcon m_ShopIcon;

    public UIRepositionScript m_UIReposition;

    public GameObject m_MissionObj;
    public GameObject m_EffectRoot;


    public GameObject m_FirstRewardObj;
    public UIRepositionScript m_FirstRewardReposition;

    public GameObject m_ItemRewardObj;
    public QuestResultFirstStageUI.FirstReward m_ItemSystemRewardIcon;

    public string m_WarningSound;

    public string m_congratulationSound;
    public string m_BossSound;


    public UISprite m_NpcImage;

    public UISprite m_DescImage;

    public UIInvenSkill m_SkillIcon;

    public UISprite m_BigImage;

    /// <summary>
    /// Fixed set of reward slots; SetQuestFirstReward fills one per filtered reward item and hides
    /// the rest.
    /// </summary>
    public System.Collections.Generic.List<QuestResultFirstStageUI.FirstReward> m_FirstReward = new System.Collections.Generic.List<QuestResultFirstStageUI.FirstReward>();

    void Awake()
    {
        // Anchoring to the modal camera places the popup in the modal UI layer.
        m_Anchor.uiCamera = WindowManager.Instance.ModalCamera;
    }

    void Start()
    {
        m_ConfirmLabel.text = Table<InGameMessageTable,GameMessage>.GetProperty("MESSAGEBOX_OK").text;
    }

    /// <summary>
    /// Base layout: NPC portrait on, both buttons and every optional section off, so each setup
    /// method only switches on what its type needs. The skill icon is checked for null before use.
    /// </summary>
    public void EnableInit()
    {
        m_NpcImage.gameObject.SetActive(true);
        m_BtnGoto.SetActive(false);
        m_BtnConfirm.SetActive(false);
        m_UniqueObj.SetActive(false);
        m_MissionObj.SetActive(false);
        m_ShopIcon.gameObject.SetActive(false);
        m_FirstRewardObj.SetActive(false);
        if (m_SkillIcon != null)
            m_SkillIcon.gameObject.SetActive(false);
        m_ItemRewardObj.SetActive(false);
        m_BigImage.gameObject.SetActive(false);
    }

    public void SetAlramNcpProperty(AlramNpcInfo info, Callback callbacklink)
    {
        // With no table property there is nothing to show, so the popup closes at once through
        // OnConfirm.
        if (info.Property == null)
        {
            OnConfirm();
            return;
        }
        EnableInit();


        m_NpcImage.spriteName = Table<NpcNameTable, NpcNameProperty>.GetProperty(info.Property.NpcTableID).SpriteName;
        m_CallBackLink = callbacklink;

        m_Property = info.Property;

        // Each alarm type has its own setup, except that PetBattle and UnlimiedBattle share one.
        // An unknown type closes the popup and skips the image and reposition steps below.
        switch((AlramType)info.Type)
        {
            case AlramType.Default:
                SetDefault(info);
                break;
            case AlramType.Fail:
                SetFail(info);
                break;
            case AlramType.Pet:
                SetPetAlram(info);
                break;
            case AlramType.Mission:
                SetMissionAlram(info);
                break;
            case AlramType.Shortage:
                SetShortageAlram(info);
                break;
            case AlramType.Intrusion:
                SetIntrusionAlram(info);
                break;
            case AlramType.Unique:
                SetUniqueAlram(info);
                break;
            case AlramType.OpenShop:
                SetOpenShopAlram(info);
                break;
            case AlramType.Info:
                SetAlramInfo(info);
                break;
            case AlramType.Seizer:
                SetSeizerModeOpenAlram(info);
                break;
            case AlramType.PetBattle:
            case AlramType.UnlimiedBattle:
                SetBattleModeOpenAlram(info);
                break;
            case AlramType.SkillOpen:
                SetSkillOpenAlram(info);
                break;
            case AlramType.InfoBtn:
                 SetAlramInfoBtn(info);
                break;
            case AlramType.SeizerParty:
                SetAlramInfoSeizerParty(info);
                break;
            case AlramType.HeroRune:
                SetAlramInfoHeroRune(info);
                break;
            case AlramType.QuestFirstReward:
                SetQuestFirstReward(info);
                break;
            case AlramType.SeizerPlunder:
                SetAlramInfoSeizerPlunder(info);
                break;
            case AlramType.SystemReward:
                SetSystemReward(info);
                break;
            case AlramType.NickName:
                SetCreateNickName(info);
                break;
            case AlramType.UniqueUpgradeShortage:
                SetUniqueUpgradeShortage(info);
                break;
            case AlramType.QuestLevelOpen:
                SetQuestLevelOpen(info);
                break;
            default:
                OnConfirm();
                return;
        }

        // A description sprite is used only when ImgUrl is longer than one character; a null,
        // empty or one-character value hides the image.
        if (info.Property.ImgUrl != null && info.Property.ImgUrl.Length > 1)
        {
            m_DescImage.spriteName = info.Property.ImgUrl;
            m_DescImage.MakePixelPerfect();
        }
        else
        {
            m_DescImage.gameObject.SetActive(false);
        }
        // Runs last so the layout accounts for every section the setup switched on or off.
        m_UIReposition.Reposition();
    }

    void SetDefault(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(false);
        m_BtnConfirm.SetActive(true);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;
    }

    /// <summary>
    /// m_AddInfo is taken as the unique item type, and the table gives that type's upgrade
    /// material, shown as an icon with count 0 and no name label. The format text gets the unique
    /// name, then the material name twice, as arguments 0, 1 and 2. If the material is missing from
    /// the item master table, the reward section is hidden again and the labels are left unset.
    /// </summary>
    void SetUniqueUpgradeShortage(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);

        m_ItemRewardObj.SetActive(true);

        e_ItemType ItemType = info.m_AddInfo;

        int ItemID = UniqueMaterialTable.GetUpgradeMat(ItemType);

        MasterItemsProperty Property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(ItemID);

        if (Property == null)
        {
            m_ItemRewardObj.SetActive(false);
            return;
        }

        m_ItemSystemRewardIcon.SetItemValue(Property.ID, 0);
        m_ItemSystemRewardIcon.m_ItemName.gameObject.SetActive(false);
        SoundManager.Instance.PlaySound(m_WarningSound);
        m_CommentLabel.text = string.Format(info.Property.Text, ItemTable.GetUniqueName(ItemType), Property.Name, Property.Name);

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    void SetLinkDefault(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;

    }

    /// <summary>
    /// Warning sound with both buttons; the goto button label comes from BtnText.
    /// </summary>
    void SetFail(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);

        SoundManager.Instance.PlaySound(m_WarningSound);
        m_CommentLabel.text = info.Property.Text;

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    void SetCreateNickName(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;

        m_BtnTextLabel.text = info.Property.BtnText;
    }
    /// <summary>
    /// Shows the property text and the item named by RewardItemID with a count of 1. An unknown
    /// item hides the reward section but keeps the text.
    /// </summary>
    void SetSystemReward(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(false);
        m_BtnConfirm.SetActive(true);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;

        m_ItemRewardObj.SetActive(true);

        MasterItemsProperty Property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(info.Property.RewardItemID);

        if (Property == null)
        {
            m_ItemRewardObj.SetActive(false);
            return;
        }

        m_ItemSystemRewardIcon.SetItemValue(Property.ID, 1);
    }

    /// <summary>
    /// Lists the first-clear rewards from the PKT_FinishQuestResult packet object returned by the
    /// packet manager. Only items found in the item master table and not of UNIQUE type are kept.
    /// </summary>
    void SetQuestFirstReward(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        m_FirstRewardObj.SetActive(true);

        SoundManager.Instance.PlaySound(m_congratulationSound);

        PKT_FinishQuestResult Data = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);

        System.Collections.Generic.List<SimpleItem> SimpleItemList = Data.FirstRewardItem.FindAll(rx => (Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.ItemIndex) != null && (Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.ItemIndex).ItemType != (int)e_ItemType.UNIQUE)));

        // Slot i shows reward i, and slots past the end of the filtered list are hidden. Rewards
        // beyond the slot count get no icon but still appear in the names text.
        for (int i = 0; i < m_FirstReward.Count; ++i)
        {
            if (SimpleItemList.Count <= i)
            {
                m_FirstReward[i].m_RewardItem.gameObject.SetActive(false);
                continue;
            }

            m_FirstReward[i].SetItemValue(SimpleItemList[i].ItemIndex, SimpleItemList[i].ItemCount);
            m_FirstReward[i].m_RewardItem.gameObject.SetActive(true);
        }
        m_FirstRewardReposition.Reposition();

        // Joins the names with ", ". For A, B, C the loop builds "A", "A, ", "A, B", "A, B, ", "A,
        // B, C" and breaks on the last item, so no separator trails.
        string Names = string.Empty;

        for (int i = 0; i < SimpleItemList.Count; ++i )
        {
            MasterItemsProperty Property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(SimpleItemList[i].ItemIndex);

            if(Property == null) continue;

            Names = string.Format("{0}{1}", Names, Property.Name);

            if (i + 1 == SimpleItemList.Count)
                break;

            Names = string.Format("{0}{1} ", Names, ",");
        }

        // The joined names fill argument 0 of the stored property's text.
        string Message = string.Format(m_Property.Text, Names);

        m_CommentLabel.text = Message;
        m_BtnTextLabel.text = info.Property.BtnText;
    }

    /// <summary>
    /// Confirm is hidden, leaving goto as the only button.
    /// </summary>
    void SetSeizerModeOpenAlram(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(false);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    void SetBattleModeOpenAlram(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;

        m_BtnTextLabel.text = info.Property.BtnText;
    }
    
    /// <summary>
    /// info.ID is used as the character skill ID for the icon.
    /// </summary>
    void SetSkillOpenAlram(AlramNpcInfo info)
    {
        m_SkillIcon.SetUI(info.ID, UIInvenSkill.SKILL_TYPE.CHARACTER);
        m_SkillIcon.gameObject.SetActive(true);
        m_BtnGoto.SetActive(false);
        m_BtnConfirm.SetActive(true);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    void SetHeroOpneAlram(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(false);

        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_CommentLabel.text = info.Property.Text;

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    /// <summary>
    /// info.ID is a pet library index, mapped to a pet table entry for the name. A missing library
    /// entry returns before the labels are set, and a missing pet entry leaves the name empty. A
    /// positive Count switches to the ALARM_MASTER_PETS message, which takes the name and the
    /// count.
    /// </summary>
    void SetPetAlram(AlramNpcInfo info)
    {
        SoundManager.Instance.PlaySound(m_congratulationSound);

        string CommentStr = string.Empty;
        string PetName = string.Empty;
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);

        PetLibraryProperty PetProperty = Table<PetLibraryTable, PetLibraryProperty>.GetProperty(info.ID);

        if (PetProperty == null) return;

        PetProperty NewPetProperty = Table<PetTable, PetProperty>.GetProperty(PetProperty.PetIndex);

        if (NewPetProperty != null) PetName = NewPetProperty.Name;


        if (info.Count > 0)
        {
            CommentStr = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("ALARM_MASTER_PETS").text, PetName, info.Count);
        }
        else
        {
            CommentStr = string.Format(info.Property.Text, PetName);
        }
        m_CommentLabel.text = CommentStr;

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    /// <summary>
    /// Shows the mission section and schedules fireworks through CreateFireEffect. The property
    /// text gets the mission title as argument 0. Argument 1 is the MISSION_ADD message formatted
    /// with Count when Count is positive, and empty otherwise.
    /// </summary>
    void SetMissionAlram(AlramNpcInfo info)
    {
        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_MissionObj.SetActive(true);
        GameUtil.SetReplaceAtlasPerfectPixel(m_MissionObj);
        StartCoroutine("CreateFireEffect");


        string CommentStr = string.Empty;
        string MissionName = string.Empty;
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        MissionProperty MProperty = Table<MissionTable, MissionProperty>.GetProperty(info.ID);

        if (MProperty != null)
            MissionName = MProperty.Title;

        if (info.Count > 0)
        {
            string CountStr = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MISSION_ADD").text, info.Count);
            CommentStr = string.Format(info.Property.Text, MissionName, CountStr);
        }
        else
        {
            CommentStr = string.Format(info.Property.Text, MissionName, string.Empty);
        }

        m_CommentLabel.text = CommentStr;

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    /// <summary>
    /// Warning sound with both buttons; after this type OnConfirm does not check for further
    /// alarms.
    /// </summary>
    void SetShortageAlram(AlramNpcInfo info)
    {
        SoundManager.Instance.PlaySound(m_WarningSound);
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        m_CommentLabel.text = info.Property.Text;

        m_BtnTextLabel.text = info.Property.BtnText;
    }

    /// <summary>
    /// Shows the shop item sold under info.ID. Any failed lookup returns with the shop icon already
    /// on but its contents unset. On success the shop number is written into the game's ShopState,
    /// which keeps it until Clear resets it to 0 on close.
    /// </summary>
    void SetOpenShopAlram(AlramNpcInfo info)
    {
        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_ShopIcon.gameObject.SetActive(true);
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);

        if (info == null) return;

        ShopItemProperty ShopProperty = Table<ShopTable, ShopItemProperty>.GetProperty(info.ID);

        if (ShopProperty == null) return;

        MasterItemsProperty MasterProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(ShopProperty.ItemMasterID);

        if (MasterProperty == null) return;

        if (m_Property == null) return;

        m_CommentLabel.text = string.Format(m_Property.Text, MasterProperty.Name);

        m_BtnTextLabel.text = m_Property.BtnText;

        ShopState SState = Main.Instance.Machine.GetState2<ShopState>(StateGroupType.Game, StateType.Game_shopstate);

        SState.ShopNum = ShopProperty.Number;

        m_ShopIcon.m_BaseInfo.m_ItemIcon.spriteName = MasterProperty.Icon;
        m_ShopIcon.m_BaseInfo.m_ItemName.text = MasterProperty.Name;

        GameUtil.SetMoneyComponent(m_ShopIcon.m_BaseInfo.m_ConsumeIcon, m_ShopIcon.m_BaseInfo.m_ConsumePrice, MasterProperty);
    }

    /// <summary>
    /// Shows the unique item given by info.ID. For LIBRARY_REWARD items confirm is hidden, so only
    /// goto remains. The property text receives that item type's lock level as argument 0.
    /// </summary>
    void SetUniqueAlram(AlramNpcInfo info)
    {
        m_UniqueObj.SetActive(true);
        SoundManager.Instance.PlaySound(m_congratulationSound);
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        ItemProperty ItemProperty = Table<ItemTable, ItemProperty>.GetProperty(info.ID);

        if (ItemProperty == null) return;

        if (ItemProperty.ItemType == (int)e_ItemType.LIBRARY_REWARD)
        {
            m_BtnConfirm.SetActive(false);
        }
        else
        {
            m_BtnConfirm.SetActive(true);
        }

        m_UinqieIcon.Init(ItemProperty, true);

        m_BtnTextLabel.text = info.Property.BtnText;
        int LockLevel = GrobalVariableTable.GetUniqueLockLevel((e_ItemType)ItemProperty.ItemType);
        m_CommentLabel.text = string.Format(info.Property.Text, LockLevel);
    }

    /// <summary>
    /// Reached only from the Intrusion case, so ConfirmType is true: confirm shows and goto hides.
    /// Plays the boss sound and reloads the NPC sprite from the property's NpcTableID.
    /// </summary>
    void SetIntrusionAlram(AlramNpcInfo info)
    {
        if (info.Property == null)
        {
            return;
        }

        SoundManager.Instance.PlaySound(m_BossSound);
        bool ConfirmType = (info.Type == (int)AlramType.Intrusion) ? true : false;

        m_BtnGoto.SetActive(!ConfirmType);
        m_BtnConfirm.SetActive(ConfirmType);
        m_CommentLabel.text = info.Property.Text;

        m_NpcImage.spriteName = Table<NpcNameTable, NpcNameProperty>.GetProperty(info.Property.NpcTableID).SpriteName;
    }

    void SetAlramInfo(AlramNpcInfo info)
    {
        m_NpcImage.gameObject.SetActive(true);
        m_BtnGoto.SetActive(false);
        m_BtnConfirm.SetActive(true);
        m_CommentLabel.text = info.Property.Text;
    }

    void SetAlramInfoBtn(AlramNpcInfo info)
    {
        m_NpcImage.gameObject.SetActive(true);
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        m_BtnTextLabel.text = info.Property.BtnText;
        m_CommentLabel.text = info.Property.Text;
    }

    /// <summary>
    /// Shows the large image named by the property's ImageName along with its text and button
    /// label.
    /// </summary>
    void SetQuestLevelOpen(AlramNpcInfo info)
    {
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        m_BigImage.gameObject.SetActive(true);
        m_BigImage.spriteName = info.Property.ImageName;
        m_BtnTextLabel.text = info.Property.BtnText;
        m_CommentLabel.text = info.Property.Text;
    }

    void SetAlramInfoSeizerParty(AlramNpcInfo info)
    {
        m_NpcImage.gameObject.SetActive(true);
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        m_BtnTextLabel.text = info.Property.BtnText;
        m_CommentLabel.text = info.Property.Text;
    }
    void SetAlramInfoSeizerPlunder(AlramNpcInfo info)
    {
        m_NpcImage.gameObject.SetActive(true);
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        m_BtnTextLabel.text = info.Property.BtnText;
        m_CommentLabel.text = info.Property.Text;
    }
    void SetAlramInfoHeroRune(AlramNpcInfo info)
    {
        m_NpcImage.gameObject.SetActive(true);
        m_BtnGoto.SetActive(true);
        m_BtnConfirm.SetActive(true);
        m_BtnTextLabel.text = info.Property.BtnText;
        m_CommentLabel.text = info.Property.Text;
    }
    /// <summary>
    /// Goto button handler: Clear and FallBack run first, then the stored callback.
    /// </summary>
    void OnGotoLink()
    {
        Clear();

        WindowManager.Instance.FallBack();

        if (m_CallBackLink != null)
        {
            // If the callback stores a different link during its call, that new link is kept; only
            // an unchanged link is cleared.
            Callback tmp = m_CallBackLink;
            m_CallBackLink();

            if (tmp == m_CallBackLink)
            {
                m_CallBackLink = null;
            }
        }
    }

    /// <summary>
    /// Undoes state tied to the shown alarm. An OpenShop alarm resets the ShopState shop number to
    /// 0. For any other alarm whose stage type is not Outgame, every non-Outgame alarm is removed
    /// from IngamePlay's list, not just this one.
    /// </summary>
    void Clear()
    {
        if (m_Property.Type == (int)AlramType.OpenShop)
        {
            ShopState SState = Main.Instance.Machine.GetState2<ShopState>(StateGroupType.Game, StateType.Game_shopstate);

            SState.ShopNum = 0;
        }
        else if (m_Property.StageType != (int)AlramNpcTable.StageType.Outgame)
        {
            IngamePlay.Instance.AlramNpcList.RemoveAll(rx => rx.Property.StageType != (int)AlramNpcTable.StageType.Outgame);
        }
    }

    /// <summary>
    /// Confirm button handler, also used to close at once. Shortage and UniqueUpgradeShortage
    /// alarms stop after Clear; every other type makes IngamePlay check for the next alarm.
    /// </summary>
    void OnConfirm()
    {
        WindowManager.Instance.FallBack();

        Clear();

        if(m_Property.Type == (int)AlramType.Shortage)
            return;
        if (m_Property.Type == (int)AlramType.UniqueUpgradeShortage)
            return;

        IngamePlay.Instance.CheckAlramNpc();
    }

    /// <summary>
    /// Waits one second, then spawns the fireworks effect at the mission section's origin, parented
    /// to it and on the same layer.
    /// </summary>
    IEnumerator CreateFireEffect()
    {
        yield return new WaitForSeconds(1f);
        GameObject Effect = GameObjGenerator.Instance.GenerateEffect("FX_HANABI_01", m_MissionObj.transform.localPosition, new Vector3(0f, 0f, 1f));
        Effect.transform.parent = m_MissionObj.transform;
        Effect.transform.localPosition = Vector3.zero;
        GameUtil.SetGameObjectLayer(Effect, m_MissionObj.layer);
    }
}
