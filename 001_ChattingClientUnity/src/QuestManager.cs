/*
 * Runs one quest or battle on the client. Conditions given through ConditionList are moved one at
 * a time into a progress list, which Update checks every half second through TestQuestCondition;
 * any failure or full success plays a fail or win effect. That effect ends by reporting the result
 * to the server through IsQuestClear. Reply handlers registered in Start stop the 20-second wait
 * timer and open result screens or message boxes. Kills add experience and gold and can level the
 * leader and pets locally. The expected call order is ConditionList, StartQuest, polling, then
 * QuitQuest.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestManager : MonoBehaviour
{
    /// <summary>
    /// Polling interval in seconds for Update: with 0.5, TestQuestCondition runs about twice a
    /// second while the component is enabled.
    /// </summary>
    private const float CHECK_QUEST_TIME = 0.5f;
    /// <summary>
    /// Effect prefab paths passed to CreateEffect, which loads them through
    /// ResourceManager.RetrieveObject; StartModeEffect, QuestDone and QuestFail pick one of these
    /// according to quest type and battle mode.
    /// </summary>
    public const string MISSION_START = "Resources/UI/Effects/FX_Mission_Start_01";
    public const string MISSION_COMPLITE = "Resources/UI/Effects/FX_Mission_Success_01";
    public const string MISSION_FAIL = "Resources/UI/Effects/FX_Mission_Failed_01";
    public const string Battle_START = "Resources/UI/Effects/FX_Battle_Start_01";
    public const string Battle_COMPLITE = "Resources/UI/Effects/FX_Battle_Win_01";
    public const string Battle_FAIL = "Resources/UI/Effects/FX_Battle_Lose_01";
    public const string Plunder_COMPLITE = "Resources/UI/Effects/FX_Battle_Plunder_Win_01";
    /// <summary>
    /// Holds the same path as Battle_COMPLITE, so both constants load the same prefab.
    /// </summary>
    public const string Plunder_COMPLITE_End = "Resources/UI/Effects/FX_Battle_Win_01";
    public const string Plunder_FAIL = "Resources/UI/Effects/FX_Battle_Plunder_End_01";
    public const string Battle_EXIT = "Resources/UI/Effects/FX_Battle_Exit_01";

    public const string TUTORIAL_PROLOGUE = "Resources/Effects/FX_Prologue_01_01";

    public enum DeadSignalState
    {
        DeadSignalState_FailQuest,
        DeadSignalState_ReviveHero,

        DeadSignalState_Max,
    };

    /// <summary>
    /// Start effect created by ModeStartEffect; that coroutine destroys it after its animation
    /// stops, and QuitQuest destroys it if it is still alive.
    /// </summary>
    private GameObject m_starteffectObject;

    /// <summary>
    /// Used only by the SendQuestClear property, which keeps the pending result in m_sendQuestClear
    /// as an encrypted string instead of as a plain enum value.
    /// </summary>
    ENG_Encryption m_cryption = new ENG_Encryption("KEY_HERE");

    //!<퀘스트 진행도 정보
    private int m_progressquestStep = 0;
    /// <summary>
    /// Conditions not yet started. For normal quests FindNextQuest removes each finished step, so
    /// the list shrinks by one per step; unlimited rounds reuse the whole list every round.
    /// </summary>
    private List<QuestCondition> m_conditionList;
    /// <summary>
    /// Conditions checked by TestQuestCondition. For normal quests it holds exactly the first
    /// remaining condition; in unlimited rounds FindNextRoundQuest makes it the same list object as
    /// m_conditionList.
    /// </summary>
    private List<QuestCondition> m_progressList;
    /// <summary>
    /// Conditions that have just been replaced. LateUpdate destroys and exits them and then sets
    /// this field to null, so the cleanup runs once per handover.
    /// </summary>
    private List<QuestCondition> m_oldprogressList;
    /// <summary>
    /// Step counter that FindNextQuest raises by one per started condition, so the first step is
    /// grade 1; GetLoadMapName uses it as the map index, and -1 yields an empty map name.
    /// </summary>
    private int m_progressquestGrade = 0;

    //! 타겟 몬스터 리스트(완료처리)
    private List<Monster> m_targetmonList = new List<Monster>();

    //! 퀘스트 장소 정보
    private Dictionary<int, Queue<Vector3>> m_questplacePos = new Dictionary<int, Queue<Vector3>>();
    /// <summary>
    /// Markers per grade, filled by InstallQuestPlace and drained by GetQuestPlaceEvent; the
    /// position queues in m_questplacePos above supply one spawn point per marker.
    /// </summary>
    private Dictionary<int, List<QuestPlaceEvent>> m_questplaceEvents = new Dictionary<int, List<QuestPlaceEvent>>();

    //! StageLevel
    private static QuestManager m_manager;
    /// <summary>
    /// Quest chosen for this run; StartQuest, QuestDone, the alarm builders and GetLoadMapName all
    /// read it, so it must be set before StartQuest.
    /// </summary>
    private QuestProperty m_SelectQuest;
    private QuestProperty m_LastQuest;
    private e_STAGE_LEVEL m_StageLevel;

    //! 누적정보
    private float m_accumExp;

    /// <summary>
    /// Leader character index; together with m_currentLevelChar it selects the LevelStatusTable row
    /// whose EXP is the next level threshold.
    /// </summary>
    private int m_currentIndex;
    /// <summary>
    /// Leader experience inside the current level. The remainder after a level-up stays here, so
    /// overflow carries into the next level.
    /// </summary>
    private float m_curretCharccumExp;
    /// <summary>
    /// Per-slot pet experience for slots 0 to 2, the same index passed to GetPetInfo; it is loaded
    /// in StartQuest and raised in IsLevelUp.
    /// </summary>
    private float[] m_currentPetccumExp = new float[3];
    private int m_currentLevelChar;
    /// <summary>
    /// Local pet levels for the same three slots; IsLevelUp raises them and sends them to PetWindow
    /// when a pet levels up.
    /// </summary>
    private int[] m_currentLevelPet = new int[3];

    /// <summary>
    /// Win or fail effect currently on screen; DestroyStart, DestroyFailStart or SkipQuestClearAnim
    /// destroys it and then reports the result.
    /// </summary>
    private GameObject m_questdoneUI;
    private GameObject m_IntrusionUI;
    private SpawnGroupInfo m_IntrusionGroup;
    /// <summary>
    /// Reward box dropped when the intrusion boss dies; StartQuest removes any box left over from
    /// an earlier run.
    /// </summary>
    private GameObject m_IntrutionBox;
    /// <summary>
    /// Set by IsDeadIntrusionBoss and cleared by StartQuest.
    /// </summary>
    private bool m_IsIntrusionKill;
    /// <summary>
    /// Number of intrusion kills counted so far in QuestAccumulative; once it exceeds the intrusion
    /// group's monster list size, intrusion kills give no reward.
    /// </summary>
    private int m_IntrusionKillCount;

    public delegate void EventAccumGoldDelegate(int gold);
    /// <summary>
    /// Called by the AccumGold setter with the new total on every assignment, including the reset
    /// to 0 in StartQuest.
    /// </summary>
    public EventAccumGoldDelegate m_eventaccumGoldFunc;
    private int m_accumGold;

    /// <summary>
    /// Portal spawn data used by InitPortal. When it is empty, InitPortal adds one entry at the
    /// world start position, so later calls reuse that entry.
    /// </summary>
    private List<DataPortal> m_portalList = new List<DataPortal>();

    /// <summary>
    /// Reward row for the selected quest. While it is null, QuestAccumulative grants nothing;
    /// StartQuest loads it, and ClearQuestTable and ExitQuest clear it.
    /// </summary>
    private QuestRewardInfoProperty m_questrewardProperty;
    /// <summary>
    /// Leader level row whose EXP is the amount needed to reach the next level; a null value turns
    /// off leader level-ups in IsLevelUp.
    /// </summary>
    private LevelStatusProperty m_levelstatusProperty;
    /// <summary>
    /// Character level at which each unique item type opens, read from the global variable table in
    /// Start; UniqueItemAlram compares these against the level before and after the quest.
    /// </summary>
    private Dictionary<e_ItemType, int> m_UniqueOpenLv = new Dictionary<e_ItemType, int>();
    /// <summary>
    /// Shop items that have an opening level above zero, collected in Start and scanned by
    /// ShopOpenAlram.
    /// </summary>
    private List<ShopItemProperty> m_LockShopList = new List<ShopItemProperty>();

    //! 펫 레벨 특성
    PetLevelProperty[] m_PetLevelProperty = new PetLevelProperty[3];

    #region Member
    /// <summary>
    /// Exposes the kill-target list itself, not a copy; StartQuest clears it in place, while the
    /// setter swaps in the caller's list.
    /// </summary>
    public List<Monster> TargetMonList
    {
        get
        {
            return m_targetmonList;
        }

        set
        {
            m_targetmonList = value;
        }
    }

    public bool AutoMoveCurrent
    {
        get;
        set;
    }

    #region QuestPlace
    /// <summary>
    /// Forgets every queued position and marker record for all grades; QuitQuest calls it during
    /// teardown. The marker objects themselves are not destroyed here.
    /// </summary>
    public void ResetQuestPlaceInfo()
    {
        m_questplacePos.Clear();
        m_questplaceEvents.Clear();
    }

    /// <summary>
    /// Queues a spawn position for a grade in arrival order. Each InstallQuestPlace call for that
    /// grade dequeues one position, so two AddQuestPlace(1, ...) calls allow two markers for grade
    /// 1.
    /// </summary>
    public void AddQuestPlace(int grade, Vector3 pos)
    {
        if (m_questplacePos.ContainsKey(grade))
        {
            Queue<Vector3> queueinfo = m_questplacePos[grade];
            queueinfo.Enqueue(pos);
            m_questplacePos[grade] = queueinfo;
        }
        else
        {
            Queue<Vector3> queueinfo = new Queue<Vector3>();
            queueinfo.Enqueue(pos);
            m_questplacePos.Add(grade, queueinfo);
        }
    }

    /// <summary>
    /// Registers a marker under its grade and creates the list on first use; GetQuestPlacePosisiton
    /// and GetQuestPlaceEvent read these lists.
    /// </summary>
    public void AddQuestEvent(int grade, QuestPlaceEvent placeevent)
    {
        if (m_questplaceEvents.ContainsKey(grade))
        {
            List<QuestPlaceEvent> eventlist = m_questplaceEvents[grade];
            eventlist.Add(placeevent);
            m_questplaceEvents[grade] = eventlist;
        }
        else
        {
            List<QuestPlaceEvent> eventlist = new List<QuestPlaceEvent>();
            eventlist.Add(placeevent);
            m_questplaceEvents.Add(grade, eventlist);
        }
    }
    #endregion

    public int ProgressQuestStep
    {
        get
        {
            return m_progressquestStep;
        }
        set
        {
            m_progressquestStep = value;
        }
    }

    /// <summary>
    /// Only conditions whose success type is findnpc or findplace get a marker, and all of them use
    /// m_progressquestStep as the grade, so each one takes the next queued position of that one
    /// grade.
    /// </summary>
    public void InstallQuestPlace()
    {
        List<QuestCondition> placelist = m_progressList.FindAll(x => x.SuccessType == QuestDoneType.findnpc ||
                                                                    x.SuccessType == QuestDoneType.findplace);
        foreach (QuestCondition stage in placelist)
        {
            stage.PlaceObject = InstallQuestPlace(m_progressquestStep, stage);
        }
    }

    /// <summary>
    /// Returns null when no positions exist at all or none for this grade. Otherwise it takes one
    /// queued position, so the grade needs at least as many positions as the markers requested;
    /// Dequeue on an emptied queue throws.
    /// </summary>
    public GameObject InstallQuestPlace(int grade, QuestCondition condition)
    {
        if (m_questplacePos.Count == 0)
        {
            return null;
        }

        if (m_questplacePos.ContainsKey(grade) == false)
        {
            return null;
        }

        Queue<Vector3> posqueue = m_questplacePos[grade];

        Vector3 pos = posqueue.Dequeue();
        GameObject questplaceResource = GameObjGenerator.Instance.GenerateQuestPlace(pos);

        // The marker starts as NOTFinish and is tied to its condition; GetQuestPlaceEvent later
        // finds it by its SUCCESS state.
        QuestPlaceEvent placeEvent = questplaceResource.AddComponent<QuestPlaceEvent>();
        placeEvent.MissionCondition = MissionState.NOTFinish;
        placeEvent.QuestConditionInfo = condition;

        AddQuestEvent(grade, placeEvent);

        return questplaceResource;
    }

    /// <summary>
    /// Returns the marker position nearest the main character by straight-line distance, or
    /// Vector3.zero when the grade has no markers. For example, markers 5 and 3 units away give the
    /// one at 3.
    /// </summary>
    public Vector3 GetQuestPlacePosisiton(int grade)
    {
        if (m_questplaceEvents.ContainsKey(grade) == false)
        {
            return Vector3.zero;
        }

        List<QuestPlaceEvent> eventlist = m_questplaceEvents[grade];

        // Starting from float.MaxValue makes the first marker always win the first comparison.
        float distance = float.MaxValue;
        Vector3 charPos = WorldManager.Instance.MainCharacter.transform.position;
        Vector3 targetpos = Vector3.zero;
        foreach (QuestPlaceEvent place in eventlist)
        {
            float placedistance = Vector3.Distance(charPos, place.transform.position);
            if (distance > placedistance)
            {
                distance = placedistance;
                targetpos = place.transform.position;
            }
        }

        return targetpos;
    }

    /// <summary>
    /// Removes at most one successful marker per call. It reports SUCCESS only when that removal
    /// empties the last grade left in the dictionary. For example, if grade 1 has two markers and
    /// both succeed, the first call returns NOTFinish and the second removes the grade; with no
    /// other grades it returns SUCCESS.
    /// </summary>
    public MissionState GetQuestPlaceEvent(int grade)
    {
        if (m_questplaceEvents.ContainsKey(grade) == false)
        {
            return MissionState.NOTFinish;
        }

        List<QuestPlaceEvent> eventlist = m_questplaceEvents[grade];
        QuestPlaceEvent destoryEvent = null;
        foreach (QuestPlaceEvent placeevent in eventlist)
        {
            if (placeevent.MissionCondition == MissionState.SUCCESS)
            {
                destoryEvent = placeevent;
                break;
            }
        }

        if (destoryEvent == null)
        {
            return MissionState.NOTFinish;
        }

        eventlist.Remove(destoryEvent);
        // Destroy on a component removes only the QuestPlaceEvent component, leaving its
        // GameObject in the scene.
        Destroy(destoryEvent);

        m_questplaceEvents[grade] = eventlist;

        if (eventlist.Count > 0)
        {
            return MissionState.NOTFinish;
        }

        m_questplaceEvents.Remove(grade);
        if (m_questplaceEvents.Count > 0)
        {
            return MissionState.NOTFinish;
        }

        // Once every marker is gone, target positions are reset to zero on the current conditions.
        foreach (QuestCondition progress in m_progressList)
        {
            progress.QuestTargetPosition = Vector3.zero;
        }

        return MissionState.SUCCESS;
    }

    #endregion

    #region List
    public List<QuestCondition> ConditionList
    {
        set
        {
            // Copying means that FindNextQuest's Remove calls change this manager's list and not
            // the caller's; every condition is also reset to NOTFinish.
            m_conditionList = new List<QuestCondition>(value);
            foreach (QuestCondition stage in m_conditionList)
            {
                stage.MissionStep = MissionState.NOTFinish;
            }
        }
    }
    /// <summary>
    /// Returns the live list, so callers see the conditions being checked right now, or null before
    /// StartQuest and after QuitQuest.
    /// </summary>
    public List<QuestCondition> ProgressList
    {
        get
        {
            return m_progressList;
        }
    }

    public int ProgressQuestGrande
    {
        get
        {
            return m_progressquestGrade;
        }
    }
    #endregion

    #region Quest Member
    public QuestProperty selectedquest
    {
        get
        {
            return m_SelectQuest;
        }

        set
        {
            m_SelectQuest = value;
        }
    }

    public QuestProperty LastQuest
    {
        get
        {
            return m_LastQuest;
        }
        set
        {
            m_LastQuest = value;
        }
    }

    public e_STAGE_LEVEL StageLevel
    {
        get
        {
            return m_StageLevel;
        }
        set
        {
            m_StageLevel = value;
        }
    }
    #endregion

    public SpawnGroupInfo IntrusionGroup
    {
        get
        {
            return m_IntrusionGroup;
        }
        set
        {
            m_IntrusionGroup = value;
        }
    }

    public bool IsIntrusionKill
    {
        get
        {
            return m_IsIntrusionKill;
        }
    }

    public int IntrusionKillCount
    {
        get
        {
            return m_IntrusionKillCount;
        }
        set
        {
            m_IntrusionKillCount = value;
        }
    }

    public List<DataPortal> PortalTriggers
    {
        get
        {
            return m_portalList;
        }
        set
        {
            m_portalList = value;
        }
    }
    public string GetLoadMapName()
    {
        return GetLoadMapName(false);
    }

    /// <summary>
    /// With initmap true the first map (index 0) is returned no matter how far the quest has
    /// progressed; otherwise the current grade picks the map, and an empty string means there are
    /// no conditions or the grade is -1.
    /// </summary>
    public string GetLoadMapName(bool initmap)
    {
        if (initmap)
        {
            return selectedquest.GetMapName(0);
        }

        if (m_conditionList == null)
        {
            return string.Empty;
        }

        if (m_progressquestGrade == -1)
        {
            return string.Empty;
        }
        
        return selectedquest.GetMapName(m_progressquestGrade);
    }

    /// <summary>
    /// Adds the reward for a killed character: boss values when IsQuestBoss is true, mob values
    /// otherwise. The experience goes to AccumExp and IsLevelUp, the gold to AccumGold. Nothing is
    /// granted before StartQuest has loaded the reward row.
    /// </summary>
    public void QuestAccumulative(Character chr)
    {
        if (m_questrewardProperty == null)
        {
            return;
        }

        if (chr.IsIntrusionGroup)
        {
            // 침입자 등장 후 보스몬스터가 죽었을 시
            Monster monster = WorldManager.Instance.Mobpos.Monsters.Find(rhs => rhs.ownercharacter == chr);

            // The intrusion boss is recognised as a monster of spawn type INTRUSIONBOSS whose ID
            // matches the first entry of the intrusion group's monster list.
            if (monster.Spawn_Type == SPAWN_GROUP_TYPE.INTRUSIONBOSS && monster.ID == m_IntrusionGroup.GetMonList()[0])
            {
                IsDeadIntrusionBoss(chr);
            }

            // 침입자 몬스터 리스트 카운트가 넘었을 경우 더이상 획득 불가능
            if (m_IntrusionKillCount > m_IntrusionGroup.GetMonList().Count)
            {
                return;
            }

            IntrusionKillCount++;
        }

        int exp = chr.IsQuestBoss ? m_questrewardProperty.BossExp : m_questrewardProperty.MobExp;
        AccumExp += exp;
        AccumGold += chr.IsQuestBoss ? m_questrewardProperty.BossGold : m_questrewardProperty.MobGold;
        IsLevelUp(exp);
    }

    /// <summary>
    /// Adds experience to the leader and to each living party pet and applies at most one level per
    /// call, because this is an if and not a loop. For example, with a threshold of 100, 90 stored
    /// and 30 gained, the value becomes 120, which is at least 100, leaving 20 and raising the
    /// level by one.
    /// </summary>
    public void IsLevelUp(int Exp)
    {
        // 퀘스트 레벨업 검사
        m_curretCharccumExp += Exp;
        // A null level row, either before StartQuest or after ClearQuestTable, skips the leader
        // entirely, but the pets below are still processed.
        if (m_levelstatusProperty != null && m_curretCharccumExp >= m_levelstatusProperty.EXP)
        {
            m_curretCharccumExp -= m_levelstatusProperty.EXP;
            m_currentLevelChar++;
            // Loading the next row moves the threshold on to the new level's requirement.
            m_levelstatusProperty = LevelStatusTable.GetLevelProperty(m_currentIndex, m_currentLevelChar);

            GameObjGenerator.Instance.GenerateLevelupSprite(IngamePlay.Instance.m_MainUI, -400.0f);

            Character character = WorldManager.Instance.MainCharacter;
            character.Chrdatainfo.CharLevel = m_currentLevelChar;
            character.AdjustAllStateDelegate(m_levelstatusProperty);

            QuestWindowAction.Instance.m_CharLevel.text = string.Format("Lv.{0}", character.Chrdatainfo.CharLevel);
            FieldWindowAction.MyObject.SendMessage("SetLockSkillIcon");

            // Only skills whose level requirement equals the new level exactly are handed to the
            // AI control state, so each skill is added once, at the level where it unlocks.
            AIControlState aistate = character.Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
            foreach (SkillProperty skillProperty in character.HaveSkills)
            {
                if (skillProperty.Hero_Lv_Condition != m_currentLevelChar)
                {
                    continue;
                }

                aistate.AddSkill(skillProperty);
            }
        }

        // Each of the three pet slots from the user info packet is checked on its own; a slot is
        // skipped when it is empty, when it has no level row (max level), or when no living party
        // pet has its PetUID.
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        for (int i = 0; i < 3; ++i)
        {
            if (userinfo.GetPetInfo(i) == null)
            {
                continue;
            }

            if (m_PetLevelProperty[i] == null)
            {
                continue;
            }

            Character petCharacter = WorldManager.Instance.MainCharacter.PartyPetList.Find(x => x != null && !x.IsDead && 
                                                                                                x.Chrdatainfo.UserUID == userinfo.GetPetInfo(i).PetUID);

            PetProperty m_PetProperty = Table<PetTable, PetProperty>.GetProperty(userinfo.GetPetInfo(i).PetIndex);

            if (petCharacter == null || m_PetProperty == null)
            {
                continue;
            }
            // 퀘스트에서는 경험치만 사용한다.
            m_currentPetccumExp[i] += Exp;
            // The pet's star rating picks the threshold: Growth_Group[Star - 1], so a 1-star pet
            // uses element 0. For example, Star 3 with Growth_Group[2] = 500 and 480 stored plus
            // 30 gives 510, leaving 10 and one level up.
            if (m_currentPetccumExp[i] < m_PetLevelProperty[i].Growth_Group[m_PetProperty.Star - 1])
            {
                continue;
            }

            m_currentPetccumExp[i] -= m_PetLevelProperty[i].Growth_Group[m_PetProperty.Star - 1];
            m_currentLevelPet[i]++;
            // Reaching PET_MAXLEVEL sets the row to null, so every later call skips this slot.
            if (NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL <= m_currentLevelPet[i])
            {
                m_PetLevelProperty[i] = null;
            }
            else
            {
                m_PetLevelProperty[i] = Table<PetLevelTable, PetLevelProperty>.GetProperty(m_currentLevelPet[i]);
            }

            petCharacter.AdjustAllStateDelegate();
            // Packs the slot into the high 16 bits and the level into the low bits; slot 2 at
            // level 15 gives 2 << 16 | 15 = 131087.
            int petsendParam = i << 16 | m_currentLevelPet[i];
            PetWindow.MyObject.SendMessage("PetLevelUpEffect", petsendParam);
        }

    }

    #region Properytis
    public float AccumExp
    {
        get
        {
            return m_accumExp;
        }
        set
        {
            m_accumExp = value;
        }
    }

    /// <summary>
    /// Each assignment fires m_eventaccumGoldFunc, so += in QuestAccumulative reports the running
    /// total after every kill.
    /// </summary>
    public int AccumGold
    {
        get
        {
            return m_accumGold;
        }
        set
        {
            m_accumGold = value;
            if (m_eventaccumGoldFunc != null)
            {
                m_eventaccumGoldFunc(m_accumGold);
            }
        }
    }
    #endregion

    #region Statics
    /// <summary>
    /// 인스턴스
    /// </summary>
    public static QuestManager Instance
    {
        get
        {
            // The first lookup takes the component from the GameObject named World and disables
            // it, which keeps Update from polling until something enables the component again.
            if (m_manager == null)
            {
                GameObject gameobj = GameObject.Find("World");
                m_manager = gameobj.GetComponent<QuestManager>();
                m_manager.enabled = false;
            }

            return m_manager;
        }
    }

    #endregion

    #region Base
    /// <summary>
    /// Does nothing without a packet manager. Otherwise each finish request is bound to
    /// StartWaitForPacket and each matching result to StopWaitForPacket, which arms and clears the
    /// 20-second reply timeout. Each result packet then gets its handler.
    /// </summary>
    private void Start()
    {
        if (cPacketManager.Instance == null)
        {
            return;
        }

        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishUnlimited, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishUnlimitedResult, StopWaitForPacket);

        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishQuest, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishQuestResult, StopWaitForPacket);

        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishBattleSeizer, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishBattleSeizerResult, StopWaitForPacket);

        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishBattleSeizer, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishBattleSeizerResult, StopWaitForPacket);

        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishUnderAttackSeizer, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishUnderAttackSeizerResult, StopWaitForPacket);

        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishPlunderSeizer, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_FinishPlunderSeizerResult, StopWaitForPacket);

        // Each handler returns -1 when the current battlefield does not match its mode, and 0 once
        // it has processed the reply.
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishUnlimitedResult, FinishUnlimitedResult);
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishQuestResult, QuestClearRes);
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishBattleSeizerResult, FinishBattleSeizerResult);
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishUnderAttackSeizerResult, FinishUnderAttackSeizerResult);
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_FinishPlunderSeizerResult, FinishPlunderSeizerResult);

        m_UniqueOpenLv.Clear();
        // The unique-item open levels are read as numbers from the global variable table and
        // truncated to int.
        m_UniqueOpenLv.Add(e_ItemType.ITEMTYPE_UNIQUE_WEAPON, (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL));
        m_UniqueOpenLv.Add(e_ItemType.ITEMTYPE_UNIQUE_ARMOR, (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ARMOR_LEVEL));
        m_UniqueOpenLv.Add(e_ItemType.ITEMTYPE_UNIQUE_WING, (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WING_LEVEL));
        m_UniqueOpenLv.Add(e_ItemType.ITEMTYPE_UNIQUE_PROTECT, (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_PROTECT_LEVEL));

        m_LockShopList.Clear();
        List<ShopItemProperty> LockShopList = Table<ShopTable, ShopItemProperty>.TableList.FindAll(rx => rx.OpenLevel > 0);
        foreach (ShopItemProperty lockShop in LockShopList)
        {
            ShopItemProperty item = new ShopItemProperty();
            item = lockShop;
            m_LockShopList.Add(item);
        }
    }

    /// <summary>
    /// True when every remaining condition is among the conditions in progress. With remaining [A]
    /// and progress [A], nothing is left, so it is true; with [A, B] and [A], B is left, so it is
    /// false and TestQuestCondition opens a portal.
    /// </summary>
    private bool IsFinishQuest()
    {
        List<QuestCondition> sub = new List<QuestCondition>(m_conditionList);
        foreach (QuestCondition stage in m_progressList)
        {
            sub.Remove(stage);
        }
        if (sub.Count <= 0)
        {
            return true;
        }

        return false;
    }

    //! 퀘스트 완료가 가능한가?
    private bool m_messageBox;
    private float timecheck;
    /// <summary>
    /// Counts down frame time; adding the interval instead of setting it keeps the average period
    /// at 0.5 s. For example, -0.02 becomes 0.48. A null argument tells conditions this is a timed
    /// check.
    /// </summary>
    private void Update()
    {
        timecheck -= Time.deltaTime;
        if (timecheck < 0.0f)
        {
            timecheck += CHECK_QUEST_TIME;

            TestQuestCondition(null);
        }
    }

    private bool IsUnlimitedClear()
    {
        return SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound >= NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAX_ROUND;
    }

    /// <summary>
    /// Unlimited quests advance by round and others by condition; false means no new step was
    /// started.
    /// </summary>
    public bool FindNextProgressList()
    {
        if (selectedquest.IsUnlimitedQuest())
        {
            return FindNextRoundQuest();
        }
        else
        {
            return FindNextQuest();
        }
    }

    /// <summary>
    /// Returns true when unlimited mode has not started. Below the last round it either runs
    /// FinishRound and returns false when a next-map portal applies, or restarts every condition
    /// for a new round. At or past the last round it hands the conditions to LateUpdate, marks the
    /// round clear and restarts FinishRound.
    /// </summary>
    private bool FindNextRoundQuest()
    {
        if (SingletonMonoBehaviour<UnlimitedManager>.Instance.IsUnlimitedModeStart == false)
        {
            return true;
        }

        if (SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound < NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAX_ROUND)
        {
            if (SingletonMonoBehaviour<UnlimitedManager>.Instance.IsNextMapPortal())
            {
                SingletonMonoBehaviour<UnlimitedManager>.Instance.StartCoroutine("FinishRound");
                return false;
            }
            // The progress list becomes the same object as the condition list, so all conditions
            // are checked every round.
            m_progressList = m_conditionList;
            foreach (QuestCondition stage in m_progressList)
            {
                stage.MissionStep = MissionState.NOTFinish;
                stage.Start();
            }
            SingletonMonoBehaviour<UnlimitedManager>.Instance.StartCoroutine("RoundInit");
            return true;
        }
        else
        {
            if (IsUnlimitedClear())
            {
                m_oldprogressList = m_progressList;
                SingletonMonoBehaviour<UnlimitedManager>.Instance.IsRoundClear = true;
                // Stopping by name first makes the call restart FinishRound instead of running a
                // second copy.
                SingletonMonoBehaviour<UnlimitedManager>.Instance.StopCoroutine("FinishRound");
                SingletonMonoBehaviour<UnlimitedManager>.Instance.StartCoroutine("FinishRound");
                return false;
            }           
        }

        return true;
    }

    /// <summary>
    /// Removes finished conditions from the remaining list, keeps a copy for LateUpdate cleanup,
    /// then starts the first remaining condition as the next grade. With remaining [A, B, C] and
    /// progress [A], it leaves [B, C], starts B and sets the grade to 2. It returns false when
    /// nothing remains.
    /// </summary>
    private bool FindNextQuest()
    {
        if (m_progressList != null)
        {
            foreach (QuestCondition stage in m_progressList)
            {
                m_conditionList.Remove(stage);
            }
            // A copy is needed because the progress list is cleared in place just below.
            m_oldprogressList = new List<QuestCondition>(m_progressList);
        }

        if (m_conditionList.Count <= 0)
        {
            return false;
        }

        if (m_progressList == null)
        {
            m_progressList = new List<QuestCondition>();
        }
        else
        {
            m_progressList.Clear();
        }

        m_progressList.Add(m_conditionList[0]);
        ++m_progressquestGrade;

        foreach (QuestCondition stage in m_progressList)
        {
            stage.MissionStep = MissionState.NOTFinish;
            stage.Start();
        }

        // The game timer restarts with every new step, not only at the start of the quest.
        SingletonMonoBehaviour<GameTimer>.Instance.StartTimer();

        return true;
    }

    private bool m_IsFriendPetUse;
    /// <summary>
    /// Cleared by StartQuest; the seizer result handlers read it to decide whether to register the
    /// first seizer party member as a friend pet.
    /// </summary>
    public bool IsFriendPetUse
    {
        get
        {
            return m_IsFriendPetUse;
        }
        set
        {
            m_IsFriendPetUse = value;
        }
    }

    public void ClearQuestTable()
    {
        m_questrewardProperty = null;
        m_levelstatusProperty = null;
    }

    /// <summary>
    /// Resets per-run state and starts the first step; it does nothing when no conditions are set.
    /// In single play the leader and pet values are not reloaded from the server, so the level
    /// lookups use whatever values the fields already hold.
    /// </summary>
    public void StartQuest()
    {
        if ((m_conditionList == null) || (m_conditionList.Count <= 0))
            return;

        CharacterDataInfo leaderchardatainfo = null;

        if (StageTestor.IsSinglePlay == false)
        {
            leaderchardatainfo = cPacketManager.Instance.LeaderCharacterDataInfo();

            m_accumExp = 0.0f;

            m_currentIndex = leaderchardatainfo.Index;
            m_curretCharccumExp = leaderchardatainfo.CharExp;
            m_currentLevelChar = leaderchardatainfo.CharLevel;
        }
        // The first poll comes one interval after the start, not on the next frame.
        timecheck = CHECK_QUEST_TIME;

        SingletonMonoBehaviour<GameTimer>.Instance.InitTimer();

        AccumGold = 0;
        m_IntrusionGroup = null;
        m_IsIntrusionKill = false;

        // 레벨 게이지 셋
        m_levelstatusProperty = LevelStatusTable.GetLevelProperty(m_currentIndex, m_currentLevelChar);
        m_questrewardProperty = Table<QuestRewardInfoTable, QuestRewardInfoProperty>.GetProperty(selectedquest.ID);

        m_targetmonList.Clear();

        m_progressquestGrade = 0;
        m_progressquestStep = 0;

        m_IsFriendPetUse = false;

        WorldManager.Instance.KillCount = 0;
        WorldManager.Instance.BossKillCount = 0;

        IngamePlay.Instance.CanGoBackMenu = true;
        // None means no result has been recorded, so the no-argument IsQuestClear retry does
        // nothing until a result is set.
        SendQuestClear = SendQuestState.None;

        if (StageTestor.IsSinglePlay == false)
        {
            PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
            for (int i = 0; i < 3; ++i)
            {
                // An empty slot only resets its experience; IsLevelUp skips the slot because
                // GetPetInfo returns null for it.
                if (userInfo.GetPetInfo(i) == null)
                {
                    m_currentPetccumExp[i] = 0;
                    continue;
                }

                PetInfo userPetInfo = userInfo.GetPetInfo(i);
                m_currentPetccumExp[i] = userPetInfo.PetExp;
                m_currentLevelPet[i] = userPetInfo.Level;

                // A pet already at max level gets a null row so IsLevelUp never tries to level it.
                if (userPetInfo.Level >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL)
                {
                    m_PetLevelProperty[i] = null;
                }
                else
                {
                    m_PetLevelProperty[i] = Table<PetLevelTable, PetLevelProperty>.GetProperty(userPetInfo.Level);
                }
            }
        }
        // DestroyImmediate removes a reward box from an earlier run at once, instead of at the end
        // of the frame.
        if (m_IntrutionBox != null)
        {
            DestroyImmediate(m_IntrutionBox);
        }

        // For normal quests this starts the first condition and sets the grade to 1.
        FindNextProgressList();
    }
    public void CreateSeizerPlunderStartEffect()
    {
        if (selectedquest != null && selectedquest.QUEST_TYPE == (int)eQUEST_TYPE.SEIZER)
        {
            SingletonMonoBehaviour<SeizerManager>.Instance.SeizerClearEffect();
        }
    }

    /// <summary>
    /// Searches the remaining conditions, not the full original set, and returns the first one with
    /// the given success type, or null before ConditionList is set.
    /// </summary>
    public QuestCondition GetQuestCondition(QuestDoneType type)
    {
        if (m_conditionList == null)
        {
            return null;
        }

        return m_conditionList.Find(x => x.SuccessType == type);
    }

    /// <summary>
    /// Shared guard for both RemoveFindMonster overloads: fighting must be active, both lists must
    /// be non-empty, and the first condition in progress must be a QuestCondition_FindMonster.
    /// </summary>
    private bool CheckRemoveFindMonster()
    {
        if (WorldManager.Instance.StopFight)
        {
            return false;
        }

        if ((m_conditionList == null) || (m_conditionList.Count <= 0))
        {
            return false;
        }

        if ((m_progressList == null) || (m_progressList.Count <= 0))
        {
            return false;
        }

        QuestCondition_FindMonster findMonster = Instance.ProgressList[0] as QuestCondition_FindMonster;
        if (findMonster == null)
        {
            return false;
        }

        return true;
    }

    public void RemoveFindMonster(Character deadchr)
    {
        if (CheckRemoveFindMonster() == false)
        {
            return;
        }

        QuestCondition_FindMonster findMonster = Instance.ProgressList[0] as QuestCondition_FindMonster;
        findMonster.RemoveFindMonster(deadchr);
    }

    public void RemoveFindMonster(Monster deadmob)
    {
        if (CheckRemoveFindMonster() == false)
        {
            return;
        }

        QuestCondition_FindMonster findMonster = Instance.ProgressList[0] as QuestCondition_FindMonster;
        findMonster.RemoveFindMonster(deadmob);
    }

    /// <summary>
    /// Checks each unfinished condition once with param, which is null from Update. Any FAILED
    /// condition ends the run as a possible failure, and all SUCCESS conditions advance or win. A
    /// mix of states does nothing until a later check.
    /// </summary>
    public void TestQuestCondition(Object param)
    {
        if (WorldManager.Instance.StopFight)
        {
            return;
        }

        if ((m_conditionList == null) || (m_conditionList.Count <= 0))
        {
            return;
        }

        if ((m_progressList == null) || (m_progressList.Count <= 0))
        {
            return;
        }

        foreach (QuestCondition stage in m_progressList)
        {
            if (stage.MissionStep == MissionState.NOTFinish)
            {
                stage.MissionStep = stage.CompleteCondition(param);

                // Because only NOTFinish conditions are checked, the reward item spawns once, at
                // the moment a condition turns SUCCESS, and only for a non-zero compensation
                // index.
                if (stage.MissionStep == MissionState.SUCCESS && stage.QuestScriptData.compensationIndex != 0)
                {
                    GameObjGenerator.Instance.GenerateItemCompensation(stage.QuestScriptData.compensationIndex);
                }
            }
        }

        // 조건을 달성하지 못하면 실패
        List<QuestCondition> progressList = m_progressList.FindAll(x => x.MissionStep == MissionState.FAILED);
        if (progressList.Count > 0)
        {
            WorldManager.Instance.StopFight = true;
            IngamePlay.Instance.CanGoBackMenu = false;
            // Disabling the component stops Update polling, so the failure is handled once.
            this.enabled = false;
            CheckQuestFailCheck();            
        }
        else
        {
            List<QuestCondition> progressClearList = m_progressList.FindAll(x => x.MissionStep == MissionState.SUCCESS);
            // Every condition in progress must be SUCCESS: one of one advances, one of two does
            // not.
            if (progressClearList.Count == m_progressList.Count)
            {
                if (selectedquest.IsUnlimitedQuest())
                {
                    // False together with the last round cleared means a win; false otherwise
                    // means a next-map portal, so a portal opens and all mobs are removed. True
                    // means a new round has already started.
                    if (FindNextRoundQuest() == false)
                    {
                        if (IsUnlimitedClear())
                        {
                            SetQuestWinAction();
                        }
                        else
                        {
                            InitPortal();
                            AllMobDead();
                        }
                    }
                    else
                    {
                        SetNextRoundAction();
                    }
                }
                else
                {
                    // 퀘스트가 끝난 상황
                    if (IsFinishQuest())
                    {
                        SetQuestWinAction();
                    }
                    else
                    {
                        // Steps remain, so a portal is opened; InitPortal sets the condition to
                        // MOVEPORTAL, which is neither FAILED nor SUCCESS, so later polls do not
                        // enter this branch again.
                        InitPortal();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The current QuestPlayState can overrule a failure; when the game is in any other state, the
    /// failure stands. An overruled failure is handled as a win.
    /// </summary>
    private void CheckQuestFailCheck()
    {
        bool failcheck = true;
        QuestPlayState questState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as QuestPlayState;
        if (questState != null)
        {
            failcheck = questState.CheckQuestFail();
        }

        if (failcheck)
        {
            WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_Lose;
            QuestFail();
        }
        else
        {
            SetQuestWinAction();
        }
    }

    /// <summary>
    /// Pauses the fight and locks the menu; WaitNextRoundAction clears the monsters and resumes
    /// about 2.1 seconds later.
    /// </summary>
    private void SetNextRoundAction()
    {
        WorldManager.Instance.StopFight = true;
        IngamePlay.Instance.CanGoBackMenu = false;
        StartCoroutine("WaitNextRoundAction");
    }

    /// <summary>
    /// Puts every living character in the world list into the die state, destroys each monster's
    /// bot object and clears the monster list. It expects the first condition in progress to be a
    /// QuestCondition_FindMonster, whose tracking is cleared as well.
    /// </summary>
    private void AllMobDead()
    {
        foreach (Character target in WorldManager.Instance.m_characterObjList)
        {
            if (target == null || target.IsDead)
            {
                continue;
            }

            target.NavAgent.Stop();
            target.Machine.EnableState(StateGroupType.Character, StateType.die);
        }

        foreach (Monster mob in WorldManager.Instance.Mobpos.Monsters)
        {
            Destroy(mob.bot.gameObject);
        }

        QuestCondition_FindMonster findMonster = Instance.ProgressList[0] as QuestCondition_FindMonster;
        findMonster.RemoveAllFindMonster();

        WorldManager.Instance.Mobpos.Monsters.Clear();
    }

    /// <summary>
    /// Disables polling and restarts WaitQuestWinAction by name, so a repeated call does not run
    /// two win sequences.
    /// </summary>
    private void SetQuestWinAction()
    {
        WorldManager.Instance.StopFight = true;
        IngamePlay.Instance.CanGoBackMenu = false;
        this.enabled = false;

        StopCoroutine("WaitQuestWinAction");
        StartCoroutine("WaitQuestWinAction");
    }

    /// <summary>
    /// Does the same as SetQuestWinAction but calls QuestDone at once, without the clear animation
    /// and delay.
    /// </summary>
    private void DirectQuestWinAction()
    {
        WorldManager.Instance.StopFight = true;
        IngamePlay.Instance.CanGoBackMenu = false;
        this.enabled = false;

        QuestDone();
    }

    /// <summary>
    /// Marks the current condition MOVEPORTAL and spawns portals. Without portal data, one portal
    /// is made at the world start position with rotation 0 and its data is stored, so later calls
    /// reuse it. Otherwise one portal is made for each stored entry.
    /// </summary>
    private void InitPortal()
    {
        m_progressList[0].MissionStep = MissionState.MOVEPORTAL;

        if (m_portalList == null || m_portalList.Count <= 0)
        {
            DataPortal data = new DataPortal();
            data.position = WorldManager.Instance.StartPosition;
            data.rotation = 0.0f;

            GameObject portalPrefab = GameObjGenerator.Instance.CreatePortalObject(true);
            portalPrefab.transform.position = data.position;
            portalPrefab.transform.rotation = Quaternion.Euler(new Vector3(0.0f, data.rotation, 0.0f));

            PortalTrigger trigger = portalPrefab.GetComponent<PortalTrigger>();
            if (trigger == null)
            {
                trigger = portalPrefab.AddComponent<PortalTrigger>();
            }
            trigger.m_dataPortal = data;

            m_portalList.Add(data);
        }
        else
        {
            foreach (DataPortal portal in m_portalList)
            {
                GameObject portalPrefab = null;

                // At grade 1 in tutorial mode the portal object is created with false instead of
                // true.
                if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode) && m_progressquestGrade == 1)
                {
                    portalPrefab = GameObjGenerator.Instance.CreatePortalObject(false);
                }
                else
                {
                    portalPrefab = GameObjGenerator.Instance.CreatePortalObject(true);
                }
                
                PortalTrigger trigger = portalPrefab.GetComponent<PortalTrigger>();
                if (trigger == null)
                {
                    trigger = portalPrefab.AddComponent<PortalTrigger>();
                }
                SphereCollider sphere = portalPrefab.GetComponent<SphereCollider>();
                // A sphere trigger of radius 2, its centre raised 0.5, is added only when the
                // prefab has none; an existing collider is kept as it is.
                if (sphere == null)
                {
                    sphere = portalPrefab.AddComponent<SphereCollider>();
                    Vector3 center = sphere.center;
                    center.y = 0.5f;
                    sphere.center = center;
                    sphere.radius = 2.0f;
                }
                portalPrefab.transform.position = portal.position;
                portalPrefab.transform.rotation = Quaternion.Euler(new Vector3(0.0f, portal.rotation, 0.0f));
                trigger.m_dataPortal = portal;
            }
        }
    }

    /// <summary>
    /// Waits 0.1 s, clears all mobs, then waits 2 s before resuming the fight and unlocking the
    /// menu.
    /// </summary>
    private IEnumerator WaitNextRoundAction()
    {
        yield return (new WaitForSeconds(0.1f));

        AllMobDead();

        yield return (new WaitForSeconds(2.0f));

        WorldManager.Instance.StopFight = false;
        IngamePlay.Instance.CanGoBackMenu = true;
        yield break;
    }

    /// <summary>
    /// Marks the quest won, starts the seizer clear animation and a 2-second frame effect, and
    /// calls QuestDone halfway through, after 1 second.
    /// </summary>
    private IEnumerator WaitQuestWinAction()
    {
        WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_Win;

        SingletonMonoBehaviour<SeizerManager>.Instance.StartClearAnimation();
        
        float effecttime = 2.0f;
        WindowManager.Instance.FrameDamageEffect(effecttime);

        yield return (new WaitForSeconds(effecttime/2));
        QuestDone();
        yield break;
    }

    private void OnEnable()
    {
    }
    /// <summary>
    /// Ends a run: resets and exits every remaining condition, destroys the objects of replaced
    /// conditions, clears place data and progress fields, and destroys the start effect.
    /// StopAllCoroutines also cancels pending reply timeouts and effect sequences.
    /// </summary>
    public void QuitQuest()
    {
        if (m_conditionList != null)
        {
            foreach (QuestCondition progress in m_conditionList)
            {
                progress.MissionStep = MissionState.NOTFinish;
                progress.Exit();
                progress.DestoryObject();
            }
        }

        if (m_oldprogressList != null)
        {
            foreach (QuestCondition progress in m_oldprogressList)
            {
                progress.DestoryObject();
            }
        }

        ResetQuestPlaceInfo();

        m_conditionList = null;
        m_progressList = null;
        m_oldprogressList = null;
        m_progressquestGrade = 0;

        if (m_starteffectObject != null)
        {
            Destroy(m_starteffectObject);
            m_starteffectObject = null;
        }

        StopAllCoroutines();

        ClearQuestTable();
    }

    /// <summary>
    /// Marks the win and picks the effect: unlimited uses the battle win, seizer uses a plunder or
    /// battle variant, tutorial frees cached resources and uses the prologue, and anything else
    /// uses the mission complete. Only the first child animation plays at first; DestroyStart plays
    /// the rest in turn.
    /// </summary>
    public void QuestDone()
    {
        WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_Win;

        string resource = string.Empty;

        if (selectedquest.IsUnlimitedQuest())
        {
            resource = Battle_COMPLITE;
        }
        else if (selectedquest.QUEST_TYPE == (int)eQUEST_TYPE.SEIZER)
        {
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder))
            {
                PKT_FinishPlunderSeizer packetFinish = (PKT_FinishPlunderSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer);
                PKT_FindPlunderSeizerResult packetResult = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);
                // In plunder mode it is a plunder win when the tower-pet death count in the finish
                // packet equals the size of the tower-pet list; otherwise a dead main player shows
                // the plunder fail effect and anything else the ordinary win.
                if (packetFinish.TowerPetDeadCont == packetResult.PlunderTowerPetList.Count)
                {
                    resource = QuestManager.Plunder_COMPLITE;
                }
                else if (PartyManager.Instance.MainPlayerDead())
                {
                    resource = QuestManager.Plunder_FAIL;
                }
                else
                {
                    resource = QuestManager.Battle_COMPLITE;
                }
            }
            else
            {
                resource = QuestManager.Battle_COMPLITE;
            }
        }
        else if (selectedquest.QUEST_TYPE == (int)eQUEST_TYPE.Tutorial)
        {
            // 튜토리얼 게임 메모리 정리.
            ResourceManager.Instance.ClearResourceMap();
            SoundManager.Instance.ClearSound();

            // A forced collection right after clearing the resource and sound caches frees
            // tutorial memory before the prologue effect loads.
            System.GC.Collect();

            TutorialModeState tutorialState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as TutorialModeState;
            tutorialState.MySequence.gameObject.SetActive(false);
            resource = QuestManager.TUTORIAL_PROLOGUE;
        }
        else
        {
            resource = MISSION_COMPLITE;
        }
        m_questdoneUI = CreateEffect(resource, WindowManager.Instance.MainUIWindow.transform);

        Vector3 pos = m_questdoneUI.transform.localPosition;
        // A local z of -100 moves the effect forward within the main UI window.
        pos.z = -100.0f;
        m_questdoneUI.transform.localPosition = pos;

        Animation[] anims = m_questdoneUI.GetComponentsInChildren<Animation>();
        if (selectedquest.QUEST_TYPE == (int)eQUEST_TYPE.Tutorial)
        {
            SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(m_questdoneUI);
        }
        
        foreach (Animation anim in anims)
        {
            anim.gameObject.SetActive(false);
            anim.Stop();
        }

        // This assumes the effect has at least one Animation in its children; index 0 is the one
        // shown first.
        anims[0].gameObject.SetActive(true);
        anims[0].Play();

        StopCoroutine("DestroyStart");
        // The array is the single argument that StartCoroutine by name allows.
        StartCoroutine("DestroyStart", anims);
    }

    private void QuestFail()
    {
        // The cleanup timer starts before the effect exists, but the 4.5-second wait means
        // m_questdoneUI is set by the time it is read.
        StartCoroutine(DestroyFailStart(4.5f));

        string resource = string.Empty;
        // Outside battle mode the mission fail effect is used; unlimited shows the exit effect;
        // every other battle mode, plunder included, shows the battle fail effect.
        if (WorldManager.Instance.IsBattleMode() == false)
        {
            resource = MISSION_FAIL;
        }
        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
        {
            resource = Battle_EXIT;
        }
        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder))
        {
            resource = Battle_FAIL;
        }
        else
        {
            resource = Battle_FAIL;
        }

        m_questdoneUI = CreateEffect(resource, WindowManager.Instance.MainUIWindow.transform);
    }

    //! 침입자 보스 등장
    public void IntrusionBoss()
    {
        // Seizer quests and groups that are not of the boss type show no warning; otherwise the
        // fight pauses, a warning panel is added under the quest window's warning parent, and
        // WaitWarning resumes after 2 seconds.
        if (selectedquest.QUEST_TYPE == (int)eQUEST_TYPE.SEIZER ||
            m_IntrusionGroup.TYPE != SPAWN_GROUP_TYPE.INTRUSIONBOSS)
        {
            return;
        }

        WorldManager.Instance.StopFight = true;

        m_IntrusionUI = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/WarningBG_01");
        m_IntrusionUI = NGUITools.AddChild(QuestWindowAction.Instance.m_WarningParent, m_IntrusionUI);

        StartCoroutine("WaitWarning");
    }

    //! 침입자 알람 메시지
    public void IntrusionAlram()
    {
        // Restarting by name keeps one alarm sequence running even if the alarm is raised again.
        StopCoroutine("WaitAlram");
        StartCoroutine("WaitAlram");
    }

    //! 침입자 보스 사망
    public void IsDeadIntrusionBoss(Character chr)
    {
        // Flags the kill, shows the kill alarm and drops a box. The box's world position goes
        // through the main camera to a screen point and then through the UI camera back to a UI
        // position with z set to 0, so the box appears over the boss; it is parented to the black
        // hole parent, which is also its target.
        m_IsIntrusionKill = true;

        RealTimeAlramManager.Instance.ShowAlram(RealTimeAlramAction.AlramType.INTRUTION_KILL, 0);

        // 아이템 박스 생성
        IntrusionBoxItem items = GameObjGenerator.Instance.CreateDropItem<IntrusionBoxItem>(chr, "IntrusionItemBox", 1.0f, null);

        // 화면에 생성
        Vector3 Worldpos = SingletonMonoBehaviour<CameraManager>.Instance.m_mainCamera.WorldToScreenPoint(chr.transform.position);
        items.transform.position = WindowManager.Instance.CameraMainUI.ScreenToWorldPoint(Worldpos);
        items.transform.localPosition = new Vector3(items.transform.localPosition.x, items.transform.localPosition.y, 0.0f);
        items.m_Target = QuestWindowAction.Instance.m_BlackHoleParent;
        items.transform.parent = QuestWindowAction.Instance.m_BlackHoleParent.transform;
        m_IntrutionBox = items.gameObject;
    }

    /// <summary>
    /// In a quest-only battlefield with a boss talk defined, plays the talk and waits for it to
    /// end. Unless repeat-play mode is active, it then shows the NPC alarm popup. After that it
    /// adds the battle start panel, waits 1 second and resumes the fight.
    /// </summary>
    private IEnumerator WaitAlram()
    {
        if (WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_Quest) &&
            TalkTable.IsTalk(TalkAction.TalkType.INTRUTION_BOSS, 0))
        {
            WorldManager.Instance.StopFight = true;

            TalkState state = IngamePlay.Instance.GotoTalkState(TalkTable.GetTalk(TalkAction.TalkType.INTRUTION_BOSS, 0), false);
            state.Sequence.StopCoroutine("StoryIng");
            yield return state.Sequence.StartCoroutine("StoryIng");
        }

        if (!WorldManager.Instance.StopFight)
        {
            WorldManager.Instance.StopFight = true;
        }

        if (!SingletonMonoBehaviour<RepeatQuestManager>.Instance.PlayMode)
        {
            bool IsShow = ShowAlramIntrusion(m_IntrusionGroup.GetMonList()[0]);
            if (IsShow)
            {
                // The popup stays for at most 2 seconds, and a left mouse click ends the wait
                // early; each pass yields one frame.
                float CurrentTime = Time.time + 2.0f;
                while (CurrentTime > Time.time)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        break;
                    }
                    yield return null;
                }
                // If the popup is still the active modal, it is closed so play can continue.
                if (WindowManager.Instance.Modalbase.IsActivitedModal())
                {
                    WindowManager.Instance.FallBack();
                }
            }
        }

        m_IntrusionUI = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/Battle_Start");
        m_IntrusionUI = NGUITools.AddChild(IngamePlay.Instance.MainUIPanel, m_IntrusionUI);

        // 퀘스트 시작 효과 대기시간
        yield return new WaitForSeconds(1.0f);
        if (WorldManager.Instance.StopFight)
        {
            WorldManager.Instance.StopFight = false;
        }

        yield break;
    }

    private IEnumerator WaitWarning()
    {
        yield return new WaitForSeconds(2.0f);

        WorldManager.Instance.StopFight = false;

        yield break;
    }

    private bool ShowAlramIntrusion(int BossID)
    {
        // No popup is shown for a quest with alarm ID 0 or when the NPC alarm modal is not
        // available; a true result makes WaitAlram wait for the popup.
        if (selectedquest.AlramID == 0)
        {
            return false;
        }
        AlramNpcPopup AlramUI = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
        if (AlramUI == null)
        {
            return false;
        }
        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
        AlramNpcInfo info = new AlramNpcInfo();
        AlramNpcProperty alramProperty = Table<AlramNpcTable, AlramNpcProperty>.GetProperty(selectedquest.AlramID);
        info.Property = alramProperty;
        info.TabType = 202;
        info.Type = 200;
        AlramUI.SetAlramNcpProperty(info, null);
        return true;
    }

    /// <summary>
    /// After the wait, checks the effect's first child animation once a second until it stops,
    /// destroys the effect, waits one frame, then reports failure to the server.
    /// </summary>
    private IEnumerator DestroyFailStart(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Animation anim = m_questdoneUI.GetComponentInChildren<Animation>();
        while (true)
        {
            if (anim.isPlaying)
            {
                yield return new WaitForSeconds(1.0f);
            }
            else
            {
                break;
            }
        }

        Destroy(m_questdoneUI);
        m_questdoneUI = null;

        yield return null;
        IsQuestClear(false);
    }

    /// <summary>
    /// After 4.5 s, plays the animations in order. When the current one stops and another remains,
    /// the next is shown and started, and the previous is hidden one frame later so the two overlap
    /// for one frame. With three animations, max is 2, so 0, 1 and 2 play before the clear is
    /// reported.
    /// </summary>
    private IEnumerator DestroyStart(Animation[] anim)
    {
        yield return new WaitForSeconds(4.5f);

        int count = 0;
        int max = anim.Length - 1;

        while (true)
        {
            if (anim[count].isPlaying)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                if (count < max)
                {
                    int old = count++;
                    anim[count].gameObject.SetActive(true);
                    anim[count].Play();

                    yield return null;
                    anim[old].gameObject.SetActive(false);

                    yield return new WaitForSeconds(0.1f);
                }
                else
                {
                    break;
                }
            }
        }

        Destroy(m_questdoneUI);
        m_questdoneUI = null;

        yield return null;
        IsQuestClear(true);
    }

    /// <summary>
    /// Stops every coroutine, including the effect sequences and any reply timeout, removes the
    /// effect and reports a clear at once, whatever the animation was showing.
    /// </summary>
    public void SkipQuestClearAnim()
    {
        StopAllCoroutines();
        if (m_questdoneUI != null)
        {
            Destroy(m_questdoneUI);
            m_questdoneUI = null;
        }
        IsQuestClear(true);
    }

    private void ReturnGame()
    {
        IngamePlay.Instance.CanGoBackMenu = true;
    }

    /// <summary>
    /// Clears the quest party, stops the timer, drops the reward row, closes the timeout flag,
    /// returns to the in-game state and resets the recorded result to None.
    /// </summary>
    private void ExitQuest()
    {
        PartyManager.Instance.QuestMemberList.Clear();
        SingletonMonoBehaviour<GameTimer>.Instance.EndTimer();

        m_questrewardProperty = null;
        m_messageBox = false;
        IngamePlay.Instance.CanGoBackMenu = true;
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);

        SendQuestClear = SendQuestState.None;
    }

    /// <summary>
    /// Registers the friend pet before the battlefield check, so on a successful reply that happens
    /// even when the handler then returns -1. In seizer battle it stops the timeout, shows error
    /// boxes for failures, and on success saves the tutorial step and opens the seizer result.
    /// </summary>
    private int FinishBattleSeizerResult(cPacket packet, string jsonpacket)
    {
        PKT_FinishBattleSeizerResult recvPacket = (PKT_FinishBattleSeizerResult)packet;

        PKT_FinishBattleSeizer clearPacket = (PKT_FinishBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizer);

        if (recvPacket.ResultCode == (int)PKT_FinishBattleSeizerResult.e_ResultCode.SUCCESS && PartyManager.Instance.SeizerMemberList.Count > 0 && QuestManager.Instance.IsFriendPetUse)
        {
            long petUID = PartyManager.Instance.SeizerMemberList[0].UserUID;
            PKT_GetUserInfoResult temperoryResult = cPacketManager.Instance.GetUserInfoResult();
            temperoryResult.SetFriendPet(petUID);
        }

        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer) == false)
        {
            return -1;
        }

        StopWaitForPacket();
        if (recvPacket.ResultCode != (int)PKT_FinishBattleSeizerResult.e_ResultCode.SUCCESS)
        {
            // A seizer-not-initialised error uses the tutorial callback during the tutorial;
            // otherwise it returns to town with a seizer info retry pending. Any other error
            // returns to the seizer main screen.
            if (recvPacket.ResultCode == (int)PKT_FinishBattleSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                if (NewTutorialManager.Instance.isTutorial())
                {
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial);
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recvPacket, null) , OnReturnBackTownWindow);
                }
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recvPacket, null), ReturnToSeizerMain);
            }
            return -1;
        }

        NewTutorialManager.Instance.SendSaveSeizerMode_12();
        IngamePlay.Instance.GotoSeizerResult();

        // Only the IsBossReward flag of the finish request packet is read here, to trigger the
        // social event.
        if (clearPacket.IsBossReward)
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.EventFirstimeSeizerWithInviters();
        }
        return 0;
    }

    private void ReturnToSeizerMain()
    {
        ReturnGame();
        IngamePlay.Instance.OnReturnBack(StateType.Game_SeizerMainState);
    }

    /// <summary>
    /// Only in quest battle, and only for the main character or one of its party pets, damage is
    /// added to that attacker's entry in the start packet's info list. Heroes are matched by
    /// CharacterUID and pets by PetUID against UserUID.
    /// </summary>
    public void DamageMeter(Character Attacker, int Damage)
    {
        if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
        {
            return;
        }

        if(WorldManager.Instance.MainCharacter != Attacker && !WorldManager.Instance.MainCharacter.PartyPetList.Contains(Attacker))
        {
            //내 주인공 혹은 펫이 아니라면 리턴
            return;
        }

        PKT_StartQuestResult PreInfos = cPacketManager.Instance.Allocate<PKT_StartQuestResult>((uint)ePacketID.PKT_StartQuestResult);
        QuestFinishPreInfo QuestInfo = null;

        if (Attacker.Hero)
        {
            QuestInfo = PreInfos.CurInfos.Find((rx) => (rx.chardatainfo != null && rx.chardatainfo.CharacterUID == Attacker.Chrdatainfo.CharacterUID));
        }
        else if (Attacker.IsPet)
        {
            QuestInfo = PreInfos.CurInfos.Find((rx) => (rx.pet != null && rx.pet.PetUID == Attacker.Chrdatainfo.UserUID));
        }

        if(QuestInfo == null)
        {
            return;
        }

        QuestInfo.Damage += (ulong)Damage;
    }

    /// <summary>
    /// Same error handling as the battle seizer reply, but here the friend pet is registered only
    /// after a successful reply in the matching battlefield.
    /// </summary>
    private int FinishUnderAttackSeizerResult(cPacket packet, string jsonpacket)
    {
        if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack))
        {
            return -1;
        }

        StopWaitForPacket();
        PKT_FinishUnderAttackSeizerResult recvPacket = (PKT_FinishUnderAttackSeizerResult)packet;

        if (recvPacket.ResultCode != (int)PKT_FinishUnderAttackSeizerResult.e_ResultCode.SUCCESS)
        {
            if (recvPacket.ResultCode == (int)PKT_FinishUnderAttackSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                if (NewTutorialManager.Instance.isTutorial())
                {
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial);
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recvPacket, null), OnReturnBackTownWindow);
                }
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recvPacket, null), ReturnToSeizerMain);
            }
            return -1;
        }

        if (PartyManager.Instance.SeizerMemberList.Count > 0 && QuestManager.Instance.IsFriendPetUse)
        {
            long petUID = PartyManager.Instance.SeizerMemberList[0].UserUID;
            PKT_GetUserInfoResult temperoryResult = cPacketManager.Instance.GetUserInfoResult();
            temperoryResult.SetFriendPet(petUID);
        }

        IngamePlay.Instance.GotoSeizerUnderAttackResult();
        return 0;
    }

    /// <summary>
    /// Same flow as the under-attack reply, ending in the plunder result screen.
    /// </summary>
    private int FinishPlunderSeizerResult(cPacket packet, string jsonpacket)
    {
        if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder))
        {
            return -1;
        }

        StopWaitForPacket();
        PKT_FinishPlunderSeizerResult recvPacket = (PKT_FinishPlunderSeizerResult)packet;

        if (recvPacket.ResultCode != (int)PKT_FinishPlunderSeizerResult.e_ResultCode.SUCCESS)
        {
            if (recvPacket.ResultCode == (int)PKT_FinishPlunderSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                if (NewTutorialManager.Instance.isTutorial())
                {
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text, NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial);
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recvPacket, null), OnReturnBackTownWindow);
                }
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recvPacket, null), ReturnToSeizerMain);
            }
            return -1;
        }

        if (PartyManager.Instance.SeizerMemberList.Count > 0 && QuestManager.Instance.IsFriendPetUse)
        {
            long petUID = PartyManager.Instance.SeizerMemberList[0].UserUID;
            PKT_GetUserInfoResult temperoryResult = cPacketManager.Instance.GetUserInfoResult();
            temperoryResult.SetFriendPet(petUID);
        }

        IngamePlay.Instance.GotoSeizerPlunderResult();
        return 0;
    }

    /// <summary>
    /// Flags that seizer info must be fetched again and then returns to the in-game state.
    /// </summary>
    private void OnReturnBackTownWindow()
    {
        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.ReservationRetry;
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }

    /// <summary>
    /// Gold-limit or point-limit errors show a message that restarts the game; other errors only
    /// show a message. Success sets bit 0 of IsReviewQuest, unlocks the menu and opens the
    /// unlimited result.
    /// </summary>
    private int FinishUnlimitedResult(cPacket packet, string jsonpacket)
    {
        if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
        {
            return -1;
        }

        StopWaitForPacket();

        PKT_FinishUnlimitedResult recvPacket = (PKT_FinishUnlimitedResult)packet;
        if (recvPacket.ResultCode == (int)PKT_FinishUnlimitedResult.e_ResultCode.FAILURE_MAX_GOLD_ERROR || recvPacket.ResultCode == (int)PKT_FinishUnlimitedResult.e_ResultCode.FAILURE_MAX_POINT_ERROR)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null), PlatformHelper.Instance.RestartGame);
            return -1;
        }
        if (recvPacket.ResultCode != (int)PKT_FinishUnlimitedResult.e_ResultCode.SUCCESS)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null));
            return -1;
        }

        IngamePlay.Instance.IsReviewQuest |= 1;
        IngamePlay.Instance.CanGoBackMenu = true;

        IngamePlay.Instance.GotoUnlimitedResult();

        return 0;
    }

    /// <summary>
    /// Queues the post-quest alarms before the result code is checked, then stops the timeout. A
    /// confirm error restarts the game, and unknown or unlisted codes return to the in-game state.
    /// FAILURE_QUEST_CLEAR returns 0 without any screen change. Only success continues to the
    /// result stage.
    /// </summary>
    private int QuestClearRes(cPacket packet, string jsonpacket)
    {
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest) == false)
        {
            return -1;
        }

        // The alarm builders read the reply through Allocate on PKT_FinishQuestResult, so they are
        // called after the reply has arrived.
        SetAlram();

        StopWaitForPacket();

        PKT_FinishQuestResult recvPacket = (PKT_FinishQuestResult)packet;

        if (recvPacket.ResultCode == (int)PKT_FinishQuestResult.e_ResultCode.FAILURE_CONFIRM_ERROR)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null), PlatformHelper.Instance.RestartGame);
            return 0;
        }
        if (recvPacket.ResultCode == (int)PKT_FinishQuestResult.e_ResultCode.FAILURE_UNKNOWN)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null), Main.Instance.GotoInGame);
            return 0;
        }
        if (recvPacket.ResultCode != (int)PKT_FinishQuestResult.e_ResultCode.SUCCESS && recvPacket.ResultCode != (int)PKT_FinishQuestResult.e_ResultCode.FAILURE_QUEST_CLEAR)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket, null), Main.Instance.GotoInGame);
            return 0;
        }
        if (recvPacket.ResultCode == (int)PKT_FinishQuestResult.e_ResultCode.FAILURE_QUEST_CLEAR)
        {
            return 0;
        }

        SendLogPetMaster();

        PKT_UpgradeUniqueItemResult packet2 = cPacketManager.Instance.Allocate<PKT_UpgradeUniqueItemResult>((uint)ePacketID.PKT_UpgradeUniqueItemResult);
        packet2.LeaderInfoSave();

        // Bit 0 of IsReviewQuest is set only when the reply says the quest was cleared.
        if(recvPacket.IsQuestClear)
        {
            IngamePlay.Instance.IsReviewQuest |= 1;
        }

        IngamePlay.Instance.CanGoBackMenu = true;
        IngamePlay.Instance.GotoQuestResultStage();

        return 0;
    }

    private Dictionary<string, object> m_logList;

    /// <summary>
    /// Sends a game log of the master pets listed in the finish reply and does nothing when there
    /// are none or no log row exists. Book numbers are joined with commas and no trailing comma, so
    /// [12, 7, 30] becomes "12,7,30".
    /// </summary>
    private void SendLogPetMaster()
    {
        PKT_FinishQuestResult packet = cPacketManager.Instance.Allocate<PKT_FinishQuestResult>((uint)ePacketID.PKT_FinishQuestResult);

        if (packet.MasterPetInfoList.Count == 0)
        {
            return;
        }

        if (m_logList == null)
        {
            m_logList = new Dictionary<string, object>();
        }
        else
        {
            return;
        }
        m_logList.Clear();
        e_MarbleLog eKind = e_MarbleLog.PetMaster;
        MarbleLogProperty marbleProperty = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(eKind);
        if (marbleProperty == null)
        {
            return;
        }
        
        // Local time in year-month-day hour:minute:second form.
        string strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        m_logList.Add("Now", strDate); //insert하는 시간.yyyy:mm:dd hh:mm:ss 이런식으로

        string strContent = string.Empty;
        for (int i = 0; i < packet.MasterPetInfoList.Count; ++i)
        {
            string strPetBookNum = string.Format("{0}", packet.MasterPetInfoList[i].BookNum);
            string sliding = string.Format("{0}{1}", strContent, strPetBookNum);
            strContent = sliding;

            if (i + 1 == packet.MasterPetInfoList.Count)
            {
                break;
            }

            sliding = string.Format("{0}{1}", strContent, ",");
            strContent = sliding;
        }
        m_logList.Add("MasterPet", strContent + "");

        PlatformHelper.SendGameLog(marbleProperty.LogID, marbleProperty.LogDetailID, cLinkManager.Instance._UserUID, m_logList);
        m_logList.Clear();
    }

    /// <summary>
    /// Runs the post-quest alarm checks in this fixed order. Each check decides on its own and adds
    /// at most its own entries through AddAlramNcpInfo.
    /// </summary>
    private void SetAlram()
    {
        SetSeizerOpenAlram();
        SetPetBattleOpenAlram();
        UniqueItemAlram();
        SetSkillOpenAlram();
        SetQuestFirstRewardAlram();
        QuestMissionFailAlram();
        CreateNickNameAlram();
    }

    private void SetHeroTutoAlram()
    {
        // A PlayerPrefs flag of 1 marks the alarm as already shown on this device, so it is added
        // once; the flag is saved right after the alarm is queued.
        int ischeckTuto = PlayerPrefs.GetInt("HeroTutorialAlram", 0);
        if(!NewTutorialManager.Instance.IsTutorialPossible(Const.SERVER_FLOW_NEWTUTO_HERO_CHANGE))
        {
            return;
        }

        if(ischeckTuto == 1)
        {
            return;
        }

        AlramNpcInfo info = new AlramNpcInfo();
        info.Type = (int)AlramType.HeroTutorial;
        info.TabType = (int)AlramTabType.HeroTutorial;
        AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.Type == info.Type);
        if (aNcpInfo == null)
        {
            return;
        }
        info.Property = aNcpInfo;
        IngamePlay.Instance.AddAlramNcpInfo(info);
        PlayerPrefs.SetInt("HeroTutorialAlram", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Queues the seizer-open alarm once per device. The quest must be cleared with a non-empty
    /// first reward, the tutorial step must be possible, the flag must be unset, and the quest must
    /// be the one the mode-limit table names as unlocking seizer mode.
    /// </summary>
    private void SetSeizerOpenAlram()
    {
        PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);
        PKT_StartQuestResult startpacket = cPacketManager.Instance.Allocate<PKT_StartQuestResult>((uint)ePacketID.PKT_StartQuestResult);
        if (!packet.IsQuestClear)
        {
            return;
        }


        if (packet.FirstRewardItem.Count == 0)
        {
            return;
        }

        if(!NewTutorialManager.Instance.IsTutorialPossible(Const.SERVER_FLOW_NEWTUTO_SEIZER))
        {
            return;
        }

        int IsSeizerAlram = PlayerPrefs.GetInt("SeizerModeOpen", 0);
        if (IsSeizerAlram == 1)
        {
            return;
        }

        ModeLimitedProperty limitProperty = Table<ModeLimitedTable, ModeLimitedProperty>.GetProperty(WorldManager.BattleMod.BattleMod_Seizer.ToString());
        // The unlock quest ID is stored in the mode-limit row as a value truncated to int and
        // compared with the quest index in the start reply.
        int modeUnlockQuestID = (int)limitProperty.LimitedAction.m_Value;

        if (modeUnlockQuestID != startpacket.QuestIndex)
        {
            return;
        }

        AlramNpcInfo info = new AlramNpcInfo();
        info.Type = 1;
        info.TabType = (int)AlramTabType.SeizerModeOpen;
        AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.Type == info.Type);
        if (aNcpInfo == null)
        {
            return;
        }
        info.Property = aNcpInfo;
        IngamePlay.Instance.AddAlramNcpInfo(info);
        PlayerPrefs.SetInt("SeizerModeOpen", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Same checks as the seizer alarm, with the pet battle tutorial step, PlayerPrefs key and
    /// mode-limit row.
    /// </summary>
    private void SetPetBattleOpenAlram()
    {
        PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);
        PKT_StartQuestResult startpacket = cPacketManager.Instance.Allocate<PKT_StartQuestResult>((uint)ePacketID.PKT_StartQuestResult);
        if (!packet.IsQuestClear)
        {
            return;
        }

        if (packet.FirstRewardItem.Count == 0)
        {
            return;
        }

        
        if (!NewTutorialManager.Instance.IsTutorialPossible(Const.SERVER_FLOW_NEWTUTO_PETBATTLE))
        {
            return;
        }

        int IsSeizerAlram = PlayerPrefs.GetInt("PetBattleModeOpen", 0);
        if (IsSeizerAlram == 1)
        {
            return;
        }

        ModeLimitedProperty limitProperty = Table<ModeLimitedTable, ModeLimitedProperty>.GetProperty(WorldManager.BattleMod.BattleMod_PetBattle.ToString());
        int modeUnlockQuestID = (int)limitProperty.LimitedAction.m_Value;

        if (modeUnlockQuestID != startpacket.QuestIndex)
        {
            return;
        }

        AlramNpcInfo info = new AlramNpcInfo();
        info.Type = 2;
        info.TabType = (int)AlramTabType.TAB_PetBattleModeOpne;
        AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.Type == info.Type);
        if (aNcpInfo == null)
        {
            return;
        }
        info.Property = aNcpInfo;
        IngamePlay.Instance.AddAlramNcpInfo(info);
        PlayerPrefs.SetInt("PetBattleModeOpen", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Like the other mode-open alarms but without the unlock-quest check: any cleared quest with a
    /// first reward can queue it once per device.
    /// </summary>
    private void SetUnlimitedOpenAlram()
    {
        PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);
        if (!packet.IsQuestClear)
        {
            return;
        }

        if (packet.FirstRewardItem.Count == 0)
        {
            return;
        }

        int IsUnlimitedAlram = PlayerPrefs.GetInt("UnlimitedModeOpen", 0);
        if (!NewTutorialManager.Instance.IsTutorialPossible(Const.SEVER_FLOW_NEWTUTO_UNLIMITED))
        {
            return;
        }

        if (IsUnlimitedAlram == 1)
        {
            return;
        }

        AlramNpcInfo info = new AlramNpcInfo();
        info.Type = 3;
        info.TabType = (int)AlramTabType.TAB_Unlimeted;
        AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.Type == info.Type);
        if(aNcpInfo == null)
        {
            return;
        }
        info.Property = aNcpInfo;
        IngamePlay.Instance.AddAlramNcpInfo(info);
        PlayerPrefs.SetInt("UnlimitedModeOpen", 1);
        PlayerPrefs.Save();
    }

    //! 유니크 아이템 새로운 아이템 획득 알람
    private void UniqueItemAlram()
    {
        // Compares the leader level from before the quest, taken from the first entry of the start
        // reply, with the current level. It queues one alarm for the first unique type whose open
        // level lies above the old level and at or below the new one. For example, going from 9 to
        // 11 with the weapon opening at 10 gives a weapon alarm.
        PKT_StartQuestResult TempQuestInfo = (PKT_StartQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult);
        PKT_GetUserInfoResult UserInfo = cPacketManager.Instance.GetUserInfoResult();
        CharacterDataInfo TempLeader = UserInfo.Characters.Find(rx=>rx.CharacterUID == UserInfo.LeaderCharacterUID);

        // A level before the quest at or above the protect open level means no alarm; the same
        // happens below when the level did not change.
        if (TempQuestInfo.CurInfos[0].Level >= m_UniqueOpenLv[e_ItemType.ITEMTYPE_UNIQUE_PROTECT])
        {
            return;
        }

        if (TempQuestInfo.CurInfos[0].Level == TempLeader.CharLevel)
        {
            return;
        }

        foreach (e_ItemType type in m_UniqueOpenLv.Keys)
        {
            if (m_UniqueOpenLv[type] > TempQuestInfo.CurInfos[0].Level && m_UniqueOpenLv[type] <= TempLeader.CharLevel)
            {
                AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == (int)type);
                if(aNcpInfo == null)
                {
                    continue;
                }
                AlramNpcInfo info = new AlramNpcInfo();
                info.Property = aNcpInfo;
                info.ID = TempLeader.GetUniqueID(type);
                info.Type = (int)AlramType.Unique;
                info.Count = 0;
                IngamePlay.Instance.AddAlramNcpInfo(info);
                break;
            }
        }
    }

    /// <summary>
    /// Queues one alarm for every locked shop item whose open level was passed during the quest,
    /// using the same before-and-after comparison as UniqueItemAlram. Items for which
    /// CharacterLevelCheck returns true are skipped.
    /// </summary>
    private void ShopOpenAlram()
    {
        PKT_StartQuestResult TempQuestInfo = (PKT_StartQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult);
        PKT_GetUserInfoResult UserInfo = cPacketManager.Instance.GetUserInfoResult();
        CharacterDataInfo TempLeader = UserInfo.Characters.Find(rx => rx.CharacterUID == UserInfo.LeaderCharacterUID);

        if (TempQuestInfo.CurInfos[0].Level == TempLeader.CharLevel)
        {
            return;
        }

        foreach (ShopItemProperty property in m_LockShopList)
        {
            if(UserInfo.CharacterLevelCheck(property.OpenLevel))
            {
                continue;
            }

            if (property.OpenLevel > TempQuestInfo.CurInfos[0].Level && property.OpenLevel <= TempLeader.CharLevel)
            {
                AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.ID == property.AlramIndex);
                if (aNcpInfo == null)
                {
                    continue;
                }
                AlramNpcInfo info = new AlramNpcInfo();
                info.Property = aNcpInfo;
                info.ID = property.ID;
                info.Type = (int)AlramType.OpenShop;
                info.TabType = aNcpInfo.TabType;
                info.Count = 0;
                IngamePlay.Instance.AddAlramNcpInfo(info);
            }
        }
    }

    /// <summary>
    /// After a quest that was not cleared, and outside repeat-play mode, picks one random NPC alarm
    /// row tied to this quest ID.
    /// </summary>
    public void QuestMissionFailAlram()
    {
        if (SingletonMonoBehaviour<RepeatQuestManager>.Instance.PlayMode)
        {
            return;
        }

        PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);

        if (packet.IsQuestClear)
        {
            return;
        }

        List<AlramNpcProperty> property = Table<AlramNpcTable, AlramNpcProperty>.TableList.FindAll(rx => rx.StageType == (int)AlramNpcTable.StageType.QUEST && rx.StageID == selectedquest.ID);
        if (property.Count == 0)
        {
            return;
        }
        // Random.Range with int arguments excludes the upper bound, so three rows give an index of
        // 0, 1 or 2.
        int propertyCount = UnityEngine.Random.Range(0, property.Count);

        AlramNpcInfo info = new AlramNpcInfo();
        info.Property = property[propertyCount];
        info.ID = property[propertyCount].ID;
        info.Type = property[propertyCount].Type;
        info.TabType = property[propertyCount].TabType;
        info.Count = 0;
        IngamePlay.Instance.AddAlramNcpInfo(info);
    }

    /// <summary>
    /// Queues the nickname alarm only for a player with no nickname, after a first clear, when the
    /// alarm table has a nickname row for this quest.
    /// </summary>
    public void CreateNickNameAlram()
    {
        if (Main.Instance.HasNickName())
        {
            return;
        }

        PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);
        if (!packet.IsQuestClear)
        {
            return;
        }

        if (packet.FirstRewardItem.Count == 0)
        {
            return;
        }

        AlramNpcProperty property = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.Type == (int)AlramType.NickName 
                                                                                            && rx.StageID == selectedquest.ID);
        if (property == null)
        {
            return;
        }

        AlramNpcInfo info = new AlramNpcInfo();
        info.Property = property;
        info.ID = property.ID;
        info.Type = property.Type;
        info.TabType = property.TabType;
        info.Count = 0;
        IngamePlay.Instance.AddAlramNcpInfo(info);
    }
    /// <summary>
    /// Same random pick as QuestMissionFailAlram, but over seizer rows for the given stage ID.
    /// </summary>
    public void SeizerMissionFailAlram(int nStageID)
    {
        List<AlramNpcProperty> property = Table<AlramNpcTable, AlramNpcProperty>.TableList.FindAll(rx => rx.StageType == (int)AlramNpcTable.StageType.SEIZER
                                                                                                        && rx.StageID == nStageID);
        if (property.Count == 0)
        {
            return;
        }
        int propertyCount = UnityEngine.Random.Range(0, property.Count);

        AlramNpcInfo info = new AlramNpcInfo();
        info.Property = property[propertyCount];
        info.ID = property[propertyCount].ID;
        info.Type = property[propertyCount].Type;
        info.TabType = property[propertyCount].TabType;
        info.Count = 0;
        IngamePlay.Instance.AddAlramNcpInfo(info);
    }

    /// <summary>
    /// Queues one skill-open alarm for each locked skill slot whose level requirement the leader
    /// now meets; all of them share the first table row with the skill-open tab and differ only in
    /// skill ID.
    /// </summary>
    private void SetSkillOpenAlram()
    {
        CharacterDataInfo TempLeader = cPacketManager.Instance.LeaderCharacterDataInfo();
        List<UIIconSkillSlot> LockSkillList = FieldWindowAction.Instance.LockSkills;
        for(int i=0; i<LockSkillList.Count;i++ )
        {
            if (LockSkillList[i].skillproperty.Hero_Lv_Condition <= TempLeader.CharLevel)
            {
                AlramNpcInfo info = new AlramNpcInfo();
                info.Type = (int)AlramType.SkillOpen;
                info.TabType = (int)AlramTabType.SkillOpen;
                AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == info.TabType);
                if (aNcpInfo == null)
                {
                    continue;
                }
                info.Property = aNcpInfo;
                info.ID = LockSkillList[i].skillproperty.ID;
                info.Count = 0;
                IngamePlay.Instance.AddAlramNcpInfo(info);
            }
        }
    }

    /// <summary>
    /// Outside the tutorial, one alarm is queued when the first reward contains an item known to
    /// the master table that is not of the equip type.
    /// </summary>
    private void SetQuestFirstRewardAlram()
    {
        if (NewTutorialManager.Instance.isTutorial())
        {
            return;
        }

        PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);

        SimpleItem rewardItem = packet.FirstRewardItem.Find(rx => (Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.ItemIndex) != null && 
                                                                    Table<ItemMasterTable, MasterItemsProperty>.GetProperty(rx.ItemIndex).ItemType != (int)e_ItemType.ITEMTYPE_EQUIP));
        if (rewardItem == null)
        {
            return;
        }
        AlramNpcInfo info = new AlramNpcInfo();
        info.Type = (int)AlramType.QuestFirstReward;
        info.TabType = (int)AlramTabType.FirstReward;
        AlramNpcProperty aNcpInfo = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.TabType == info.TabType);
        if (aNcpInfo == null)
        {
            return;
        }
        info.Property = aNcpInfo;
        IngamePlay.Instance.AddAlramNcpInfo(info);
    }

    private enum SendQuestState
    {
        /// <summary>
        /// None means no result has been recorded for the current run.
        /// </summary>
        None = -1,
        Fail = 0,
        Clear = 1,
    }

    /// <summary>
    /// Encrypted text of the SendQuestState name; the property decrypts and parses it on every
    /// read.
    /// </summary>
    private string m_sendQuestClear;

    private SendQuestState SendQuestClear
    {
        get
        { 
           return (SendQuestState)System.Enum.Parse(typeof(SendQuestState),m_cryption.Decrypt(m_sendQuestClear)); 
        }
        set 
        {
            m_sendQuestClear = m_cryption.Encrypt(value.ToString());
        }
    }

    /// <summary>
    /// Resends the last recorded result after clearing reserved packets; this is the retry path of
    /// WaitForRetryPacket. It does nothing while the state is None.
    /// </summary>
    public void IsQuestClear()
    {
        if (SendQuestClear == SendQuestState.None)
        {
            return;
        }

        cPacketManager.Instance.ResetReservationPacketList();

        IsQuestClear(SendQuestClear == SendQuestState.Clear ? true : false);
    }

    /// <summary>
    /// Records the result first so a retry can resend it; in quest event mode it only records it.
    /// Otherwise it picks the server call by battlefield: unlimited, tutorial save, seizer
    /// variants, or the plain quest clear request.
    /// </summary>
    public void IsQuestClear(bool isClear)
    {
        SendQuestClear = isClear ? SendQuestState.Clear : SendQuestState.Fail;
        if(PartyManager.Instance.ModState == PartyManager.SELECT_MODE_STATE.QUEST_EVENT)
        {
            return;
        }

        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
        {
            cLinkManager.Instance.FinishUnlimited(SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumPoint, SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumGold);
        }
        else
        {
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode))
            {
                NewTutorialManager.Instance.SendTutorialSave(1);
            }
            else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer))
            {
                SingletonMonoBehaviour<SeizerManager>.Instance.SeizerStageClear(isClear);

                // A cleared seizer stage that is not the final one goes to card selection without
                // any server call.
                if (isClear && !SingletonMonoBehaviour<SeizerManager>.Instance.IsFinish())
                {
                    // 카드 선택.
                    IngamePlay.Instance.GotoSeizerCardState(false);
                    return;
                }

                if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack))
                {
                    // Under-attack and plunder send the win flag from QuestComplete, not from
                    // isClear.
                    cLinkManager.Instance.FinishUnderAttackSeizer((WorldManager.Instance.QuestComplete == WorldManager.QuestState.QuestState_Win) ? true : false);
                }
                else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder))
                {
                    int teamResult = SingletonMonoBehaviour<SeizerManager>.Instance.GetSeizerMyTeamResult();
                    cLinkManager.Instance.FinishPlunderSeizer(teamResult, (WorldManager.Instance.QuestComplete == WorldManager.QuestState.QuestState_Win) ? true : false);
                }
                else
                {
                    cLinkManager.Instance.FinishBattleSeizer(SingletonMonoBehaviour<SeizerManager>.Instance.IsClearMonster(), SingletonMonoBehaviour<SeizerManager>.Instance.IsClearBoss());
                }
            }
            else
            {
                cLinkManager.Instance.QuestClearReq(isClear);
            }
        }
    }

    /// <summary>
    /// Runs after the frame's Update, so conditions replaced during that frame's checks are
    /// destroyed and exited before the next frame, and only once because the field is then cleared.
    /// </summary>
    private void LateUpdate()
    {
        if (m_oldprogressList == null)
        {
            return;
        }

        foreach (QuestCondition progress in m_oldprogressList)
        {
            progress.DestoryObject();
            progress.Exit();
        }
        m_oldprogressList = null;
    }
    #endregion

    #region waitPacket
    /// <summary>
    /// Shows the loading indicator and restarts the 20-second reply timeout, stopping any retry in
    /// progress.
    /// </summary>
    private void StartWaitForPacket()
    {
        WindowManager.SetLoading(true);

        StopCoroutine("WaitForPacket");
        StopCoroutine("WaitForRetryPacket");
        StartCoroutine("WaitForPacket");
    }

    protected void StopWaitForPacket()
    {
        // Closes the timeout message box if one is open, so a reply that arrives late also clears
        // the prompt.
        if (m_messageBox)
        {
            m_messageBox = false;
            WindowManager.Instance.FallBack();
        }
        WindowManager.ResetLoading();

        StopCoroutine("WaitForPacket");
        StopCoroutine("WaitForRetryPacket");
    }

    /// <summary>
    /// After 20 seconds without a reply, offers retry or restart when the internet is reachable, or
    /// a restart message otherwise. It sets m_messageBox so a late reply closes the box.
    /// </summary>
    protected IEnumerator WaitForPacket()
    {
        yield return new WaitForSeconds(20.0f);

        WindowManager.ResetLoading();
        if (PlatformHelper.IsInternetOk())
        {
            WindowManager.Instance.DoSystemModal(Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_REVIVE_ERROR_RETRY").text, new Callback(RetryAction), new Callback(PlatformHelper.Instance.RestartGame), new Callback(RetryAction));
        }
        else
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_INTERNET_CONNECT_FAIL").text, PlatformHelper.Instance.RestartGame);
            
        }
        m_messageBox = true;
        yield break;
    }

    /// <summary>
    /// Clears the message box flag and starts WaitForRetryPacket, which resends the recorded
    /// result.
    /// </summary>
    protected virtual void RetryAction()
    {
        m_messageBox = false;

        StopCoroutine("WaitForRetryPacket");
        StartCoroutine("WaitForRetryPacket");
    }

    private IEnumerator WaitForRetryPacket()
    {
        WindowManager.ResetLoading();

        IsQuestClear();
        yield break;
    }
    #endregion

    /// <summary>
    /// Instantiates the prefab under the given parent with zero local position and unit scale,
    /// copies the parent's layer to it and runs the atlas pixel adjustment.
    /// </summary>
    public GameObject CreateEffect(string name, Transform trans)
    {
        GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>(name);
        prefab = UnityEngine.Object.Instantiate(prefab) as GameObject;
        prefab.transform.parent = trans;
        prefab.transform.localPosition = Vector3.zero;
        prefab.transform.localScale = Vector3.one;
        GameUtil.SetGameObjectLayer(prefab, trans.gameObject.layer);
        GameUtil.SetReplaceAtlasPerfectPixel(prefab);
        return prefab;
    }

    #region DefaultBuff
    /// <summary>
    /// Alarms queued by DefaultBuffAlram; ModeStartEffect shows them after the start effect has
    /// finished, then clears the list.
    /// </summary>
    List<RealTimeAlramManager.HaveAlram> m_DefaultBuffAlram = new List<RealTimeAlramManager.HaveAlram>();
    public delegate void DoneModeEffectDelegate();
    public DoneModeEffectDelegate DoneModeEffectFunc;
    private Transform m_modeeffectTrans;

    public void DefaultBuffAlram(RealTimeAlramAction.AlramType alramType, object ValueID)
    {
        // HaveAlram is a value type here, since its fields are assigned without construction, so
        // each Add stores its own copy.
        RealTimeAlramManager.HaveAlram temp;
        temp.m_Type = alramType;
        temp.m_ValueID = ValueID;
        m_DefaultBuffAlram.Add(temp);
    }

    #endregion

    /// <summary>
    /// Pauses the fight, stores the callback and the parent transform, picks the mission or battle
    /// start effect, adds the seizer effect for seizer quests and restarts ModeStartEffect.
    /// </summary>
    public void StartModeEffect(DoneModeEffectDelegate func, Transform trans)
    {
        WorldManager.Instance.StopFight = true;
        DoneModeEffectFunc = func;
        m_modeeffectTrans = trans;
        string resource;
        if (WorldManager.Instance.IsBattleMode() == false)
        {
            resource = QuestManager.MISSION_START;
        }
        else
        {
            resource = QuestManager.Battle_START;
        }

        CreateSeizerPlunderStartEffect();

        StopCoroutine("ModeStartEffect");
        StartCoroutine("ModeStartEffect", resource);
    }

    /// <summary>
    /// Hides the main UI camera while a quest talk plays, then calls the done callback once and
    /// clears it. It shows the start effect until its first child animation stops, and waits while
    /// FocusOut is true. After that it shows the queued buff alarms.
    /// </summary>
    private IEnumerator ModeStartEffect(string name)
    {
        WindowManager.Instance.MainUICamera.enabled = false;
        if (WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_Quest) && 
            TalkTable.IsTalk( TalkAction.TalkType.QUEST, QuestManager.Instance.selectedquest.ID))
        {
            WorldManager.Instance.StopFight = true;

            TalkState state = IngamePlay.Instance.GotoTalkState(TalkTable.GetTalk(TalkAction.TalkType.QUEST, QuestManager.Instance.selectedquest.ID));
            state.Sequence.StopCoroutine("StoryIng");
            yield return state.Sequence.StartCoroutine("StoryIng");
        }
        WindowManager.Instance.MainUICamera.enabled = true;

        if (DoneModeEffectFunc != null)
        {
            DoneModeEffectFunc();
            DoneModeEffectFunc = null;
        }

        if (m_starteffectObject != null)
        {
            Destroy(m_starteffectObject);
            m_starteffectObject = null;
        }

        m_starteffectObject = CreateEffect(name, m_modeeffectTrans);

        Animation anim = m_starteffectObject.GetComponentInChildren<Animation>();
        while (true)
        {
            if (anim.isPlaying)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                break;
            }
        }

        Destroy(m_starteffectObject);

        yield return new WaitForSeconds(0.1f);

        while (cLinkManager.Instance.FocusOut)
        {
            yield return new WaitForSeconds(0.1f);
        }

        foreach(RealTimeAlramManager.HaveAlram defaultBuff in m_DefaultBuffAlram)
        {
            RealTimeAlramManager.Instance.ShowAlram(defaultBuff.m_Type, defaultBuff.m_ValueID);
        }

        m_DefaultBuffAlram.Clear();

        yield break;
    }
}
