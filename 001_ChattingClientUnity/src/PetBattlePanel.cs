/*
 * Drives the pet-battle HUD: two team panels of member slots with HP gauges, cooldown fills and
 * death markers, a grid of skill buttons, and an auto-skill toggle. When the window is enabled,
 * Init reads the player's pets and the opponent packet and binds each pet character's HP delegates
 * to a member slot. Each slot's SetHP then calls back into its team panel to recompute the team
 * total. Skill buttons and HP bindings are read from the play state's pet dictionaries, so the
 * play state must have spawned the pets before the window opens. The auto-skill choice is kept in
 * PlayerPrefs and pushed to the play state both on toggle and on open.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class PetBattlePanel : ConditionUIActionPanel
{
    #region ==============================Event Variable
    static PetBattlePanel m_Instance;

    public PetBattleInfo m_MyTeam;
    public PetBattleInfo m_OtherTem;

    public SelectHeroArrow m_SelectHeroArrow;

    public GameObject m_SkillSlotParent;
    List<UIIconSkillSlot> m_SkillList = new List<UIIconSkillSlot>();

    UIIconAutoSkill m_autoskillSlot;
    public GameObject m_AutoSkillObject;
    #endregion

    #region ==============================Event Fuction
    
    public static GameObject MyObject = null;
    /// <summary>
    /// Resolves the component lazily from MyObject, which Awake sets, so this needs a panel to have
    /// run Awake first.
    /// </summary>
    public static PetBattlePanel Instance
    {
        get 
        {
            if (m_Instance == null)
            {
                m_Instance = MyObject.GetComponent<PetBattlePanel>();
            }

            return PetBattlePanel.m_Instance;
        }
    }
    #endregion

    protected override void Awake()
    {
        base.Awake();
        MyObject = base.gameObject;

        // Only children that carry a UIIconSkillSlot are collected, in child order; that order is
        // the index layout InitPetSkill writes into.
        for (int i = 0; i < m_SkillSlotParent.transform.childCount; ++i)
        {
            UIIconSkillSlot skillslot = m_SkillSlotParent.transform.GetChild(i).GetComponent<UIIconSkillSlot>();
            if(skillslot == null)
            {
                continue;
            }

            m_SkillList.Add(skillslot);
        }

        // Adds the component if the object lacks it, so m_autoskillSlot is set after Awake.
        m_autoskillSlot = m_AutoSkillObject.GetComponent<UIIconAutoSkill>();
        if(m_autoskillSlot == null)
        {
            m_autoskillSlot = m_AutoSkillObject.AddComponent<UIIconAutoSkill>();
        }
    }

    void OnDestroy()
    {
        // Releases the skill bubble that each of the player's member slots may have created.
        foreach(MemberInfo mem in m_MyTeam.m_myTeamHPGage)
        {
            mem.DestroyObject();
        }
    }

    protected override void InitWindow(bool enable)
    {
        // Work happens only on enable; disabling the window leaves the existing bindings in place.
        if (enable)
        {
            Init();
            InitAutoSkill();
        }
    }

    public void Init()
    {
        InitPet();
        InitPetSkill();
    }

    /// <summary>
    /// Packs the player's pets into the first slots in order and skips empty pet positions; for
    /// example, pets at positions 0 and 3 fill slots 0 and 1. The remaining slots are then hidden
    /// and zeroed. Opponent slots instead stay aligned with their pet positions.
    /// </summary>
    void InitPet()
    {
        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
        PetBattlePlayState playstate = Main.Instance.Machine.GetState2<PetBattlePlayState>(StateGroupType.Game, StateType.Game_PetBattlePlayState);
	    // Reads the opponent through the same Allocate call that the play state's InitOtherTeam
	    // uses to spawn them.
	    PKT_StartPetPvpResult petvpinfo = (PKT_StartPetPvpResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartPetPvpResult);
        
        int myteamcount = 0;
        for (int i = 0; i < 5; ++i)
        {
            PetInfo petinfo = packet.GetPetBattlePetInfo(i);
            if (petinfo == null)
            {
                continue;
            }

            MemberInfo member = m_MyTeam.m_myTeamHPGage[myteamcount];
            member.PetIconObject.SetActive(true);
            member.m_petIconBase.MessageEventObject = this.gameObject;
            
            Character petchr = playstate.MyPetDic[i];
            // Removing before adding keeps a reopened window from registering the same slot
            // handler twice.
            petchr.TotalMaxHPDelegate.RemoveCallback(member.SetMAXHP);
            petchr.TotalMaxHPDelegate.AddCallback(member.SetMAXHP);

            petchr.TotalHPDelegate.RemoveCallback(member.SetHP);
            petchr.TotalHPDelegate.AddCallback(member.SetHP);

            member.m_petIconBase.Mod = WorldManager.Instance.BattleField;
            member.m_petIconBase.SetUI(petinfo);

            member.m_HPGage.gameObject.SetActive(true);
            member.InitCoolTime();
            ++myteamcount;
        }

        for (; myteamcount < 5; ++ myteamcount)
        {
            MemberInfo member = m_MyTeam.m_myTeamHPGage[myteamcount];
            member.PetIconObject.SetActive(false);
            // Zeroing max and current HP makes empty slots add nothing to the team totals summed
            // in PetBattleInfo.
            member.SetMAXHP(0);
            member.SetHP(0);
        }

        // SetUI sums the MaxHp each slot holds at this point to set the gauge maximum.
        m_MyTeam.SetUI(Main.Instance.GetRealOrSubNickNameForDisplay(), packet.UserInfo2Seizer.MarkGrade, Main.Instance.MySocialInfo.PhotoURL);
        

        for (int i = 0; i < 5; ++i)
        {
            PetInfo petinfo = petvpinfo.Opponent.GetPetInfo(i);
            if (petinfo == null)
            {
                // A missing opponent pet leaves its slot visible but at zero HP, and SetHP(0) also
                // shows its death marker.
                m_OtherTem.m_myTeamHPGage[i].SetMAXHP(0);
                m_OtherTem.m_myTeamHPGage[i].SetHP(0);
                continue;
            }
            
            Character enemypet = playstate.OtherPetDic[i];
            m_OtherTem.m_myTeamHPGage[i].InitCoolTime();
            enemypet.TotalMaxHPDelegate.RemoveCallback(m_OtherTem.m_myTeamHPGage[i].SetMAXHP);
            enemypet.TotalMaxHPDelegate.AddCallback(m_OtherTem.m_myTeamHPGage[i].SetMAXHP);

            enemypet.TotalHPDelegate.RemoveCallback(m_OtherTem.m_myTeamHPGage[i].SetHP);
            enemypet.TotalHPDelegate.AddCallback(m_OtherTem.m_myTeamHPGage[i].SetHP);
        }

        m_OtherTem.SetUI(GameUtil.GetNameLimited(petvpinfo.Opponent.m_strName, 0), petvpinfo.Opponent.SeizerMark, petvpinfo.Opponent.m_strSnapshot);
    }

    /// <summary>
    /// Lays out active skills in a grid of five columns, one per pet that has skills, and one row
    /// per skill priority, using slot = column + priority × 5. For example, the second listed pet's
    /// third active skill lands in 1 + 2 × 5 = 11. Skills with a nonzero PassiveConditionID are
    /// skipped and take no row, but every button still receives the pet's full skill list.
    /// </summary>
    public void InitPetSkill()
    {
        PetBattlePlayState playstate = Main.Instance.Machine.GetState2<PetBattlePlayState>(StateGroupType.Game, StateType.Game_PetBattlePlayState);

        for (int i = 0; i < m_SkillList.Count; ++i)
        {
            // All buttons start hidden so that buttons left from a previous match with more skills
            // do not stay visible.
            m_SkillList[i].gameObject.SetActive(false);
        }

        int teamcount = 0;
        for (int j = 0; j < 5; ++j)
        {
            if(playstate.MyPetDic.ContainsKey(j) == false)
            {
                continue;
            }
            Character petchr = playstate.MyPetDic[j];
            // Pets without a dictionary entry or without skills take no column, so later pets
            // shift left.
            if(petchr == null || petchr.HaveSkills.Count <= 0)
            {
                continue;
            }

            int priority = 0;
            foreach(SkillProperty property in petchr.HaveSkills)
            {
                if(property.PassiveConditionID != 0)
                {
                    continue;
                }
                m_SkillList[teamcount + (priority * 5)].gameObject.SetActive(true);
                m_SkillList[teamcount + (priority * 5)].owner = petchr;
                m_SkillList[teamcount + (priority * 5)].SetSkillProperty(property);
                m_SkillList[teamcount + (priority * 5)].InitCoolTime();
                m_SkillList[teamcount + (priority * 5)].m_event = DCEvent.CreateEvent(DCEventType.skillattack);
                m_SkillList[teamcount + (priority * 5)].SKillList.Clear();
                foreach(SkillProperty property2 in petchr.HaveSkills)
                {
                    m_SkillList[teamcount + (priority * 5)].SKillList.Add(property2);
                }
                m_SkillList[teamcount + (priority * 5)].SkillPriority = priority;
                ++priority;
            }

            ++teamcount;
        }
    }

    void ClickAutoSkill()
    {
        PetBattlePlayState playstate = Main.Instance.Machine.GetState2<PetBattlePlayState>(StateGroupType.Game, StateType.Game_PetBattlePlayState);

        // The slot's returned state is applied to the running battle and saved so the next battle
        // starts with it.
        bool autoskill = m_autoskillSlot.ClickAutoSkill();

        playstate.ClickAutoSkill(autoskill);
        
        PlayerPrefs.SetInt("PetBattleAutoSkill", autoskill ? 1 : 0);
    }

    void InitAutoSkill()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so auto-skill starts off until it has
        // been toggled once.
        bool autoskill = PlayerPrefs.GetInt("PetBattleAutoSkill") == 1 ? true : false;
        m_autoskillSlot.Init(autoskill);
        
        PetBattlePlayState playstate = Main.Instance.Machine.GetState2<PetBattlePlayState>(StateGroupType.Game, StateType.Game_PetBattlePlayState);
        playstate.ClickAutoSkill(autoskill);
    }

    /// <summary>
    /// One team slot: pet icon, HP gauge, cooldown fill and death marker, plus cached current and
    /// max HP that the team panel sums. SetHP notifies the owning PetBattleInfo through
    /// TotalHPCallBack.
    /// </summary>
    [System.Serializable]
    public class MemberInfo
    {
        public PetIconItemBase m_petIconBase;
        public Gauge m_HPGage;
        public UISprite m_CoolTimeSprite;
        public GameObject m_DeadObject;
        GameObject m_peticonObject;
        int m_curHP;
        int m_maxHP;
        Callback m_TotalHPCallBack;

        GameObject m_skillbubbleObject;
        public BuffIconController m_bufficonController = new BuffIconController();

        #region ==============================Event Fuction
        /// <summary>
        /// Caches the icon's GameObject on first read.
        /// </summary>
        public GameObject PetIconObject
        {
            get
            {
                if(m_peticonObject == null)
                {
                    m_peticonObject = m_petIconBase.gameObject;
                }

                return m_peticonObject;
            }
        }
        /// <summary>
        /// A null character clears any shown buff icons; if there is no controller, nothing
        /// happens.
        /// </summary>
        public void SetBuffIconController(Character chr)
        {
            if(m_bufficonController == null)
            {
                return;
            }
            if(chr == null)
            {
                m_bufficonController.ClearBuffIconObject();
                return;
            }

            m_bufficonController.Init(chr);
        }
        public int CurHp { get { return m_curHP; } }
        public int MaxHp { get { return m_maxHP; } }
        public Callback TotalHPCallBack
        {
            get
            {
                return m_TotalHPCallBack;
            }

            set
            {
                m_TotalHPCallBack = value;
            }
        }
        public void InitCoolTime()
        {
            m_CoolTimeSprite.fillAmount = 0.0f;
            m_DeadObject.SetActive(false);
        }
        /// <summary>
        /// Assigning rather than adding the cooldown handler leaves the character reporting only to
        /// this slot's UpdateCoolTime.
        /// </summary>
        public void InitCoolTime(Character chr)
        {
            chr.UpdateCoolTimeFunc = null;
            chr.UpdateCoolTimeFunc = UpdateCoolTime;
            
            m_CoolTimeSprite.fillAmount = 0.0f;
            m_DeadObject.SetActive(false);
        }

        /// <summary>
        /// Shows the fraction current/max; for example, current 3 of max 12 fills a quarter. A
        /// nonpositive max leaves the fill unchanged.
        /// </summary>
        public void UpdateCoolTime(float current, float max)
        {
            if(max <= 0.0f)
            {
                return;
            }

            if (current == 0)
            {
                m_CoolTimeSprite.fillAmount = 0;
                return;
            }

            float fillamount = current / max;
            m_CoolTimeSprite.fillAmount = fillamount;
        }

        public void SetHP(int hp)
        {
            m_curHP = hp;
            if (m_HPGage != null && m_CoolTimeSprite != null)
            {
                m_HPGage.SetValue(hp);

                // At zero or below, the fill is forced full and the dead marker is shown; only
                // InitCoolTime clears them again.
                if (hp <= 0)
                {
                    m_CoolTimeSprite.fillAmount = 1f;
                    m_DeadObject.SetActive(true);
                }
            }


            // Lets the team panel recompute its summed HP after each change.
            if (m_TotalHPCallBack != null)
            {
                m_TotalHPCallBack();
            }
        }
        public void SetMAXHP(int max)
        {
            m_maxHP = max;
            if (m_HPGage != null)
            {
                m_HPGage.SetMaxValue(max);
            }
        }


        /// <summary>
        /// Hooks the character's skill-attack state so each skill start shows this slot's bubble;
        /// assigning replaces any earlier hook.
        /// </summary>
        public void SetSkillBubble(Character chr)
        {
            SkillState state = chr.Machine.GetState(StateGroupType.Character, StateType.skillattack) as SkillState;
            state.InitskillFunc = null;
            state.InitskillFunc = InitSkillBubble;
        }

        /// <summary>
        /// Creates the bubble once, parented under the pet icon at its origin with unit scale, then
        /// reuses it to show each new skill's label.
        /// </summary>
        public void InitSkillBubble(SkillProperty property)
        {
            if (m_skillbubbleObject == null)
            {
                GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/SkillBubble");
                m_skillbubbleObject = GameObject.Instantiate(obj) as GameObject;
                m_skillbubbleObject.transform.parent = PetIconObject.transform;
                m_skillbubbleObject.transform.localPosition = Vector3.zero;
                m_skillbubbleObject.transform.localScale = Vector3.one;
            }
            SkillBubble bubble = m_skillbubbleObject.GetComponent<SkillBubble>();

            bubble.SetLabel(property);
        }        
        public void DestroyObject()
        {
            if(m_skillbubbleObject == null)
            {
                return;
            }

            GameObject.Destroy(m_skillbubbleObject);
            m_skillbubbleObject = null;
        }
        #endregion
    }

    /// <summary>
    /// One side's header: name, medal icon, and a gauge showing the summed HP of its member slots.
    /// </summary>
    [System.Serializable]
    public class PetBattleInfo
    {
        public GameObject Object;
        public UILabel m_UserName;      //플레이어 이름
        public UISprite m_SeizerIcon;   
        public Gauge m_Gauge;

        int m_CurHP;
        int m_MaxHP;

        public MemberInfo[] m_myTeamHPGage;

        #region ==============================Event Fuction
        /// <summary>
        /// Hooks every slot's HP callback to UpdateHP and sums their max HP as the gauge maximum;
        /// for example, slots at 1000, 800 and three empties give 1800. The gauge is first set
        /// full, then corrected to the real current sum by UpdateHP.
        /// </summary>
        public void SetUI(string Name, int SeizerGrade, string Url)
        {
            m_MaxHP = 0;

            foreach(MemberInfo mem in m_myTeamHPGage)
            {
                mem.TotalHPCallBack = UpdateHP;
                m_MaxHP += mem.MaxHp;
            }

            // SeizerGrade is used directly as an index into the medal list.
            SeizerMedalProperty seizer = SeizerMedalTable.MedalList[SeizerGrade];

            if (seizer != null)
            {
                m_SeizerIcon.spriteName = seizer.IconName;
            }
            
            m_CurHP = m_MaxHP;
            
            m_UserName.text = Name;

            m_Gauge.SetValue(m_CurHP, m_MaxHP);

            UpdateHP();
        }
        /// <summary>
        /// Recomputes the total from all slots instead of applying deltas, so per-slot updates may
        /// arrive in any order.
        /// </summary>
        private void UpdateHP()
        {
            m_CurHP = 0;
            foreach (MemberInfo mem in m_myTeamHPGage)
            {
                m_CurHP += mem.CurHp;
            }
            
            m_Gauge.SetValue(m_CurHP);
        }
        #endregion
    }
}
