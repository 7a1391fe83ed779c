/*
 * Runs the stage select map. On each activation it rebuilds a level → theme → quest list map from
 * the quest table, fills the difficulty popup, clamps the theme and draws it. Drawing destroys and
 * recreates the StageItem markers at table positions, fills the boss reward panel, pulses one
 * stage, swaps the map textures and toggles the arrow buttons. Level and theme live in the shared
 * StageSelectState, so Initialize must set m_State before any SetTheme call. Markers, the theme
 * tab view and the popup call back through OnSelectStage, OnThemeSelect and OnPopupSelect, and the
 * arrow buttons through OnBtnLeft and OnBtnRight.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class StageSelectSequence : GameSeqence
{
    public CustomUIPopupList m_PopupList;
    public UILabel m_LavelSelectLevel;    
    public UILabel m_StageMapName;
    public ThemeTabScrollView m_ThemeTabScrollView;    
    public GameObject  m_StageParent;
    public UITexture m_MapTexture;    
    public UITexture m_MapRoadTexture;
    

    /// <summary>
    /// Indexed by theme, so only themes 0 to 5 have a map image; the two road arrays below use the
    /// same index.
    /// </summary>
    private string[] THEME_IMAGE = { "Resources/UI/SeizerTheme/BG_Map_0001",
                                     "Resources/UI/SeizerTheme/BG_Map_0002",
                                     "Resources/UI/SeizerTheme/BG_Map_0003",                                     
                                     "Resources/UI/SeizerTheme/BG_Map_0004",
                                     "Resources/UI/SeizerTheme/BG_Map_0005",
                                     "Resources/UI/SeizerTheme/BG_Map_0006"
    };

    private string[] THEME_ROAD_MAP = { "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0001",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0002",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0003",                                     
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0004",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0005",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0006"};

    private string[] THEME_ROAD_MAP_ALPHA = { "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0001_Alpha",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0002_Alpha",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0003_Alpha",                                     
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0004_Alpha",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0005_Alpha",
                                     "Resources/UI/SeizerTheme/BG_Adventure_MapLoad_0006_Alpha"};
    

    int MAXTHEME;
    int MAXSTAGE;

    int OPEN_LEVEL;

    /// <summary>
    /// Reads and writes the level kept in m_State, so it needs Initialize to have set m_State.
    /// </summary>
    private e_STAGE_LEVEL CurrentStageLevel
    {
        get { return m_State.StageLevel; }
        set { m_State.StageLevel = value; }
    }

    /// <summary>
    /// Setting runs CheckTheme, which can fall back to a lower theme that exists, then recomputes
    /// the tab open flags.
    /// </summary>
    private int CurrentSelectTheme
    {
        get { return m_ThemeTabScrollView.SelectTheme; }
        set 
        {             
            m_ThemeTabScrollView.SelectTheme = CheckTheme(value);
            InitQuestThemeOpen();
        }
    }

    /// <summary>
    /// Null when the current level produced no quests.
    /// </summary>
    private Dictionary<int, List<QuestProperty>> CurrentQuestDic
    {
        get 
        {
            if (!m_QuestDic.ContainsKey((int)CurrentStageLevel))
                return null;

            return m_QuestDic[(int)CurrentStageLevel];             
        }
    }
    public UIButton m_LeftBtn;
    public UIButton m_RightBtn;
    /// <summary>
    /// Level as int → 0-based theme → quests in ascending stage order; a theme with no quest rows
    /// gets no key.
    /// </summary>
    Dictionary<int, Dictionary<int, List<QuestProperty>>>  m_QuestDic = new Dictionary<int, Dictionary<int, List<QuestProperty>>>();
    /// <summary>
    /// Markers of the drawn theme, keyed by 1-based stage number.
    /// </summary>
    Dictionary<int, StageItem> m_StageItemDic = new Dictionary<int ,StageItem >();
    
    private void Awake()
    {
        MAXTHEME = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_THEME);
        MAXSTAGE = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE);

        OPEN_LEVEL = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.QUEST_OPEN_LEVEL);

        InitDifficultPopupList();
        m_ThemeTabScrollView.m_MessageTargetObject = gameObject;

        // Seeds a comma list of MAXTHEME zeros, such as "0,0,0" for three themes, but only when
        // the key is absent.
        if (!PlayerPrefs.HasKey("Theme_Level"))
        {
            string[] list = new string[MAXTHEME];
            for (int i = 0; i < MAXTHEME; ++i)
                list[i] = "0";

            PlayerPrefs.SetString("Theme_Level", string.Join(",", list));
        }
    }

    /// <summary>
    /// Items are enum names that Initialize and OnPopupSelect parse back with Enum.Parse, so they
    /// must match e_STAGE_LEVEL names exactly; levels above OPEN_LEVEL are left out.
    /// </summary>
    void InitDifficultPopupList()
    {
        m_PopupList.items.Clear();
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        for (e_STAGE_LEVEL i = e_STAGE_LEVEL.Normal; i < e_STAGE_LEVEL.MAX; ++i)
        {
            if (i > (e_STAGE_LEVEL)OPEN_LEVEL)
                continue;

            switch (i)
            {
                case e_STAGE_LEVEL.Normal:
                case e_STAGE_LEVEL.Hard:
                    m_PopupList.items.Add(i.ToString());
                    break;
                case e_STAGE_LEVEL.Hero:
                    //히어로 테마 오픈 시점에 영웅 모드(3단계 선택) 해금 시킨다.
                    int huerothemelimit = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.HERO_THEME_OPEN_LIMITED);
                    // Hero also needs a nonzero limit and the same completed-quest check (1, -1,
                    // -1) that InitQuestProperty uses.
                    if (huerothemelimit != 0 && userinfo.UserInfo2Game.IsCompliteQuest(1, -1, -1))
                        m_PopupList.items.Add(i.ToString());

                    break;
                default:
                    break;
            }
        }
    }

    void OnActivateWindow()
    {
        Initialize();        
    }
    StageSelectState m_State;

    public GameObject m_objClearItem;
    public UIRepositionScript m_UIRepositionScript;
    public UILabel m_RewardTitle;
    public UIItemIconStageReward[] m_UIItemIcon;

    public GameObject m_ObjItemTip;
    public UILabel m_LabelItemTip;

    public BuffIconInfo[] m_EventBuffList;
    public UIRepositionScript m_BuffReposition;

    public Vector3 m_MapRoadOffset;
    private bool m_MapRoadOffsetApplied = false;

    
    void Initialize()
    {     
        m_State = MyGameState as StageSelectState;

        // Adds the offset only on the first call, so later activations keep the same position.
        if (!m_MapRoadOffsetApplied)
        {
            m_MapRoadTexture.transform.localPosition = m_MapRoadTexture.transform.localPosition + m_MapRoadOffset;
            m_MapRoadOffsetApplied = true;
        }

        NonePropertyTable<StageThemePositionTable>.Instacne.ReLoad();        
        // Also sets the theme to 0 through the setter; the state's theme is applied just after.
        InitQuestProperty();

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        // mImageEnable runs parallel to items: an entry is true when the first quest of that level
        // (theme 1, stage 1) is not yet reachable.
        m_PopupList.mImageEnable.Clear();
        for (int i = 0; i < m_PopupList.items.Count; ++i)
        {
            e_STAGE_LEVEL level = (e_STAGE_LEVEL)Enum.Parse(typeof(e_STAGE_LEVEL), m_PopupList.items[i]);
            m_PopupList.mImageEnable.Add(!userinfo.UserInfo2Game.IsPreviousQuest(QuestTable.GetQuestID(1, 1, level)));
        }

        m_PopupList.value = CurrentStageLevel.ToString();

        // Falls back to theme 0 when the saved theme is not below MAX_THEME; the setter then
        // clamps it against the map.
        CurrentSelectTheme = m_State.StageTheme < GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_THEME) ? m_State.StageTheme : 0;        
        m_ThemeTabScrollView.Initialize();

        SetTheme(CurrentSelectTheme);
    }

    /// <summary>
    /// Gives the tab view one entry for each theme from 0 to MAXTHEME-1, true only where the
    /// current level's map has quests.
    /// </summary>
    void InitQuestThemeOpen()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        m_ThemeTabScrollView.StageLevel = CurrentStageLevel;
        
        m_ThemeTabScrollView.ThemeDic.Clear();

        for (int i = 0; i < MAXTHEME; i++)
        {
            bool active = true;
            if (CurrentQuestDic == null ||
               !CurrentQuestDic.ContainsKey(i))
            {
                active = false;
            }

            m_ThemeTabScrollView.ThemeDic.Add(i, active);
        }
    }

    /// <summary>
    /// Takes a 0-based theme and stage and passes them 1-based to GetQuestID; missing quests are
    /// skipped, so a theme key appears only once one of its stages exists.
    /// </summary>
    void AddQuestDic(int level, int theme, int stage)
    {
        int getid = QuestTable.GetQuestID(theme + 1, stage + 1, (e_STAGE_LEVEL)level);
        QuestProperty temp = Table<QuestTable, QuestProperty>.GetProperty(getid);

        if (temp == null)
            return;

        if (m_QuestDic.ContainsKey(level))
        {
            Dictionary<int, List<QuestProperty>> questleveldic = m_QuestDic[level];
            if (questleveldic.ContainsKey(theme))
            {
                questleveldic[theme].Add(temp);
            }
            else
            {
                List<QuestProperty> list = new List<QuestProperty>();
                list.Add(temp);
                questleveldic.Add(theme, list);
            }

            m_QuestDic[level] = questleveldic;
        }
        else
        {
            Dictionary<int, List<QuestProperty>> questleveldic = new Dictionary<int, List<QuestProperty>>();
            List<QuestProperty> list = new List<QuestProperty>();

            list.Add(temp);
            questleveldic.Add(theme, list);
            m_QuestDic.Add(level, questleveldic);
        }
    }

    void InitQuestProperty()
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();

        // Rebuilds the map from scratch on every call.
        m_QuestDic.Clear();
        for (e_STAGE_LEVEL level = e_STAGE_LEVEL.Normal; level < e_STAGE_LEVEL.MAX; ++level)
        {
            if (level > (e_STAGE_LEVEL)OPEN_LEVEL)
                continue;

            switch (level)
            {
                case e_STAGE_LEVEL.Normal:
                case e_STAGE_LEVEL.Hard:
                    {
                        for (int i = 0; i < MAXTHEME; ++i)
                        {
                            for (int j = 0; j < MAXSTAGE; ++j)
                            {
                                AddQuestDic((int)level, i, j);
                            }
                        }
                    }
                    break;
                case e_STAGE_LEVEL.Hero:
                    if (!userinfo.UserInfo2Game.IsCompliteQuest(1, -1, -1))
                        break;

                    int herotheme = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.HERO_THEME_OPEN_LIMITED);
                    if (herotheme == 0)
                        break;

                    for (int i = 0; i < MAXTHEME; ++i)
                    {
                        // Hero adds only themes below HERO_THEME_OPEN_LIMITED; a limit of 2 adds
                        // themes 0 and 1.
                        if (i >= herotheme)
                            break;

                        for (int j = 0; j < MAXSTAGE; ++j)
                        {
                            AddQuestDic((int)level, i, j);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        // Assigning through the setter reruns CheckTheme and the tab flags against the freshly
        // built map.
        CurrentSelectTheme = 0;
    }

    void SetTheme(int SelectTheme)
    {        
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        m_ThemeTabScrollView.Reset();

        // Old markers are destroyed before new ones are built; the null check skips objects Unity
        // has already destroyed.
        foreach (StageItem item in m_StageItemDic.Values)
        {
            if (item == null)
                continue;
            else
                Destroy(item.gameObject);
        }

        m_StageItemDic.Clear();

        // The color is indexed by the level's int value, so mLabelColor needs one entry per level.
        m_LavelSelectLevel.color = m_PopupList.mLabelColor[(int)CurrentStageLevel];        
        m_LavelSelectLevel.text = m_PopupList.value;        

        bool activeturnstage = false;

        // Indexes the map directly, so SelectTheme must be a theme key of the current level;
        // callers pass the value clamped by CheckTheme.
        List<QuestProperty> stagelist = CurrentQuestDic[SelectTheme];
        for (int i = 0; i < stagelist.Count; ++i)
        {
            StageItem stageitem = GameObjGenerator.Instance.CreateStageItem().GetComponent<StageItem>();
            GameUtil.SetGameObjectLayer(stageitem.gameObject, LayerMask.NameToLayer("GameUI"));
            stageitem.transform.parent = m_StageParent.transform;

            int stageno = i + 1;
            // Positions come from the table by 1-based stage number and are stretched by the
            // state's screen ratios.
            Vector3 pos = NonePropertyTable<StageThemePositionTable>.Instacne.GetMapPos(SelectTheme, stageno);
            pos.x *= MyGameState.GetRateX();
            pos.y *= MyGameState.GetRateY();

            stageitem.transform.localPosition = pos;
            stageitem.transform.localScale = Vector3.one;
            stageitem.name = string.Format("Stage_{0}", stageno);
            stageitem.MessageObject = gameObject;
            m_StageItemDic.Add(stageno, stageitem);

            bool clear = userinfo.UserInfo2Game.IsCompliteQuest(stagelist[i]);

            bool open = userinfo.UserInfo2Game.IsPreviousQuest(stagelist[i]);
            // A quest ID divisible by MAXSTAGE marks the boss stage, for example ID 1030 with
            // MAXSTAGE 10.
            if (stagelist[i].ID % MAXSTAGE == 0)
            {
                stageitem.SetUI(StageItem.Type.Boss, stagelist[i], clear, open);

                if (clear)
                {
                    m_objClearItem.SetActive(false);
                }
                else
                {
                    // Only an uncleared boss shows the theme's clear reward panel, titled with the
                    // theme tab name.
                    m_objClearItem.SetActive(true);

                    string themetitle = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("STAGE_CLEAR_REWARD_MSG1").text,
                        Table<InGameMessageTable, GameMessage>.GetProperty(String.Format("StageSelect_Theme_Tab{0}", SelectTheme + 1)).text);
                    m_RewardTitle.text = themetitle;

                    QuestRewardInfoProperty prop = Table<QuestRewardInfoTable, QuestRewardInfoProperty>.GetProperty(stagelist[i].ID);

                    // Skipping here also skips the pulse check below.
                    if (prop == null)
                        continue;


                    int leaderindex = userinfo.GetLeaderCharacterDataInfo().Index;
                    List<QuestRewardInfoProperty.FirstItem> list = prop.GetDic(leaderindex);
                    if (list == null)
                        continue;
                    
                    
                        // Entry j fills m_UIItemIcon[j], so the icon array needs at least as many
                        // slots as the list has entries; an item index of 0 hides its slot.
                        for (int j = 0; j < list.Count; ++j)
                        {
                            QuestRewardInfoProperty.FirstItem firstitem = list[j];
                            if (firstitem.m_ItemIndex != 0)
                            {
                                m_UIItemIcon[j].gameObject.SetActive(true);
                                m_UIItemIcon[j].SetUI(firstitem.m_ItemIndex);

                                m_UIItemIcon[j].SetCount(firstitem.m_ItemCount);
                            }
                            else
                            {
                                m_UIItemIcon[j].gameObject.SetActive(false);
                            }
                        }

                        m_UIRepositionScript.Reposition();
                }

            }
            else
            {
                stageitem.SetUI(StageItem.Type.Normal, stagelist[i], clear, open);
            }
            

            // Pulses the first stage that is open but not cleared.
            if (!activeturnstage && !clear && open)
            {
                StageScale(stageitem.gameObject);
                activeturnstage = true;
            }
        }

        // Otherwise pulses the stage of the state's quest; FindIndex is 0-based while the
        // dictionary keys are stage numbers, hence the + 1.
        if (!activeturnstage && stagelist.Exists(rx => rx.ID == m_State.Quest.ID))
        {
            int turnstageidx = stagelist.FindIndex(rx => rx.ID == m_State.Quest.ID) + 1;
            if (m_StageItemDic.ContainsKey(turnstageidx))
            {
                StageScale(m_StageItemDic[turnstageidx].gameObject);
                activeturnstage = true;
            }
        }

        m_MapTexture.mainTexture = GetLoadTexture(THEME_IMAGE[SelectTheme]);

        Texture roadtexture = GetLoadTexture(THEME_ROAD_MAP[SelectTheme]);
        Texture roadalphatexture = GetLoadTexture(THEME_ROAD_MAP_ALPHA[SelectTheme]);

        m_MapRoadTexture.material.SetTexture("_MainTex", roadtexture);
        m_MapRoadTexture.material.SetTexture("_AlphaTex", roadalphatexture); 

        int left = SelectTheme - 1;
        int right = SelectTheme + 1;

        // An arrow hides when the neighbouring theme has no quests at this level; with no map for
        // the level, both arrows stay visible.
        if (CurrentQuestDic != null && !CurrentQuestDic.ContainsKey(left))
        {
            m_LeftBtn.gameObject.SetActive(false);
        }
        else
        {
            m_LeftBtn.gameObject.SetActive(true);
        }

        if (CurrentQuestDic != null && !CurrentQuestDic.ContainsKey(right))
        {
            m_RightBtn.gameObject.SetActive(false);
        }
        else
        {
            m_RightBtn.gameObject.SetActive(true);
        }

        m_StageMapName.text = Table<InGameMessageTable, GameMessage>.GetProperty(String.Format("StageSelect_Theme_Map{0}", SelectTheme + 1)).text;

        // Saves the drawn theme both in the state and in PlayerPrefs under Select_Theme.
        m_State.StageTheme = SelectTheme;        
        PlayerPrefs.SetInt("Select_Theme", CurrentSelectTheme);

        SetBuffList();
    }

    void StageScale(GameObject stage)
    {
        // Adds a new TweenScale that ping-pongs between 1 and 1.2 over 0.8 s each way; markers are
        // rebuilt on every draw, so each one gets its own.
        TweenScale scale = stage.gameObject.AddComponent<TweenScale>();
        scale.from = Vector3.one;
        scale.to = scale.from * 1.2f;
        scale.style = UITweener.Style.PingPong;
        scale.duration = .8f;
    }

    void OnDeactivateWindow()
    {
    }

    Dictionary<string, Texture> m_loadtextureList = new Dictionary<string, Texture>();

    void OnDestroy()
    {
        // Releases every cached texture path through ResourceManager while it still exists, then
        // drops the cache, so GetLoadTexture must not run after this.
        if (ResourceManager.IsCreate())
        {
            List<string> keylist = m_loadtextureList.Keys.ToList<string>();

            for (int i = 0; i < keylist.Count; i++)
            {
                string name = keylist[i];
                m_loadtextureList[name] = null;

                ResourceManager.Instance.ReleaseObject<GameObject>(name);
            }
        }

        m_loadtextureList.Clear();
        m_loadtextureList = null;

        // 동적 로딩 에셋 리스트 정리
        Resources.UnloadUnusedAssets();
     }
    
    void OnBtnLeft()
    {
        // The setter clamps the value, and CheckTheme searches only downward. With theme 2
        // missing, pressing right from theme 1 calls CheckTheme(2), and the view stays on 1.
        CurrentSelectTheme--;
        SetTheme(CurrentSelectTheme);        
    }
    void OnBtnRight()
    {
        CurrentSelectTheme++;
        SetTheme(CurrentSelectTheme);                
    }

    void OnBtnRewardItem(int nIndex)
    {
        UIItemIconStageReward targetitem = null;

        // Finds the reward icon whose item ID matches the clicked index and shows its name and
        // count as a tooltip; no match does nothing.
        for (int i = 0; i < m_UIItemIcon.Length; ++i)
        {
            if (m_UIItemIcon[i].Property.ID == nIndex)
            {
                targetitem = m_UIItemIcon[i];
                break;
            }
        }

        if (targetitem == null)
            return;

        string itemname = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("STAGE_CLEAR_REWARD_MSG2").text
            , targetitem.Property.Name, targetitem.m_Count);

        ToolTipManager.Instance.ShowTextToolTip(targetitem.gameObject, itemname);
    }

    void ShowRewardItemTipEnd()
    {
        m_ObjItemTip.gameObject.SetActive(false);
    }

    public void SetBuffList()
    {
        for (int i = 0; i < m_EventBuffList.Length;++i )
            m_EventBuffList[i].gameObject.SetActive(false);
    }

    public void OnPopupSelect()
    {
        e_STAGE_LEVEL level = (e_STAGE_LEVEL)Enum.Parse(typeof(e_STAGE_LEVEL), m_PopupList.value);

        // Ignores the choice while the current theme has no quests at this level.
        if (CurrentQuestDic != null && !CurrentQuestDic.ContainsKey(CurrentSelectTheme))
            return;

        SoundManager.Instance.PlaySound(SOUND_FILE_ID.DIFFICULT_SELECT);

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        // If the level's first quest is not reachable, shows a message and puts the popup back on
        // the current level.
        if (!userinfo.UserInfo2Game.IsPreviousQuest(QuestTable.GetQuestID(1, 1, level)))
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("NOT_OPEN_LEVEL").text);
            string CurrentLevel = string.Format("{0}", CurrentStageLevel);
            if (m_PopupList.value != CurrentLevel)
                m_PopupList.value = CurrentLevel;

            return;
        }

        if (level == CurrentStageLevel)
            return;

        switch (level)
        {
            case e_STAGE_LEVEL.Normal:
                CurrentStageLevel = e_STAGE_LEVEL.Normal;
                break;
            case e_STAGE_LEVEL.Hard:
                CurrentStageLevel = e_STAGE_LEVEL.Hard;
                break;
            case e_STAGE_LEVEL.Hero:
                CurrentStageLevel = e_STAGE_LEVEL.Hero;
                break;
        }
                
        // Assigning the value to itself runs the setter, which reclamps the theme against the new
        // level's map and rebuilds the tab flags before drawing.
        CurrentSelectTheme = CurrentSelectTheme;
        SetTheme(CurrentSelectTheme);        
    }

    /// <summary>
    /// Returns the theme if it has quests, otherwise the nearest lower theme that does, otherwise
    /// 0; with only themes 0 and 1, an input of 4 gives 1.
    /// </summary>
    int CheckTheme(int selecttheme)
    {
        if (CurrentQuestDic == null)
            return 0;


        if (CurrentQuestDic.ContainsKey(selecttheme))
            return selecttheme;

        for(int i = selecttheme; i >= 0; --i)
        {
            if (CurrentQuestDic.ContainsKey(i))
                return i;
        }

        return 0;
    }

    

    /// <summary>
    /// Receives StageItem's OnSelectStage message, hands the quest and level to QuestManager and
    /// opens the stage info screen.
    /// </summary>
    void OnSelectStage(QuestProperty property)
    {
        QuestManager.Instance.selectedquest = property;
        QuestManager.Instance.StageLevel = CurrentStageLevel;

        IngamePlay.Instance.GotoStageSelectInfo();
    }

    void OnThemeSelect(int Theme)
    {        
        CurrentSelectTheme = Theme;
        SetTheme(CurrentSelectTheme);
    }

    /// <summary>
    /// Caches by path: the first request loads through ResourceManager and is stored even if null,
    /// so later calls return the same result without loading again.
    /// </summary>
    Texture GetLoadTexture(string name)
    {
        Texture target = null;

        if (m_loadtextureList.ContainsKey(name))
        {
            target = m_loadtextureList[name];
        }
        else
        {
            target = ResourceManager.Instance.RetrieveObject<Texture>(name);
            m_loadtextureList.Add(name, target);
        }

        return target;
    }
}
