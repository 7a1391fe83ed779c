/*
 * Runs a character management screen in Unity. It builds a list of viewable characters from the
 * character creation table and spawns a 3D model of the selected one in front of a view camera.
 * The nested UICharInfo fills the info panel with name, level, experience, stats, skills,
 * equipment slots, set effects and the lock or buy state. Tab handlers switch between that panel
 * and four equipment inventory tabs, and choosing a character destroys the current model and
 * creates a new one. Equip, unequip, sell, enchant and compose actions from the item popup become
 * server requests, and the pending equip data is kept in fields so a confirmation modal can send
 * it later. EnterUI must run first, because it fills m_CharPropertyList and m_CurIndex, which
 * every other handler indexes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Implements the EnterUI, ResetUI, ExitUI and SetUnique hooks of CharacterAdminTab. InvenType
/// selects which object group is active and which handlers respond.
/// </summary>
public class CharacterAdmin : CharacterAdminTab
{
    [Serializable]
    public class UICharInfo
    {
        public UILabel m_LabelName;             // 이름
        public UILabel m_LabelLevel;            // 레벨
        public UILabel m_LabelNameInfo;         // 이름
        public UILabel m_LabelLvInfo;           // 레벨
        public UILabel m_LabelEquipIng;         // 장착중..ㅎ.ㅎ...ㅎ..
        public GameObject m_EquipIngObj;
        public CharacterAdmin m_CharacterAdmin;
        public ItemInfoPopup.SetEffect[] m_SetEffect;             // 세트 효과
        public ItemIconBase[] m_EquipItem; // 장비아이템
        /// <summary>
        /// Rebuilt on every SetUI call and holds only the non-null equipped items.
        /// </summary>
        private List<ItemInfo> m_equipList = new List<ItemInfo>();
        public Gauge m_GaugeExp;              // 경험치 게이지
        public UILabel m_LabelAttack;     // 공격력
        public UILabel m_LabweldaRence;    // 방어력
        public UILabel m_LabelHP;         // 체력
        /// <summary>
        /// Colour codes placed into NGUI [colour]text[-] markup by SetStatPoint: the first for the
        /// total value, the second for the bonus.
        /// </summary>
        public string m_BaseStatColor;
        public string m_UpStatColor;
        /// <summary>
        /// Indexed by each skill's position in HeroCharacter.HaveSkills.
        /// </summary>
        public UIInvenSkill[] m_Skill = new UIInvenSkill[2];          // 액티브스킬
        public UISprite m_SpriteLock;
        public GameObject m_BuyCharacter;
        public UILabel m_CharacterBuyPrice;
        public UISprite m_CharacterBuyIcon;
        public UILabel m_CharacterText;
        public UIRepositionScript m_GoldReposition;

        /// <summary>
        /// Format string from the message table, with {0} replaced by the character level. It is
        /// reloaded on every SetUI call.
        /// </summary>
        string strLevel = string.Empty;

        /// <summary>
        /// Hides the purchase panel. Lock turns it back on for a character the player does not own.
        /// </summary>
        public void Init()
        {
            m_BuyCharacter.SetActive(false);
        }

        /// <summary>
        /// Fills the whole panel from info. Index is the character table ID used to look up the
        /// creation info. The user info result is fetched here to compare info against the leader
        /// character.
        /// </summary>
        public void SetUI(CharacterDataInfo info, int Index)
        {
            PKT_GetUserInfoResult p = cPacketManager.Instance.GetUserInfoResult();

            strLevel = Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text;

            // Supplies the EXP value used as the gauge maximum for this character and level.
            LevelStatusProperty level = LevelStatusTable.GetLevelProperty(info.Index, info.CharLevel);

            // 장착아이템 리스트 초기화
            m_equipList.Clear();

            // 장착아이템
            for (int i = (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE; i < (int)ItemInfo.e_ItemEquipPos.EQUIP_MAX; i++)
            {
                ItemInfo realInfo = new ItemInfo();
                realInfo = info.EquipItems[i];

                m_EquipItem[i].m_type = (ItemInfo.e_ItemEquipPos)i;
                m_EquipItem[i].SetEquipUI(realInfo);
                // Sends the icon's events to the admin's GameObject, which handles equipment slot
                // clicks in OnClickEquipItem.
                m_EquipItem[i].MessageEventObject = m_CharacterAdmin.gameObject;

                // Empty slots are still passed to SetEquipUI above but are left out of
                // m_equipList.
                if (realInfo != null)
                {
                    m_equipList.Add(realInfo);
                }
            }

            // SetStats ignores info and reads its values from the spawned hero.
            SetStats(info);
            // 캐릭터스킬
            SetSkill(info);

            CreateCharacterInfoProperty createinfo = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty(Index);


            // 이름
            m_LabelName.text = createinfo.Name;

            // 레벨
            m_LabelLevel.text = string.Format(strLevel, info.CharLevel);

            // 경험치 게이지
            m_GaugeExp.SetValue(info.CharExp, (int)level.EXP);

            // Runs after the gauge is set, so for a locked character Lock can reset the gauge to
            // zero.
            SetLockCharacter(info, Index);

            // 이름
            m_LabelNameInfo.text = createinfo.Name;

            // 레벨
            m_LabelLvInfo.text = string.Format(strLevel, info.CharLevel);

            // 세트 효과
            for (int i = 0; i < m_SetEffect.Length; i++)
            {
                m_SetEffect[i].m_RootObj.SetActive(false);
            }

            for (int i = 0; i < info.EquipItemSetEffectList.Count; i++)
            {
                // Effects beyond the available rows are dropped. For example, with three effects
                // and two rows, only the first two are shown.
                if (m_SetEffect.Length == i)
                {
                    break;
                }

                m_SetEffect[i].SetEffectUI(info.EquipItemSetEffectList[i]);
            }

            // 장착중..ㅎ.ㅎ...ㅎ..
            if (p.GetLeaderCharacterDataInfo().CharacterUID == info.CharacterUID)
            {
                m_EquipIngObj.SetActive(true);
            }
            else
            {
                m_EquipIngObj.SetActive(false);
            }
        }

        /// <summary>
        /// Does nothing until a hero exists. For each skill the hero has, it looks up the skill
        /// table by ID. If no entry is found, that slot is reset with level 0; otherwise the slot
        /// is shown at the character's level.
        /// </summary>
        private void SetSkill(CharacterDataInfo info)
        {
            if (m_CharacterAdmin.HeroCharacter == null)
            {
                return;
            }

            for (int i = 0; i < m_CharacterAdmin.HeroCharacter.HaveSkills.Count; ++i)
            {
                SkillProperty skillinfo = Table<SkillTable, SkillProperty>.GetProperty(m_CharacterAdmin.HeroCharacter.HaveSkills[i].ID);
                if (skillinfo == null)
                {
                    if (m_Skill[i] != null)
                    {
                        m_Skill[i].SetUI(0, UIInvenSkill.SKILL_TYPE.CHARACTER);
                    }
                    continue;
                }

                m_Skill[i].SetUI(info.CharLevel, skillinfo.ID, UIInvenSkill.SKILL_TYPE.CHARACTER);
            }
        }

        /// <summary>
        /// A CharacterUID of 0 is treated as "not owned". The lock sprite and purchase info are
        /// then shown and all equipment slots are hidden. Otherwise the slots are shown and the
        /// lock and buy panels are hidden.
        /// </summary>
        private void SetLockCharacter(CharacterDataInfo info, int index)
        {
            // 잠긴 캐릭터 
            if (info.CharacterUID == 0)
            {
                m_SpriteLock.gameObject.SetActive(true);

                // 잠긴 Info
                Lock(index);

                // 장비창 좌표 정보 변경
                for (int i = (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE; i < (int)ItemInfo.e_ItemEquipPos.EQUIP_MAX; i++)
                {
                    m_EquipItem[i].gameObject.SetActive(false);
                }
            }
            // 커스텀 캐릭터터
            else
            {
                for (int i = (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE; i < (int)ItemInfo.e_ItemEquipPos.EQUIP_MAX; i++)
                {
                    m_EquipItem[i].gameObject.SetActive(true);
                }

                m_SpriteLock.gameObject.SetActive(false);
                m_BuyCharacter.SetActive(false);
            }
        }

        /// <summary>
        /// Each label shows the hero's current total and, when different, how far it exceeds the
        /// base value.
        /// </summary>
        public void SetStats(CharacterDataInfo info)
        {
            SetAblility(m_LabelHP, ItemAttribute_Type.HP_Point);
            SetAblility(m_LabelAttack, ItemAttribute_Type.Attack);
            SetAblility(m_LabweldaRence, ItemAttribute_Type.Defend);
        }

        /// <summary>
        /// In each case a is the base value and b is the current value, and b - a is shown as the
        /// bonus. Example: MaxHPdele.Value 100 and MaxHP 130 give "130" followed by "(+30)" in the
        /// bonus colour. Any other type leaves the label unchanged.
        /// </summary>
        private void SetAblility(UILabel label, ItemAttribute_Type type)
        {
            if (m_CharacterAdmin.HeroCharacter == null)
            {
                return;
            }

            switch (type)
            {
                case ItemAttribute_Type.HP_Point:
                    {
                        // 현재 캐릭터의 기본 능력치
                        int a = m_CharacterAdmin.HeroCharacter.MaxHPdele.Value;  //시드 계산이 안된 능력치 
                        // 추가 능력치 스텟  
                        int b  = m_CharacterAdmin.HeroCharacter.MaxHP; // 시드 계산이 된 능력치  
                        label.text = SetStatPoint(b , (b -a));
                    }
                    break;
                case ItemAttribute_Type.Attack:
                    {
                        // 기본 능력치                       
                        int a = m_CharacterAdmin.HeroCharacter.CharacterAttPoint;
                        int b  = m_CharacterAdmin.HeroCharacter.AttPoint;
                        label.text = SetStatPoint(b , (b -a ));   

                    }
                    break;
                case ItemAttribute_Type.Defend:
                    {
                        // 기본 능력치                      
                        int a = m_CharacterAdmin.HeroCharacter.CharacterDefPoint;
                        int b = m_CharacterAdmin.HeroCharacter.DefPoint;
                        label.text = SetStatPoint(b, (b-a));    
                    }
                    break;
            }
        }

        /// <summary>
        /// Both values are cast to int, so fractional parts are dropped. A bonus of exactly 0 gives
        /// a single coloured number; any other bonus adds a second coloured "(+n)" segment.
        /// </summary>
        string SetStatPoint(float basePoint, float AddPoint)
        {
            string retText = string.Empty;
            
            if (AddPoint == 0)
            {
                retText = string.Format("[{0}]{1}[-]", m_BaseStatColor, (int)basePoint);  // base
            }
            else
                {
                    retText = string.Format("[{0}]{1}[-] [{2}](+{3})[-]", m_BaseStatColor, (int)basePoint, m_UpStatColor, (int)AddPoint);  // base
                   
                }

            return retText;
        }

        /// <summary>
        /// Shows the buy panel and resets the gauge to 0. The price comes from the creation table:
        /// when NeedGold is 0, the gem icon and NeedGem are shown; otherwise the gold icon and
        /// NeedGold. The "#,0" format groups thousands, so 12500 becomes "12,500".
        /// </summary>
        public void Lock(int Index)
        {
            m_BuyCharacter.SetActive(true);

            m_GaugeExp.SetValue(0);

            // 새로운 캐릭터의 테이블정보
            CreateCharacterInfoProperty NewCreatedcharacterproperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty(Index);

            bool IsGold = NewCreatedcharacterproperty.NeedGold == 0 ? true : false;

            // 잠긴상태의 UI 처리
            if (IsGold)
            {
                m_CharacterBuyIcon.spriteName = "Icon_Gem";
                m_CharacterBuyPrice.text = string.Format("{0:#,0}", NewCreatedcharacterproperty.NeedGem);
            }
            else
            {
                m_CharacterBuyIcon.spriteName = "Icon_Gold";
                m_CharacterBuyPrice.text = string.Format("{0:#,0}", NewCreatedcharacterproperty.NeedGold);
            }


            // Called after the price text changes so that the icon and label layout is rebuilt
            // around the new text width.
            m_GoldReposition.Reposition();
            m_CharacterText.gameObject.SetActive(false);

        }

    }

    [Serializable]
    public class TYPELIST
    {
        public GameObject[] m_List;
    }

    /// <summary>
    /// The numeric values index m_typeList in InitTypeObject.
    /// </summary>
    public enum INVEN_TYPE
    { 
        Admin_Char,
        Admin_Unlimited,
        Admin_Seizer,
    }

    public enum SET_OPTION
    {
        First,
        Second,

        MAX
    }

    // 캐릭터 장비 타입
    public enum TAB
    {
        INFO = 0,       // 정보
        EQUIP_ONE = 1,  // 장비 1 
        EQUIP_TWO = 2,  // 장비 2
        EQUIP_THREE = 3,// 장비 3
        EQUIP_FOUR = 4, // 장비 4

        MAX = 5,
    }

    private const int SKILL_MAX = 3;

    public UICharInfo m_CharInfo;               // 캐릭터정보//장비
    private ItemInfoPopup m_ItemInfoPopup;      // 아이템 정보
    public GameObject PrefabItemInfoPopup;       // 아이템 정보 객체
    /// <summary>
    /// Sized by TAB.MAX (5); Awake writes a label into each of the five entries.
    /// </summary>
    public UILabel[] m_LabelTaps = new UILabel[(int)TAB.MAX];
    string[] m_strItemType = new string[(int)TAB.MAX];
    public UIToggle m_InvenToggle;
    public GameObject m_BtnLeft;
    public GameObject m_BtnRight;

    private CharacterProperty m_CharacterProperty;
    public CharacterProperty characterproperty
    {
        get {
            return m_CharacterProperty;
        }
        set {
            m_CharacterProperty = value;
        }
    }

    private CharacterDataInfo m_CharacterdataInfo;
    public CharacterDataInfo characterdatainfo
    {
        get
        {
            return m_CharacterdataInfo;
        }
    }

    /// <summary>
    /// Position of the shown character in m_CharPropertyList. SetSelectLine compares it with
    /// indices in m_CharacterSelects, so the choice buttons must be in the same order as the list.
    /// </summary>
    private int m_CurIndex;
    public GameObject m_ViewCamera;

    /// <summary>
    /// Null between DestroyCharacter and the next CreateHero call. UICharInfo checks for null
    /// before reading stats or skills.
    /// </summary>
    public Character HeroCharacter
    {
        get
        {
            return m_heroCharacter;
        }
    }
    private Character m_heroCharacter;

    private e_ItemType m_ItemType;
    private List<CharacterProperty> m_CharPropertyList = new List<CharacterProperty>();
    public TYPELIST[] m_typeList;

    /// <summary>
    /// Must be set before EnterUI, because InitTypeObject and Initialize branch on it.
    /// </summary>
    public INVEN_TYPE InvenType
    {
        get;
        set;
    }

    private UnlimitedAdminScrollView m_unlimitedAdminScrollObject;
    public GameObject m_UnlimitedAdminObject;                // 조련사 어드민에서 사용하는 오브젝트
    public GameObject m_UnlimitedEquipButton;               // 조련사 어드민에서 사용하는 버튼(장비 장착)
    public GameObject m_UnlimitedUnEquipButton;             // 조련사 어드민에서 사용하는 버튼(장비 해제)

    /// <summary>
    /// Created on first access from the prefab, and its RootWindow is set to this object. Code that
    /// only wants to close an existing popup checks m_ItemInfoPopup directly so that it does not
    /// create one.
    /// </summary>
    public ItemInfoPopup EquipItemInfoPopup
    {
        get
        {
            if (m_ItemInfoPopup == null)
            {
                m_ItemInfoPopup = GameObjGenerator.Instance.CreateItemInfoPopup(PrefabItemInfoPopup);
                m_ItemInfoPopup.RootWindow = gameObject;
            }

            return m_ItemInfoPopup; 
        }
    }

    /// <summary>
    /// Returns true only when a popup existed, was active and has been closed.
    /// </summary>
    public bool CloseEquipItemPopup()
    {
        if(m_ItemInfoPopup == null)
        {
            return false;
        }

        if (m_ItemInfoPopup.m_PopupObj.activeSelf == false)
        {
            return false;
        }

        m_ItemInfoPopup.ClosePopup();
        return true;
    }

    public GameObject m_CheckPrefab;
    private UISprite m_CheckObj;

    public newInventory m_InventorySequece;

    // 현재 탭
    private TAB m_TabType;
    public TAB Tabtype
    {
        set
        {
            m_TabType = value;
        }
        get
        {
            return m_TabType;
        }
    }

    // 장비탭 박스
    public ItemEquipInventory m_EquipInventory;

    // 캐릭터 선택탭
    public CharacterChoice[] m_CharacterSelects;

    /// <summary>
    /// Loads the five tab captions from the message table in TAB order and copies them into the
    /// labels.
    /// </summary>
    void Awake()
    {
        m_strItemType[(int)TAB.INFO] = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MENU_Info").text;
        m_strItemType[(int)TAB.EQUIP_ONE] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_ATT").text;
        m_strItemType[(int)TAB.EQUIP_TWO] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_DEF").text;
        m_strItemType[(int)TAB.EQUIP_THREE] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_ACC").text;
        m_strItemType[(int)TAB.EQUIP_FOUR] = Table<InGameMessageTable, GameMessage>.GetProperty("INVEN_CAP").text;

        for (int i = 0; i < (int)TAB.MAX; ++i)
        {
            m_LabelTaps[i].text = m_strItemType[i];
        }

        // Makes the scroll view send its messages back to this object.
        m_unlimitedAdminScrollObject = m_UnlimitedAdminObject.GetComponent<UnlimitedAdminScrollView>();
        m_unlimitedAdminScrollObject.m_MessageTargetObject = gameObject;
    }

	void Start () 
    {
	}

    /// <summary>
    /// Object groups are switched for InvenType before Initialize builds the character list and
    /// hero.
    /// </summary>
    public override void EnterUI()
    {
        InitTypeObject();

        Initialize();
    }

    /// <summary>
    /// Rebuilds the view for the current m_CurIndex: it recreates the hero, reapplies the current
    /// tab, closes any open item popup, and refreshes the scroll view and choice buttons. It relies
    /// on the list built in Initialize.
    /// </summary>
    public override void ResetUI()
    {

        // 기존 캐릭터 삭제
        DestroyCharacter();

        // 새로만든 캐릭터 추가
        CreateHero(m_CharPropertyList[m_CurIndex]);

        TabInitialize();

        if(m_ItemInfoPopup != null)
        {
            EquipItemInfoPopup.ClosePopup();
        }

        m_unlimitedAdminScrollObject.Initialize();
        SetSelectCharacter();
    }


    /// <summary>
    /// Resets the tab to INFO, so the next entry opens on the info panel. It also removes the model
    /// and closes the inventory and popup.
    /// </summary>
    public override void ExitUI()
    {
        m_TabType = TAB.INFO;

        DestroyCharacter();
       
        m_EquipInventory.CloseInven();

        DisablePopup();
    }

    public void DisablePopup()
    {
        if (m_ItemInfoPopup != null)
        {
            EquipItemInfoPopup.ClosePopup();
        }
    }

    public override void SetUnique()
    {
    }

    /// <summary>
    /// Activates only the group whose index equals InvenType. For example, Admin_Seizer (2) turns
    /// on m_typeList[2] and hides groups 0 and 1. The unlimited mode scroll view is also
    /// reinitialized.
    /// </summary>
    void InitTypeObject()
    {
        for (int i=0; i < m_typeList.Length; ++i)
        {
            TYPELIST list = m_typeList[i];

            bool isActive = false;

            if(i == (int)InvenType)
            {
                isActive = true;
            }

            foreach(GameObject each in list.m_List)
            {
                each.SetActive(isActive);
            }
        }

        if (InvenType == INVEN_TYPE.Admin_Unlimited)
        {
            m_unlimitedAdminScrollObject.Initialize();
        }
    }

    /// <summary>
    /// Holds a character table ID, not a list position. Initialize matches it against
    /// CharacterProperty.ID to choose the starting character.
    /// </summary>
    private int m_ViewCharacterIndex;
    public int ViewCharacterIndex 
    {
        get
        {
            return m_ViewCharacterIndex;
        }

        set
        {
            m_ViewCharacterIndex = value;
        }
    }

    // 캐릭터 화면 관련 초기화
    void Initialize()
    {
        if (InvenType == INVEN_TYPE.Admin_Char)
        {
            // Only the Admin_Char mode hooks the top panel's select callback to OnHeroSelect.
            TopinfoPanel.Instance.callBackChacterSeleclt = OnHeroSelect;
        }
        
        // 나타내줄 캐릭터를 쌓아둔다
        List<CreateCharacterInfoProperty> list = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.TableList.FindAll(delegate(CreateCharacterInfoProperty rx)
        {
            if (rx.OpenView == (int)CreateCharacterInfoProperty.OPENVIEW_TYPE.OPENVIEW_TRUE)
                return true;
            else
                return false;
        });

        m_CharPropertyList.Clear();

        for (int i = 0; i < list.Count; i++)
        {
            CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(list[i].ID);
            if (property == null)
            {
                continue;
            }

            m_CharPropertyList.Add(property);
        }

        m_CharInfo.Init();

        // 인덱스 초기화
        m_CurIndex = m_CharPropertyList.FindIndex(delegate(CharacterProperty rx) 
        {
            if (rx.ID == m_ViewCharacterIndex)
                return true;
            else
                return false;
        });

        // Sets up one button per entry of m_CharacterSelects using the same index into
        // m_CharPropertyList, so the list needs at least as many entries as there are buttons.
        SetSelectCharacter();
        SetSelectLine();

        m_CharacterProperty = m_CharPropertyList.Find(delegate(CharacterProperty rx)
        {
            return (rx.ID == m_ViewCharacterIndex);
        });

        // 캐릭터 초기화
        CreateHero(m_CharPropertyList.Find(delegate(CharacterProperty rx)
        {
            return (rx.ID == m_ViewCharacterIndex);
        }));


        // 현재 장착한 장비리스트를 만들어준다 그래야 뷰어에서 수정할 일이 없다
        m_EquipInventory.TabNewInit();


        // In unlimited mode the info tab is relabelled, and the equipment tab handlers ignore
        // clicks.
        if( InvenType == INVEN_TYPE.Admin_Unlimited)
        {
            m_LabelTaps[(int)TAB.INFO].text = Table<InGameMessageTable, GameMessage>.GetProperty("PET_SELECT").text;
        }
        

        TabInitialize();
    }

    // 캐릭터 선택시
    void OnClickSelectCharacter(CharacterChoice _CharChoiceInfo)
    {
        m_CurIndex = m_CharPropertyList.FindIndex(delegate(CharacterProperty rx)
        {
            if (rx.ID == _CharChoiceInfo.m_CharacterInfo.Index)
                return true;
            else
                return false;
        });
        
        // 기존 캐릭터 삭제
        DestroyCharacter();

        // 새로만든 캐릭터 추가
        CreateHero(m_CharPropertyList[m_CurIndex]);

        SetSelectLine();

        m_InventorySequece.InitTabInfo(GetDataInfo(m_CharPropertyList[m_CurIndex]));

        ViewCharacterIndex = _CharChoiceInfo.m_CharacterInfo.Index;
    }

    // 캐릭터 선택창 레인 셋팅
    void SetSelectLine()
    {
        for (int i = 0; i < m_CharacterSelects.Length; ++i)
        {
            if( i == m_CurIndex)
            {
                m_CharacterSelects[i].m_LineSprite.gameObject.SetActive(true);
            }
            else
            {
                m_CharacterSelects[i].m_LineSprite.gameObject.SetActive(false);
            }
        }
    }

    // 캐릭터 탭선택창 초기화
    void SetSelectCharacter()
    {
        for (int i = 0; i < m_CharacterSelects.Length; ++i)
        {
            m_CharacterSelects[i].m_EventObject = gameObject;
            m_CharacterSelects[i].SetUI(GetDataInfo(m_CharPropertyList[i]));
        }
    }

    public GameObject[] m_TabSelectBG;

    // 탭 선택시 선택부분 바뀜
    void SelectEnable(TAB tab)
    {
        for (int i = 0; i < m_TabSelectBG.Length; ++i)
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
    
    // 탭 초기화
    void TabInitialize()
    {
        SelectEnable(m_TabType);

        InitTab(m_TabType);
    }

    public GameObject CharInfoTab;
    public GameObject InvenTab;

    // 탭에 맞춰서 스킬 밑 아이템처리 
    void InitTab(TAB tabtype)
    {
        if (tabtype == TAB.INFO)
        {
            // 스탯
            m_CharInfo.SetUI(GetDataInfo(m_CharPropertyList[m_CurIndex]), m_CharPropertyList[m_CurIndex].ID);

            CharInfoTab.SetActive(true);
            InvenTab.SetActive(false);

        }
        else //장비
        {
            CharInfoTab.SetActive(false);
            InvenTab.SetActive(true);


            switch(tabtype)
            {
                case TAB.EQUIP_ONE:
                    m_EquipInventory.OnToggleWeapon();
                    break;
                case TAB.EQUIP_TWO:
                    m_EquipInventory.OnToggleArmor();
                    break;
                case TAB.EQUIP_THREE:
                    m_EquipInventory.OnToggleAccessory();
                    break;
                case TAB.EQUIP_FOUR:
                    m_EquipInventory.OnToggleHelmet();
                    break;
            }
        }
    }

    /// <summary>
    /// Maps an equipment tab to its item category. INFO and any other value fall back to weapon.
    /// </summary>
    e_ItemType GetItemType(TAB tabtype)
    {
        e_ItemType itemtype = e_ItemType.ITEMTYPE_WEAPON;

        if (tabtype == TAB.EQUIP_ONE)
        {
            itemtype = e_ItemType.ITEMTYPE_WEAPON;
        }
        else if (tabtype == TAB.EQUIP_TWO)
        {
            itemtype = e_ItemType.ITEMTYPE_ARMOR;
        }
        else if (tabtype == TAB.EQUIP_THREE)
        {
            itemtype = e_ItemType.ITEMTYPE_ACCESSORY;
        }
        else if (tabtype == TAB.EQUIP_FOUR)
        {
            itemtype = e_ItemType.ITEMTYPE_HELMET;
        }

        return itemtype;
     }

    /// <summary>
    /// Reselecting the current tab returns early, so the tab is not rebuilt.
    /// </summary>
    void OnSelectInfo()
    {
        if (m_TabType == TAB.INFO)
        {
            return;
        }
        m_TabType = TAB.INFO;
        TabInitialize();
    }

    /// <summary>
    /// Like the other equipment tab handlers, this ignores clicks in unlimited mode and when the
    /// tab is already selected.
    /// </summary>
    void OnSelectEquipOne()
    {
        if (InvenType == INVEN_TYPE.Admin_Unlimited)
        {
            return;
        }

        if (m_TabType == TAB.EQUIP_ONE)
        {
            return;
        }
        m_TabType = TAB.EQUIP_ONE;
        TabInitialize();
    }

    void OnSelectEquipTwo()
    {
        if (InvenType == INVEN_TYPE.Admin_Unlimited)
        {
            return;
        }

        if (m_TabType == TAB.EQUIP_TWO)
        {
            return;
        }
        m_TabType = TAB.EQUIP_TWO;
        TabInitialize();
    }

    void OnSelectEquipThree()
    {
        if (InvenType == INVEN_TYPE.Admin_Unlimited)
        {
            return;
        }

        if (m_TabType == TAB.EQUIP_THREE)
        {
            return;
        }
        m_TabType = TAB.EQUIP_THREE;
        TabInitialize();
    }

    void OnSelectEquipFour()
    {
        if (InvenType == INVEN_TYPE.Admin_Unlimited)
        {
            return;
        }

        if (m_TabType == TAB.EQUIP_FOUR)
        {
            return;
        }
        m_TabType = TAB.EQUIP_FOUR;
        TabInitialize();
    }
    
    // 캐릭터 uI 왼쪽 오른쪽 선택 버튼
    void OnLeftRightBtn()
    {
        m_BtnLeft.SetActive(true);
        m_BtnRight.SetActive(true);

        if (m_CurIndex == 0)
        {
            m_BtnLeft.SetActive(false);
        }
        else if (m_CurIndex == m_CharPropertyList.Count-1)
        {
            m_BtnRight.SetActive(false);
        }
        else
        {
            m_BtnLeft.SetActive(true);
            m_BtnRight.SetActive(true);
        }
    }

    // 캐릭터 왼쪽 버튼 이벤트 
    void OnBtnLeft()
    {
        if (m_CurIndex == 0)
        {
            return;
        }

        m_CurIndex--;

        DestroyCharacter();

        CreateHero(m_CharPropertyList[m_CurIndex]);

        OnLeftRightBtn();

        m_InventorySequece.InitTabInfo(GetDataInfo(m_CharPropertyList[m_CurIndex]));
    }

    // 캐릭터 오른쪽 버튼 이벤트 
    void OnBtnRight()
    {
        if (m_CurIndex == m_CharPropertyList.Count-1)
        {
            return;
        }
        m_CurIndex++;

        DestroyCharacter();

        CreateHero(m_CharPropertyList[m_CurIndex]);

        OnLeftRightBtn();

        m_InventorySequece.InitTabInfo(GetDataInfo(m_CharPropertyList[m_CurIndex]));
    }

    // 장착창에서 아이템 클릭
    void OnClickEquipItem(GameObject obj)
    {
        if(InvenType != INVEN_TYPE.Admin_Char)
        {
            return;
        }

        // 클릭한 아이템의 정보
        ItemIconBase icon = obj.GetComponent<ItemIconBase>();

        if (icon == null)
        {
            return;
        }

        if (icon.EquipInfo == null)
        {
            ClickTab(icon.m_type);
            return;
        }

        // The popup receives a copy filled by SetValuse instead of the icon's own EquipInfo
        // object.
        ItemInfo iteminfo = new ItemInfo();
        iteminfo.SetValuse( icon.EquipInfo);

        EquipItemInfoPopup.SetUI(iteminfo, true, null);
    }

    private void ClickTab(ItemInfo.e_ItemEquipPos pos)
    {
        switch(pos)
        {
            case ItemInfo.e_ItemEquipPos.EQUIP_ONE:
                OnSelectEquipOne();
                break;
            case ItemInfo.e_ItemEquipPos.EQUIP_TWO:
                OnSelectEquipTwo();
                break;
            case ItemInfo.e_ItemEquipPos.EQUIP_THREE:
                OnSelectEquipThree();
                break;
            case ItemInfo.e_ItemEquipPos.EQUIP_FOUR:
                OnSelectEquipFour();
                break;
            default:
                break;
        }
    }

    // 인벤창에서 아이템 클릭
    void OnClickItem(ItemInfo info)
    {
        EquipItemInfoProperty iteminfoProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(info.Index);
        EquipItemInfoPopup.SetUI(info, false, m_CharacterdataInfo.EquipItems[iteminfoProperty.SlotNumber]);
    }

    // 캐릭터 구매 버튼
    void OnClickCharacterBuy()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        CreateCharacterInfoProperty createinfo = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty(m_CharPropertyList[m_CurIndex].ID);

        if (createinfo.NeedGold > userinfo.Gold)
        {
            IngamePlay.Instance.PopupGoldShop(null);
            return;
        }
        
        // 서버에 요청
        cLinkManager.Instance.CreateReq((ushort)m_CharPropertyList[m_CurIndex].ID);
    }

    // 캐릭터 삭제
    void DestroyCharacter()
    {
        if (m_heroCharacter == null)
            return;

        Destroy(m_heroCharacter.gameObject);
        m_heroCharacter = null;
    }

    // 판매 버튼 클릭
    void OnClickSell(ItemInfoPopup popup)
    {
        MasterItemsProperty property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(popup.Item.Index);
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("ItemSell").text, property.Name, property.SellGold), SendItemSell);
    }

    // 서버에 아이템판매 요청
    void SendItemSell()
    {
        cLinkManager.Instance.ItemSellReq(EquipItemInfoPopup.Item.ItemUid);
    }

    // 장착 버튼
    void OnClickEquip(ItemInfoPopup popup)
    {
        OnClickUnEquip(true, popup, null);
    }

    // 장비해제 버튼
    void OnClickUnEquip(ItemInfoPopup popup)
    {
        OnClickUnEquip(false, popup, null);
    }

    void OnClickUnEquipForCompose(ItemInfoPopup popup)
    {
        OnClickUnEquip(false, popup, OnClickCompose);
    }

    /// <summary>
    /// Pending equip request state. IsEquipCheck may send the request at once or defer it to a
    /// confirmation modal, and SendEquipItem reads these fields at that time. Each new click
    /// overwrites them.
    /// </summary>
    bool m_IsEquip;
    uint m_EquipIndex;
    ItemInfo m_EquipItemInfo;

    /// <summary>
    /// Stores the request, runs the checks, then puts the popup and result callback into static
    /// fields on PKT_EquipCharacterItemResult for the result handler to use.
    /// </summary>
    void OnClickUnEquip(bool isequip, ItemInfoPopup popup, PKT_EquipCharacterItemResult.ResultActionDeleage func)
    {
        m_IsEquip = isequip;
        m_EquipIndex = popup.Item.Index;
        m_EquipItemInfo = popup.Item;
        IsEquipCheck(m_IsEquip, m_EquipIndex);
        PKT_EquipCharacterItemResult.CharacterItemInfoPopup = popup;
        PKT_EquipCharacterItemResult.ResultFunc = func;
    }

    // 강화 버튼
    void OnClickEnchant(ItemInfoPopup popup)
    {
        PKT_EnchantItem.eEnchantPOS pos = PKT_EnchantItem.eEnchantPOS.INVENTORY;
        long charuid = 0;

        // 장착중인 아이템인지 
        if (popup.Equip)
        {
            charuid = m_CharacterdataInfo.CharacterUID;
            pos = PKT_EnchantItem.eEnchantPOS.CHARACTER;
        }

        IngamePlay.Instance.GotoItemEnchant(popup.Item, pos, charuid);

        EquipItemInfoPopup.ClosePopup();

       
    }

    // 재련 버튼
    void OnClickCompose(ItemInfoPopup popup)
    {
        IngamePlay.Instance.GotoItemCompose(popup.Item);
        EquipItemInfoPopup.ClosePopup();
    }

    // 아이템 장착시 미리 예외처리 추가 골드/잠긴 캐릭터
    // Equip에따라 장착/해제 여부
    bool IsEquipCheck(bool IsEquip, uint Index)
    {
        if (m_CharacterdataInfo.CharacterUID == 0)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("CHARACTER_BUY_NO").text)); 
            return false;
        }

        EquipItemInfoProperty equipinfo = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(Index);
        MasterItemsProperty masterinfo = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(Index);

        if (IsEquip == false) // 해제
        {

            PKT_GetUserInfoResult p = cPacketManager.Instance.GetUserInfoResult();
            if (p.ItemInven.Count +1 > p.UserInfo2Inven.ItemInvenSize)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("HEROADMIN_UI_UNEQUIP").text));
                return false;
            }


            if (!GameUtil.CheckGameMomney(0, equipinfo.UnEquipPrice, 0))
            {
                return false;
            }

            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("ITEM_UNEQUIP_PRICE").text, equipinfo.UnEquipPrice), SendEquipItem);
            return false;
        }
        else // 장착
        {
            if (m_CharacterdataInfo.GetEquipItemIndex((e_ItemType)masterinfo.ItemType) != 0)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EQUIPITEM_UNEQUIP_PRICE").text, equipinfo.UnEquipPrice), SendEquipItem);
                return false;
            }

            SendEquipItem();
        }

        return true;
    }

    // 서버에 아이템장착 요청
    void SendEquipItem()
    {
        EquipItemInfoProperty equipinfo = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_EquipItemInfo.Index);
        cLinkManager.Instance.EquipCharacterItemReq(m_IsEquip, m_CharacterdataInfo.CharacterUID, m_EquipItemInfo.ItemUid, equipinfo.SlotNumber);
    }


    // 캐릭터 생성
    void CreateHero(CharacterProperty charproperty)
    {
        // 혹시 기존에 캐릭터가 있으면 삭제처리한다
        if (m_heroCharacter != null)
        {
            Destroy(m_heroCharacter.gameObject);
        }

        m_CharacterProperty = charproperty;
        m_heroCharacter = CreateCharacterObject(charproperty, GetDataInfo(charproperty));
        m_CharacterdataInfo = GetDataInfo(charproperty);

        m_CharInfo.SetUI(GetDataInfo(charproperty), charproperty.ID);
    }

    /// <summary>
    /// Spawns the model on NPCPickLayer at the view camera position offset by (0, -1, 6.85),
    /// passing the camera position as a second point. It disables every collider under the model,
    /// enables light probes on all renderers, then adds a box collider through GameUtil.
    /// </summary>
    Character CreateCharacterObject(CharacterProperty property, CharacterDataInfo info)
    {
        CharacterProperty propertyclone = property;
        Monster monster = new Monster();
        GameUtil.DeepCopy(propertyclone, monster);
        monster.Prefab = propertyclone.Prefab;


        Character newObj = GameObjGenerator.Instance.generateCharacterForUICamera(info, property, m_ViewCamera.transform.position + new Vector3(0.0f, -1f, 6.85f), m_ViewCamera.transform.position, LayerMask.NameToLayer("NPCPickLayer"));


        Collider[] arrayCol = newObj.gameObject.GetComponentsInChildren<Collider>();
        foreach (Collider colTmp in arrayCol)
        {
            colTmp.enabled = false;
        }

        Renderer[] list = newObj.gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < list.Length; ++i)
        {
            list[i].useLightProbes = true;
        }

        GameUtil.CreateBoxCollider(newObj);

        return newObj;
    }

    public ItemInfo GetEquipItemInfo(int slotnumber)
    {
        ItemInfo info = new ItemInfo();
        return info;
    }

    /// <summary>
    /// Finds the owned character whose Index equals the table ID in the user info packet. If none
    /// is found, it returns a new level-1 placeholder with only Index and unique equip data set.
    /// Because of this, unowned characters still get a panel, and their CharacterUID check drives
    /// the locked state.
    /// </summary>
    private CharacterDataInfo GetDataInfo(CharacterProperty property)
    {
        PKT_GetUserInfoResult packet = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        CharacterDataInfo clone = packet.Characters.Find(delegate(CharacterDataInfo x) { return x.Index == property.ID; });

        CharacterDataInfo info = new CharacterDataInfo();

        if (clone == null)
        {
            info.Index = (ushort)property.ID;
            info.CharLevel = 1;
            info.SetUniqueEquipData();
        }

        return (clone == null) ? info : clone;
    }

    /// <summary>
    /// If the shown character is not owned (UID 0) or is already the leader, it only returns to the
    /// previous screen. Otherwise it asks the server to make it the selected character.
    /// </summary>
    public void OnHeroSelect()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        // 선택한 캐릭터가 리더캐릭이거나 잠겨있으면 변경 하지 않는다
        if ((GetDataInfo(m_CharPropertyList[m_CurIndex]).CharacterUID == 0) || (GetDataInfo(m_CharPropertyList[m_CurIndex]).CharacterUID == userinfo.LeaderCharacterUID))
        {
            IngamePlay.Instance.GameReturnBack();
            return;
        }

        cLinkManager.Instance.SendCharacterSelect(GetDataInfo(m_CharPropertyList[m_CurIndex]).CharacterUID);
        
    }

    // 스킬단계 버튼 - 캐릭터 능력치 팝업이 열린다
    public void OnBtnAbilityInfo()
    {
        UIModal popup = WindowManager.Instance.DoModal(ModalType.ModalType_CharacterAbilityInfo);
        UIPopupCharacterAbilityInfo ylValue = popup.GetModalList<UIPopupCharacterAbilityInfo>(ModalType.ModalType_CharacterAbilityInfo);

        if(ylValue == null) return;

        ylValue.SetModalType(m_heroCharacter);
    }

    /// <summary>
    /// Opens the skill info modal and fills its title and tip from the message table.
    /// </summary>
    public void OnBtnSkillInfo()
    {
        WindowManager.Instance.DoModal(ModalType.ModalType_AdminSkillInfo);

        UIPopupAdminSkillInfo ylValue = WindowManager.Instance.Modalbase.GetModalList<UIPopupAdminSkillInfo>(ModalType.ModalType_AdminSkillInfo);
        ylValue.SetUI(Table<InGameMessageTable, GameMessage>.GetProperty("SKILL_LEVELUP_TITLE").text, Table<InGameMessageTable, GameMessage>.GetProperty("SKILL_LEVELUP_TIP").text);
    }
}
