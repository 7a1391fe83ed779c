/*
 * Runs the endless battle mode on the client. Init resets the scores and jumps to the starting
 * round the server sends. UnlimitedPreLoad caches each upcoming round's spawn tables and warms up
 * assets, and the RoundInit coroutine scores the previous round, clears the field and starts the
 * next one. While IsStart is true and the start delay has run out, Update spawns monster groups,
 * traps and buff boxes from the current round's cached tables each frame, and ticks stored skill
 * cooldowns. Points and gold live in PlatformHelper secure values, so their getters re-read them.
 * HP and cooldown snapshots are keyed by a caller-supplied number, and the three-slot formation is
 * kept in PlayerPrefs per user.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class UnlimitedManager : SingletonMonoBehaviour<UnlimitedManager>
{
    /// <summary>
    /// Delay in seconds before spawning starts in a round. RoundInit reloads it from the table and
    /// waits that long before starting. Once IsStart is true, Update subtracts frame time from it
    /// and skips all spawning until it reaches zero or below.
    /// </summary>
    private float m_Starttime = NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_START_TIME;
    /// <summary>
    /// Last round covered by the current preload. UnlimitedPreLoad sets it, capped at
    /// UNLIMITED_MAX_ROUND, and IsNextMapPortal compares the current round against it.
    /// </summary>
    private int m_MapEndRound = 0;

    public bool IsUnlimitedModeStart = false;
        
    /// <summary>
    /// Both dictionaries are keyed by round number and filled only by RandomPreLoad. Any round
    /// missing from them spawns nothing of that kind.
    /// </summary>
    private Dictionary<int, SpawnGroupProperty> m_MobSpawnProperty = new Dictionary<int, SpawnGroupProperty>();
    private Dictionary<int, SpawnGroupProperty> m_TrapBuffSpawnProperty = new Dictionary<int, SpawnGroupProperty>();

    /// <summary>
    /// Init overwrites this with the global RECOVER_TIME value; 1 only holds until Init runs.
    /// </summary>
    public float STANDRAD_TIME = 1f;
    private bool m_IsStart = false;
    /// <summary>
    /// Per-kind countdowns to the next spawn attempt. They start at 0, so the first eligible frame
    /// spawns at once, and they are reset to the table interval only after a spawn property is
    /// found. Neither Init nor RoundInit resets them.
    /// </summary>
    private float m_updatespawnTime = 0;
    private float m_updatetrapTime = 0;
    private float m_updatebuffTime = 0;

    /// <summary>
    /// Init sets it to the server's start round, and RoundInit increments it before loading that
    /// round's reward row, so during round N it holds N.
    /// </summary>
    private int m_CurrentRound = 0;

    /// <summary>
    /// While true, Update does no spawning, warning or cooldown work; RoundInit sets it back to
    /// false.
    /// </summary>
    public bool IsRoundClear { get; set; }

    UIGameUtil m_UIGameUtil;
    /// <summary>
    /// Adds the UIGameUtil component to this GameObject on first use, so number animations need no
    /// component placed beforehand.
    /// </summary>
    UIGameUtil mUIGameUtil
    {
        get
        {
            if (m_UIGameUtil == null)
                m_UIGameUtil = gameObject.AddComponent<UIGameUtil>();
            return m_UIGameUtil;
        }
    }

    public int MapEndRound
    {
        get
        {
            return m_MapEndRound;
        }
    }

    

    /// <summary>
    /// Assigning true starts the GameTimer on every such assignment, even if the mode is already
    /// started. Assigning false only clears the flag.
    /// </summary>
    public bool IsStart
    {
        get
        {
            return m_IsStart;
        }
        set
        {
            if (value)
            {
                SingletonMonoBehaviour<GameTimer>.Instance.StartTimer();
            }
            m_IsStart = value;
        }
    }

    public int CurrentRound
    {
        get
        {
            return m_CurrentRound;
        }
        set
        {
            m_CurrentRound = value;
        }
    }

    public UIGameUtil.NumberCallBack m_NumberTargetPointCall = null;
    private int m_AccumTargetPoint = 0;

    /// <summary>
    /// The animation runs from the stored value to the new one, so it must start before the field
    /// is overwritten. It lasts 0.5 seconds and only runs when a callback is set.
    /// </summary>
    public int AccumTargetPoint
    {
        set
        {
            if (m_NumberTargetPointCall != null)
            {
                mUIGameUtil.NumberAnimation(m_AccumTargetPoint, value, 0.5f, m_NumberTargetPointCall);
            }
            
            m_AccumTargetPoint = value;
        }
        get
        {
            return m_AccumTargetPoint;
        }
    }

    private int m_AccumPoint = 0;


    public UIGameUtil.NumberCallBack m_NumberPointCall = null;
    /// <summary>
    /// The real value lives in the PlatformHelper secure store. The getter refreshes m_AccumPoint
    /// from it, so the field is only a cache, and a compound "AccumPoint += x" reads the secure
    /// value and writes the sum back.
    /// </summary>
    public int AccumPoint
    {
        set
        {
            if (m_NumberPointCall != null)
            {
                // Animates from the cached field, which holds the last value read or written
                // through this property.
                mUIGameUtil.NumberAnimation(m_AccumPoint, value, 0.5f, m_NumberPointCall);
            }
            PlatformHelper.Instance.secUnlimitedPoint.SetValue(value);
            m_AccumPoint = value;
        }
        get
        {
            m_AccumPoint = PlatformHelper.Instance.secUnlimitedPoint.GetValue();
            return m_AccumPoint;

        }
    }

    private int m_AccumGold = 0;
    public delegate void EventAccumDelegate(int value);
    public EventAccumDelegate m_eventAccumGold;
    /// <summary>
    /// Stored the same way as AccumPoint. Only the setter fires m_eventAccumGold, and only after
    /// the secure value and cache are updated; reading never notifies.
    /// </summary>
    public int AccumGold
    {
        get
        {
            m_AccumGold = PlatformHelper.Instance.secUnlimitedGold.GetValue();
            return m_AccumGold;
        }

        set
        {
            PlatformHelper.Instance.secUnlimitedGold.SetValue(value);
            m_AccumGold = value;
            if (m_eventAccumGold != null)
            {
                m_eventAccumGold(m_AccumGold);
            }
        }
    }
    QuestConditionTargetScore m_CurruntCondition;

    /// <summary>
    /// Finds and caches the first progress condition whose SuccessType is TargetScore. If none
    /// exists, or it is not a QuestConditionTargetScore, the "as" cast gives null, and the search
    /// runs again on the next read.
    /// </summary>
    public QuestConditionTargetScore CurreuntCondition
    {
        get
        {
            if (m_CurruntCondition == null)
            {
                m_CurruntCondition = QuestManager.Instance.ProgressList.Find(x => x.SuccessType == QuestDoneType.TargetScore) as QuestConditionTargetScore;
            }

            return m_CurruntCondition;
        }
    }

    /// <summary>
    /// Reward row for the round in progress. Init nulls it, so the first FinishRound after Init
    /// adds no points.
    /// </summary>
    UnlimitedBattleRewardProperty m_BattleRewardProperty;

    /// <summary>
    /// Last warning state sent to the panel. UpdateChangeWarning calls ChangeWarning only when the
    /// HP check changes this value.
    /// </summary>
    bool m_WarningSet = false;
    /// <summary>
    /// The score values are zeroed before SetRoundJump adds to them. m_CurrentRound must be set
    /// from the packet before SetRoundJump, which loops up to it. The spawn dictionaries are
    /// cleared here, so UnlimitedPreLoad has to run after Init to refill them.
    /// </summary>
    public void Init()
    {
        STANDRAD_TIME = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.RECOVER_TIME);
        AccumPoint = 0;
        AccumTargetPoint = 0;
        // Because this goes through the setter, m_eventAccumGold receives 0 if a handler is
        // attached.
        AccumGold = 0;

        // Reads the start round from the PKT_StartUnlimitedResult object that
        // cPacketManager.Allocate returns for that packet id.
        PKT_StartUnlimitedResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartUnlimitedResult) as PKT_StartUnlimitedResult;
        m_CurrentRound = packet.StartRound;
        SetRoundJump();

        m_BattleRewardProperty = null;
        m_userhpList.Clear();

        m_MobSpawnProperty.Clear();
        m_TrapBuffSpawnProperty.Clear();

        UnlimitedPanel.Instance.ChangeWarning(false);
    }

    /// <summary>
    /// Credits the ClearPoint of every round from 1 through the start round. For example, with
    /// StartRound 3 and ClearPoint 100 for each round, AccumPoint goes from 0 to 300.
    /// </summary>
    private void SetRoundJump()
    {
        for(int i = 0; i < m_CurrentRound; i++)
        {
            UnlimitedBattleRewardProperty property = UnlimitedBattleRewardTable.GetRewardProperty(i + 1);
            AccumPoint += property.ClearPoint;
        }
    }

    
    /// <summary>
    /// Coroutine that moves to the next round. It waits for FinishRound to score the old round and
    /// pause, then empties the tracked find-monster list and monster list, destroys traps and buff
    /// boxes, and returns friendly characters to the start point. It then advances the round and
    /// sets the target score. Only after the start delay, and while the app is not focused out,
    /// does it set IsStart and log boss groups.
    /// </summary>
    IEnumerator RoundInit()
    {
        yield return StartCoroutine(FinishRound());
        // Index 0 of ProgressList is treated as the find-monster condition, the same slot
        // AddFindMob registers new monsters with.
        QuestCondition_FindMonster findmonster = QuestManager.Instance.ProgressList[0] as QuestCondition_FindMonster;
        findmonster.RemoveAllFindMonster();
        WorldManager.Instance.Mobpos.Monsters.Clear();
        DestoryTrap();
        DestoryBuff();

        foreach (var chr in WorldManager.Instance.Friendly)
        {
            chr.SetPosition(WorldManager.Instance.StartPosition, WorldManager.Instance.StartRotation);            
        }

        m_Starttime = NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_START_TIME;
                
        // Resets the per-group spawn counters, so each group's TotalCount limit applies per round.
        m_spawncountList.Clear();

        IsRoundClear = false;
        m_CurrentRound++;

        m_BattleRewardProperty = UnlimitedBattleRewardTable.GetRewardProperty(m_CurrentRound);
        // The target is the current points plus this round's TargetAddPoint. For example, 1500
        // points and TargetAddPoint 500 give a target of 2000.
        AccumTargetPoint = SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumPoint + m_BattleRewardProperty.TargetAddPoint;

        UnlimitedPanel.Instance.InitRound();

        yield return new WaitForSeconds(m_Starttime);
        while (cLinkManager.Instance.FocusOut)
        {
            // focy out한 동안엔 시작되지 않도록
            yield return null;
        }
        // Setting this through the property also starts the GameTimer.
        IsStart = true;

        CheckGameLog();

        yield break;
    }

    /// <summary>
    /// Sends a log entry for each BOSS-type group in the current round's cached monster spawn
    /// property. A round with no cached property logs nothing.
    /// </summary>
    void CheckGameLog()
    {
        if (!m_MobSpawnProperty.ContainsKey(m_CurrentRound))
        {
            return;
        }

        SpawnGroupProperty targetproperty = m_MobSpawnProperty[m_CurrentRound];
        foreach (var groupinfo in targetproperty.SpawnGroupList)
        {
            if (groupinfo.TYPE == SPAWN_GROUP_TYPE.BOSS)
            {
                NonePropertyTable<MarbleLogTable>.Instacne.UnlimitedGameLog(m_CurrentRound, groupinfo);
            }
        }
    }

    /// <summary>
    /// Clears IsStart first, so spawning stops even when no reward row is loaded. It then adds
    /// RemainTime times TimePoint plus ClearPoint. For example, 30 remaining, TimePoint 10 and
    /// ClearPoint 200 add 500 points, followed by a 2-second pause.
    /// </summary>
    public IEnumerator FinishRound()
    {        
        IsStart = false;
        if (m_BattleRewardProperty == null)
        {
            yield break;
        }

        UnlimitedPanel.Instance.FinishRound();
        SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumPoint += (UnlimitedPanel.Instance.RemainTime * m_BattleRewardProperty.TimePoint) + m_BattleRewardProperty.ClearPoint;
        
        yield return new WaitForSeconds(2f);

        yield break;
    }

    /// <summary>
    /// The guards run in order, and any failure skips the whole frame: scene loaded, fight not
    /// stopped, unlimited battlefield, quest list present, round not cleared, mode started, start
    /// delay over. Only then do the HP warning, the three spawners and the cooldown tick run.
    /// </summary>
    public void Update()
    {
        if (!DCSceneLoader.Instance.SceneLoadComplete) return;
        if (WorldManager.Instance.StopFight)
            return;

        
        if (!WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
            return;

        

        if (QuestManager.Instance.ProgressList == null) return;

        // 라운드 클리어 했으면 스폰 등등 더이상 처리 하지 않는다.
        if (IsRoundClear)
            return;

        if (!m_IsStart)
        {
            return;
        }

        if (m_Starttime > 0f)
        {
            m_Starttime -= Time.deltaTime;
            return;
        }

        UpdateChangeWarning();

        UpdateGroupSpawn();
        UpdateTrap();
        UpdateBuff();

        UpdateCoolTime();
    }

    /// <summary>
    /// Counts down every stored cooldown snapshot while play is running, so restored values reflect
    /// elapsed play time. A value can end slightly below zero on its last frame, since nothing
    /// clamps it.
    /// </summary>
    private void UpdateCoolTime()
    {
        foreach (var key in m_cooltimeList.Keys)
        {
            List<AIControlState.SkillInfo> infolist = m_cooltimeList[key];
            foreach (var info in infolist)
            {
                if (info.CurrentCoolTime > 0f)
                {
                    info.CurrentCoolTime -= Time.deltaTime;
                }
            }
        }
    }

    /// <summary>
    /// The warning switches on at 10% of MaxHP or less and off only when HP is above 10%. With
    /// MaxHP 1000 it turns on at 100 HP and off at 101.
    /// </summary>
    private void UpdateChangeWarning()
    {
        if (!m_WarningSet)
        {
            if (WorldManager.Instance.MainCharacter.TotalHP <= WorldManager.Instance.MainCharacter.MaxHP * 0.1)
            {
                m_WarningSet = true;
                UnlimitedPanel.Instance.ChangeWarning(m_WarningSet);
            }
        }
        else
        {
            if (WorldManager.Instance.MainCharacter.TotalHP > WorldManager.Instance.MainCharacter.MaxHP * 0.1)
            {
                m_WarningSet = false;
                UnlimitedPanel.Instance.ChangeWarning(m_WarningSet);
            }
        }
    }

    /// <summary>
    /// Counter of how many monsters of one spawn type a group has produced this round. The limit is
    /// passed in on each check rather than stored.
    /// </summary>
    private class SPAWN_COUNT_INFO
    {
        private int m_currentCount;
        private int m_maxCount;

        public SPAWN_COUNT_INFO()
        {
            m_currentCount = 0;
        }

        public bool IsSpawnPossible(int max)
        {
            if (m_currentCount < max)
            {
                return true;
            }
            return false;
        }

        public void ActionSpawn()
        {
            m_currentCount++;
        }
    }
    
    /// <summary>
    /// Maps a group id to six counters, indexed by the integer value of SPAWN_GROUP_TYPE. RoundInit
    /// clears it.
    /// </summary>
    Dictionary<int, List<SPAWN_COUNT_INFO>> m_spawncountList = new Dictionary<int, List<SPAWN_COUNT_INFO>>();

    /// <summary>
    /// Scratch list of groups still under their limit. It is reused and cleared at every spawn
    /// tick.
    /// </summary>
    List<SpawnGroupInfo> m_checkList = new List<SpawnGroupInfo>();

    /// <summary>
    /// The first call for a group id creates that group's six zeroed counters and returns true
    /// without checking TotalCount. Later calls compare the counter for info.TYPE with
    /// info.TotalCount. ActionSpawn reads the entry this creates, so this must run first for a
    /// group.
    /// </summary>
    private bool IsSpawnPossible(int groupid, SpawnGroupInfo info)
    {
        if (m_spawncountList.ContainsKey(groupid))
        {
            List<SPAWN_COUNT_INFO> tarlist = m_spawncountList[groupid];
            SPAWN_COUNT_INFO tarinfo = tarlist[(int)info.TYPE];
            return tarinfo.IsSpawnPossible(info.TotalCount);
        }
        else
        {
            List<SPAWN_COUNT_INFO> tarlist = new List<SPAWN_COUNT_INFO>();
            // Six counters are made, so (int)info.TYPE must be 0 through 5, or the list index
            // throws.
            for (int j = 0; j < 6; j++)
            {
                SPAWN_COUNT_INFO newinfo = new SPAWN_COUNT_INFO();
                tarlist.Add(newinfo);
            }
            m_spawncountList.Add(groupid, tarlist);
            return true;
        }
    }

    /// <summary>
    /// Precondition: IsSpawnPossible has already created the entry for groupid, otherwise the
    /// dictionary lookup throws.
    /// </summary>
    private void ActionSpawn(int groupid, SpawnGroupInfo info)
    {
        var list = m_spawncountList[groupid];
        var tarspawn = list[(int)info.TYPE];
        tarspawn.ActionSpawn();
    }

    /// <summary>
    /// Does nothing while the world holds more characters than UNLIMITED_MAXMOB; at exactly the
    /// maximum it still spawns. After the interval elapses it picks one group by weighted random
    /// among groups under their limit, then spawns one or more of its monsters around the chosen
    /// group spawn point.
    /// </summary>
    private void UpdateGroupSpawn()
    {
        if (WorldManager.Instance.m_characterObjList.Count > NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAXMOB)
        {
            return;
        }


        m_updatespawnTime -= Time.deltaTime;

        if (m_updatespawnTime > 0f)
        {
            return;
        }

        GroupSpawn spawn = WorldManager.Instance.GetGroupSpawnPosition();
        if (!m_MobSpawnProperty.ContainsKey(m_CurrentRound))
        {
            return;
        }
        SpawnGroupProperty prop = m_MobSpawnProperty[m_CurrentRound];        
                
        // The timer is reset only after a property exists for the round. Otherwise it stays at or
        // below zero and the check repeats every frame.
        m_updatespawnTime = prop.SPAWN_TIME;        

        float percent = UnityEngine.Random.Range(0f, 1f);
        float maxrate = 0f;        
        m_checkList.Clear();

        float SpawnRate = 0f;
        float skipcount = 0f;

        // Groups with an empty GroupList are dropped entirely, and their rates are not shared out.
        // Groups that hit their limit add their GroupRate to SpawnRate, which is later spread
        // evenly over the groups still allowed.
        foreach (var group in prop.SpawnGroupList)
        {
            if (group.GroupList == null || group.GroupList.Length <= 0)
            {
                continue;
            }

            if (!IsSpawnPossible(prop.GROUP_ID, group))
            {                
                SpawnRate += group.GroupRate;
                skipcount++;
                continue;
            }
            
            m_checkList.Add(group);
        }

        if (m_checkList.Count <= 0)
        {
            return;
        }

        SpawnGroupInfo targetgroup = null;

        // Cumulative pick. With rates A 0.5, B 0.3 and C 0.2, and C at its limit, A and B each
        // gain 0.1, giving thresholds 0.6 and 1.0, so a roll of 0.7 picks B. If the rates sum to
        // less than the roll, no group is picked.
        foreach (var info in m_checkList)
        {
            // 생성 가능 그룹들만 레이트 총량
            maxrate += (info.GroupRate + (SpawnRate / (m_checkList.Count)));
            
            if (percent <= maxrate)
            {  
                targetgroup = info;                
                break;
            }
        }

        // 최대치 넘으면?
        if (targetgroup == null || targetgroup.TotalCount <= WorldManager.Instance.Mobpos.Monsters.FindAll(rhs => rhs.Spawn_Type == targetgroup.TYPE).Count)
        {
            return;
        }

        // 다중 스폰 관련
        int SpawnCount = UnityEngine.Random.Range(1, spawn.Radius == 0f ? 1 : NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MULTISPAWN_COUNT);

        if (targetgroup.TYPE == SPAWN_GROUP_TYPE.BOSS)
        {
            SpawnCount = 1;
        }
        
        UnityEngine.Vector3[] SpawnPosition;
        GetMobSpawnPos(spawn, SpawnCount, out SpawnPosition);

        // Each iteration rechecks the counter, so a multi-spawn stops once TotalCount is reached.
        // A monster id with no table entry skips its position without counting.
        for (int i = 0; i < SpawnCount; i++)
        {
            if (IsSpawnPossible(prop.GROUP_ID, targetgroup))
            {
                int monsterid = targetgroup.GetMonsterID();

                CharacterProperty monsterProperty = Table<CharacterTable, CharacterProperty>.GetProperty(monsterid);
                if (monsterProperty == null)
                {
                    continue;
                }

                Monster mob = new Monster();
                GameUtil.DeepCopy(monsterProperty, mob);
                mob.position = SpawnPosition[i];
                mob.ownercharacter = null;
                mob.bot = null;                
                // Targets the main character's position at the moment of spawning; the target is
                // not updated here afterwards.
                mob.targetPosition = WorldManager.Instance.MainCharacter.MyTransform.position;
                mob.DistanceNotInfluence = true;
                mob.Spawn_Type = targetgroup.TYPE;
                // Balance data is chosen by spawn type, current round and group id.
                mob.UnlimitedBalaceInfo = UnlimitedBalanceTable.GetBalanceProperty(targetgroup.TYPE, SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound, prop.GROUP_ID);
                                
                WorldManager.Instance.Mobpos.Monsters.Add(mob);
                
                // The counter rises only after the monster has been added to the list.
                ActionSpawn(prop.GROUP_ID, targetgroup);

                AddFindMob(mob);
            }
        }
    }

    /// <summary>
    /// Registers the monster with the find-monster condition only when ProgressList[0] is one.
    /// </summary>
    private void AddFindMob(Monster mob)
    {
        QuestCondition condition = QuestManager.Instance.ProgressList[0];
        QuestCondition_FindMonster find = condition as QuestCondition_FindMonster;
        if (find != null)
        {
            find.AddFindMonster(mob);
        }
    }

    /// <summary>
    /// One monster goes exactly on the spawn point. For several, random points are drawn on the
    /// flat disk of the spawn radius (the height is zeroed) and kept only if each is at least
    /// Radius / SpawnCount from the entries in pos. For example, Radius 6 and three monsters need 2
    /// units of spacing.
    /// </summary>
    private void GetMobSpawnPos(GroupSpawn spawn, int SpawnCount, out Vector3[] pos)
    {
        pos = new Vector3[SpawnCount];

        if (SpawnCount == 1)
        {
            // 1개 소환이면 그냥 그위치로
            pos[0] = spawn.position;
            return;
        }

        // 다수 소환이면 너무 가깝지 않게
        float mindistance = spawn.Radius / (SpawnCount);


        int count = 0;

        while (count < pos.Length)
        {
            bool check = true;
            Vector3 inpos = UnityEngine.Random.insideUnitSphere * spawn.Radius;
            inpos.y = 0f;
            Vector3 newpos = spawn.position + inpos;
            
            foreach (var targetpos in pos)
            {
                float dis = Vector3.Distance(newpos, targetpos);
                if (dis < mindistance)
                {
                    check = false;
                    break;
                }
            }

            if (check)
            {
                pos[count] = newpos;
                count++;
            }
        }
    }
    
    #region LoadObject

    // 스폰 되는 트랩
    private List<GameObject> m_SpawnTrap = new List<GameObject>();

    // 스폰 되는 부프
    private List<GameObject> m_SpawnBuff = new List<GameObject>();    

    /// <summary>
    /// Prunes destroyed traps, then waits for the trap interval. Each interval it places one or
    /// more traps chosen at random from the round's TRAP_LIST, each instantiated from its Resources
    /// prefab and given the round's live time. A missing object row or TrapComponent ends the loop,
    /// dropping the remaining spawns for that interval.
    /// </summary>
    private void UpdateTrap()
    {
        // Unity's overloaded == makes destroyed GameObjects compare equal to null, so traps
        // destroyed elsewhere free their slot here.
        m_SpawnTrap.RemoveAll(rx => rx == null);

        if (m_SpawnTrap.Count > NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAXTRAP)
        {
            return;
        }

        m_updatetrapTime -= Time.deltaTime;

        if (m_updatetrapTime > 0f)
        {
            return;
        }

        GroupSpawn groupSpawn = WorldManager.Instance.GetGroupSpawnPosition();

        // Spawns traps only when the table marks the chosen spawn point's group as having objects
        // for this round.
        if (!SpawnGroupTable.GetUnlimitedExsitObject(m_CurrentRound, groupSpawn.GroupID))
        {
            return;
        }

        if (!m_TrapBuffSpawnProperty.ContainsKey(m_CurrentRound))
        {
            return;
        }
        SpawnGroupProperty prop = m_TrapBuffSpawnProperty[m_CurrentRound];

        // 설정이 제대로 되었는지 체크
        if (prop.TRAP_TIME == 0f || prop.TRAP_LIST.Count == 0)
        {
            return;
        }

        // The interval is reset only after the configuration check passes, so a round with no
        // traps retries every frame.
        m_updatetrapTime = prop.TRAP_TIME;

        int SpawnCount = UnityEngine.Random.Range(1, groupSpawn.Radius == 0f ? 1 : NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MULTISPAWN_COUNT);
        for (int j = 0; j < SpawnCount; j++)
        {
            // 아이템 선정
            int Random = UnityEngine.Random.Range(0, prop.TRAP_LIST.Count);
            int itemnumber = prop.TRAP_LIST[Random];
            UnlimitedObjectProperty Item = UnlimitedObjectTable.GetUnlimitedObjectProperty(m_CurrentRound, itemnumber);

            if (Item == null)
            {
                return;
            }


            GameObject SpawnItem = ResourceManager.Instance.RetrieveObject<GameObject>(string.Format("Resources/{0}", Item.Prefabs));

            SpawnItem = GameObject.Instantiate(SpawnItem) as GameObject;

            TrapComponent trap;
            trap = SpawnItem.GetComponent<TrapComponent>();
            if (trap == null)
            {
                return;
            }
            // Spacing is measured against traps already tracked, including those added earlier in
            // this same loop.
            trap.Init(Item, prop.TRAP_LIVE_TIME, GetObjectSpawnPos(groupSpawn, m_SpawnTrap, NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAXTRAP, false));

            m_SpawnTrap.Add(trap.gameObject);            
        }
    }

    /// <summary>
    /// Destroys every tracked trap and empties the list; RoundInit calls this between rounds.
    /// </summary>
    private void DestoryTrap()
    {
        for(int i = 0; i < m_SpawnTrap.Count; i++)
        {
            GameObject.Destroy(m_SpawnTrap[i]);
        }

        m_SpawnTrap.Clear();
    }

    /// <summary>
    /// Same flow as UpdateTrap, except it places one box per interval and calls Item.Initilize
    /// before BuffBoxIdleState.Init. Its position must also keep clear of the main character.
    /// </summary>
    private void UpdateBuff()
    {
        m_SpawnBuff.RemoveAll(rx => rx == null);

        if (m_SpawnBuff.Count > NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAXBUFFBOX)
        {
            return;
        }

        m_updatebuffTime -= Time.deltaTime;

        if (m_updatebuffTime > 0f)
        {
            return;
        }

        GroupSpawn groupSpawn = WorldManager.Instance.GetGroupSpawnPosition();

        if (!SpawnGroupTable.GetUnlimitedExsitObject(m_CurrentRound, groupSpawn.GroupID))
        {
            return;
        }

        if (!m_TrapBuffSpawnProperty.ContainsKey(m_CurrentRound))
        {
            return;
        }
        SpawnGroupProperty prop = m_TrapBuffSpawnProperty[m_CurrentRound];

        // 설정이 제대로 되었는지 체크
        if (prop.BUFFBOX_TIME == 0f || prop.BUFFBOX_LIST.Count == 0)
        {
            return;
        }
                
        m_updatebuffTime = prop.BUFFBOX_TIME;

        // 아이템 선정
        int Random = UnityEngine.Random.Range(0, prop.BUFFBOX_LIST.Count);
        int itemnumber = prop.BUFFBOX_LIST[Random];
        UnlimitedObjectProperty Item = UnlimitedObjectTable.GetUnlimitedObjectProperty(m_CurrentRound, itemnumber);

        if (Item == null)
        {
            return;
        }


        GameObject SpawnItem = ResourceManager.Instance.RetrieveObject<GameObject>(string.Format("Resources/{0}", Item.Prefabs));

        SpawnItem = GameObject.Instantiate(SpawnItem) as GameObject;

        Item item = SpawnItem.GetComponent<Item>();
        if (item == null)
        {
            return;
        }
        item.Initilize();

        BuffBoxIdleState box;
        box = SpawnItem.GetComponent<BuffBoxIdleState>();
        if (box == null)
        {
            return;
        }
        box.Init(Item, prop.BUFFBOX_LIVE_TIME, GetObjectSpawnPos(groupSpawn, m_SpawnBuff, NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAXBUFFBOX, true));

        m_SpawnBuff.Add(box.gameObject);        
    }

    private void DestoryBuff()
    {
        for (int i = 0; i < m_SpawnBuff.Count; i++)
        {
            GameObject.Destroy(m_SpawnBuff[i]);
        }

        m_SpawnBuff.Clear();
    }

    /// <summary>
    /// Draws random points on the flat disk of the spawn radius until one is far enough from every
    /// listed object. mindis is compared with squared distances: with Radius 6 and two objects,
    /// mindis is 2, so a point is accepted at about 1.41 units from each. An empty list makes the
    /// divisor 1, but then no comparison runs.
    /// </summary>
    private Vector3 GetObjectSpawnPos(GroupSpawn spawn, List<GameObject> objectlist, int MAX, bool CheckChrRange)
    {
        // 나누길 한개 더 해서 처리
        float mindis = spawn.Radius / (objectlist.Count + 1);

        Vector3 newpos = Vector3.zero;

        while (true)
        {
            bool check = true;
            Vector3 inpos = UnityEngine.Random.insideUnitSphere * spawn.Radius;
            inpos.y = 0f;
            newpos = spawn.position + inpos;

            // 용이면 플레이어 주위에 뷔프랑 용이 생성 되지 않도록
            if (CheckChrRange)
            {
                // A squared distance under 5 means within about 2.24 units of the main character,
                // and continue draws a new point.
                float chrdis = (WorldManager.Instance.MainCharacter.transform.position - newpos).sqrMagnitude;
                if (chrdis < 5f)
                {
                    continue;
                }
            }

            for (int i = 0; i < objectlist.Count; i++)
            {
                float dis = (objectlist[i].transform.position - newpos).sqrMagnitude;
                if (dis < mindis)
                {
                    check = false;
                    break;
                }
            }

            if (check)
            {
                break;
            }            
        }

        return newpos;
    }

    #endregion    

    // 각 인원별 체력 정보
    public class CHAR_HP_INFO
    {
        public int hp;
        public int maxhp;
    }

    /// <summary>
    /// HP snapshots of the main character, keyed by a caller-supplied number. Init clears them.
    /// </summary>
    private Dictionary<int, CHAR_HP_INFO> m_userhpList = new Dictionary<int, CHAR_HP_INFO>();    
    public Dictionary<int, CHAR_HP_INFO> UserhpList
    {
        get
        {
            return m_userhpList;
        }
    }

    /// <summary>
    /// Skill cooldown snapshots, keyed by the same kind of number. UpdateCoolTime ticks them down
    /// and GetCoolTime removes an entry when it restores it.
    /// </summary>
    private Dictionary<int, List<AIControlState.SkillInfo>> m_cooltimeList = new Dictionary<int, List<AIControlState.SkillInfo>>();
    
    /// <summary>
    /// Copies each skill's max and current cooldown from the main character's AI_Control state. An
    /// existing entry is overwritten index by index, so SkillList must have at least as many skills
    /// as that stored list.
    /// </summary>
    public void SetCoolTime(int number)
    {
        Character chr = WorldManager.Instance.MainCharacter;
        AIControlState state = chr.Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
        if (m_cooltimeList.ContainsKey(number))
        {
            List<AIControlState.SkillInfo> infolist = m_cooltimeList[number];
            for (int i = 0; i < infolist.Count; i++)
            {
                infolist[i].MaxCoolTime = state.SkillList[i].MaxCoolTime;
                infolist[i].CurrentCoolTime = state.SkillList[i].CurrentCoolTime;
            }

        }
        else
        {
            List<AIControlState.SkillInfo> newlist = new List<AIControlState.SkillInfo>();
            for (int i = 0; i < state.SkillList.Count; i++)
            {
                AIControlState.SkillInfo newinfo = new AIControlState.SkillInfo(); 
                newinfo.MaxCoolTime = state.SkillList[i].MaxCoolTime;
                newinfo.CurrentCoolTime = state.SkillList[i].CurrentCoolTime;
                newlist.Add(newinfo);
            }
            m_cooltimeList.Add(number, newlist);
        }
    }

    /// <summary>
    /// Writes the stored cooldowns back into the current main character's AI_Control state by skill
    /// index, then deletes the entry, so a snapshot can be restored only once.
    /// </summary>
    public void GetCoolTime(int number)
    {
        if (!m_cooltimeList.ContainsKey(number))
        {
            return;
        }

        Character chr = WorldManager.Instance.MainCharacter;
        AIControlState state = chr.Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
        List<AIControlState.SkillInfo> infolist = m_cooltimeList[number];
        for (int i = 0; i < infolist.Count; i++)
        {
            state.SetCoolTime(i, infolist[i].CurrentCoolTime, infolist[i].MaxCoolTime);
        }

        m_cooltimeList.Remove(number);
    }

    /// <summary>
    /// Stores the main character's TotalHP and TotalMaxHP. CHAR_HP_INFO is a class, so the existing
    /// entry is updated in place and the reassignment stores the same reference.
    /// </summary>
    public void SetHPInfo(int number)
    {
        Character chr = WorldManager.Instance.MainCharacter;

        if (m_userhpList.ContainsKey(number))
        {
            CHAR_HP_INFO hpinfo = m_userhpList[number];
            // 데이터 갱신
            hpinfo.hp = chr.TotalHP;
            hpinfo.maxhp = chr.TotalMaxHP;
            m_userhpList[number] = hpinfo;
        }
        else
        {
            CHAR_HP_INFO newinfo = new CHAR_HP_INFO();
            newinfo.hp = chr.TotalHP;
            newinfo.maxhp = chr.TotalMaxHP;
            m_userhpList.Add(number, newinfo);
        }        
    }

    /// <summary>
    /// Applies the stored HP to the current main character. Unlike GetCoolTime, the entry is kept,
    /// so it can be applied again.
    /// </summary>
    public void GetHPInfo(int number)
    {
        Character chr = WorldManager.Instance.MainCharacter;

        if (!m_userhpList.ContainsKey(number))
        {
            return;
        }

        CHAR_HP_INFO hpinfo = m_userhpList[number];

        chr.TotalHP = hpinfo.hp;
        chr.TotalMaxHP = hpinfo.maxhp;
    }

    #region Formation

    /// <summary>
    /// Appends the user's UID to the key, so each account has its own formation entry in
    /// PlayerPrefs.
    /// </summary>
    public string UnlimitedFormationPrefsKey()
    {
        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
        return string.Format("{0}{1}", "Unlimited_Formation", packet.UID);
    }

    /// <summary>
    /// The stored value is three comma-separated slots, each a character list index or 3 for an
    /// empty slot. With no entry, it writes a default, for example "0,1,3" for two characters.
    /// Otherwise it rebuilds the slots: an empty slot whose own index now has a character gets that
    /// index and forces a save, so "3,1,3" with three characters becomes "0,1,2". It then returns
    /// the requested slot's index.
    /// </summary>
    public int GetFormation(e_UnlimitedFormation formation)
    {
        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();

        string prefsKey = UnlimitedFormationPrefsKey();

        string Character = PlayerPrefs.GetString(prefsKey, string.Empty);
        string[] editCharacter = Character.Split(',');

        StringBuilder sb = new StringBuilder();

        if (string.IsNullOrEmpty(Character))
        {
            //*비어있다면 데이터 만들어서 플레이어 프랩스에 저장

            for (int i = 0; i < 3; i++)
            {
                if (i < packet.Characters.Count)
                    sb.Append(i);
                else
                    sb.Append(3);

                // 맨 마지막이 아니면 ','를 덧붙여줌
                if (i != 3 - 1)
                    sb.Append(",");
            }

            PlayerPrefs.SetString(prefsKey, sb.ToString());
            PlayerPrefs.Save();
            editCharacter = sb.ToString().Split(',');
        }
        else // *데이터가 있다면
        {
            bool isUpdate = false;

            // 저장된 데이터가 유효한지 확인
            for (int i = 0; i < 3; i++)
            {
                // int.Parse assumes the stored string holds at least three integer entries, which
                // the default write above guarantees.
                int save = int.Parse(editCharacter[i]);

                // 빈 슬롯일 경우 Pass
                if (save == 3)
                {                    
                    // 만약 현재 캐릭터 List에 해당 캐릭터가 들어있다면
                    if (i < packet.Characters.Count)
                    {
                        isUpdate = true;
                        sb.Append(i);
                    }
                    else
                    {
                        sb.Append(3);
                    }
                }
                // 현재 캐릭터 List에 없는 번호일때
                else if (i >= packet.Characters.Count)
                {
                    sb.Append(3);
                }
                else // 정상 값일 경우
                {
                    sb.Append(save);
                }

                // 맨 마지막이 아니면 ','를 덧붙여줌
                if (i != 3 - 1)
                    sb.Append(",");
            }

            if (isUpdate)
            {
                PlayerPrefs.SetString(prefsKey, sb.ToString());
                PlayerPrefs.Save();
            }

            editCharacter = sb.ToString().Split(',');
        }

        // A slot at or beyond the number of owned characters reports empty, whatever is stored.
        if (packet.Characters.Count <= (int)formation)
        {
            return 3;
        }
        
        return int.Parse(editCharacter[(int)formation]);
    }

    /// <summary>
    /// Replaces one slot of the stored string. It expects the three-entry string that GetFormation
    /// writes to exist already.
    /// </summary>
    public void SetFormation(e_UnlimitedFormation formation, int CharIdx)
    {
        string[] res = PlayerPrefs.GetString(UnlimitedFormationPrefsKey()).Split(',');
        res[(int)formation] = CharIdx.ToString();
        PlayerPrefs.SetString(UnlimitedFormationPrefsKey(), string.Join(",", res));
        PlayerPrefs.Save();
    }

    // 스왑
    public void SetSwap(UnlimitedFormation tar, UnlimitedFormation src)
    {
        // Each slot receives the other object's character index. The Formation fields are then
        // swapped, so each object keeps its character and moves to the other slot.
        SingletonMonoBehaviour<UnlimitedManager>.Instance.SetFormation(tar.Formation, src.ChrListIdx);
        SingletonMonoBehaviour<UnlimitedManager>.Instance.SetFormation(src.Formation, tar.ChrListIdx);

        e_UnlimitedFormation temp = tar.Formation;
        tar.Formation = src.Formation;
        src.Formation = temp;
    }

    // 진형 타입을 기반으로 캐릭터데이터를 가져온다
    public CharacterDataInfo GetFormationCharacterData(e_UnlimitedFormation formation)
    {
        // Returns null when the slot holds 3 or any index beyond the owned character list.
        PKT_GetUserInfoResult packet = cPacketManager.Instance.GetUserInfoResult();
        int CharIdx = GetFormation(formation);
        if (packet.Characters.Count <= CharIdx)
        {
            return null;
        }

        return packet.Characters[CharIdx];
    }
    #endregion    

    /// <summary>
    /// Ids already preloaded during the current RandomPreLoad call. One list holds both monster ids
    /// and object ids.
    /// </summary>
    private List<int> m_preloadindexList = new List<int>();
    /// <summary>
    /// Preloads every owned character, then each round from the next one through GetMapMaxRound
    /// rounds past it, capped at UNLIMITED_MAX_ROUND. For example, with current round 5 and a map
    /// max of 10, rounds 6 through 16 are loaded inclusively.
    /// </summary>
    public void UnlimitedPreLoad()
    {
        #region 캐릭터
        // 캐릭터 프리로드
        foreach (CharacterDataInfo data in cPacketManager.Instance.GetUserInfoResult().Characters)
        {
            CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty((int)data.Index);
            if (property == null)
            {
                continue;
            }

            PreLoad(property);
        }
        #endregion

        #region 무한던전 몬스터

        int PreLoadStart = m_CurrentRound + 1;
        m_MapEndRound = PreLoadStart + NonePropertyTable<UnlimitedManagementTable>.Instacne.GetMapMaxRound();

        if (m_MapEndRound > NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAX_ROUND)
        {
            m_MapEndRound = NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_MAX_ROUND;
        }

        RandomPreLoad(PreLoadStart, m_MapEndRound);

        #endregion
    }

    /// <summary>
    /// For each round in the inclusive range, loads assets for every distinct monster and trap or
    /// buff-box id in the property the tables return, then caches that property for spawning. Ids
    /// missing from their table are skipped without being recorded.
    /// </summary>
    private void RandomPreLoad(int Start, int End)
    {
        m_preloadindexList.Clear();

        for (int i = Start; i <= End; i++)
        {
            #region 한라운드 몬스터 프리로드
            SpawnGroupProperty spawnprop = SpawnGroupTable.GetUnlimitedRandomMonster(i);
            if (spawnprop != null)
            {
                foreach (var info in spawnprop.SpawnGroupList)
                {
                    List<int> monIdlist = info.GetMonList();                    
                    foreach (var ID in monIdlist)
                    {
                        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(ID);
                        if (property == null)
                        {
                            continue;
                        }

                        if (m_preloadindexList.Contains(ID))
                        {
                            continue;
                        }
                        m_preloadindexList.Add(ID);

                        PreLoad(property);
                    }
                }

                // A round already cached keeps its earlier property, even though assets were just
                // loaded from this call's result.
                if (!m_MobSpawnProperty.ContainsKey(i))
                {
                    m_MobSpawnProperty.Add(i, spawnprop);
                }
            }
            #endregion

            #region 한라운드 Object 프리로드

            SpawnGroupProperty trapprop = SpawnGroupTable.GetUnlimitedTrapAndBuffBox(i);
            if (trapprop != null)
            {
                foreach (var ID in trapprop.TRAP_LIST)
                {
                    UnlimitedObjectProperty property = UnlimitedObjectTable.GetUnlimitedObjectProperty(i, ID);
                    if (property == null)
                    {
                        continue;
                    }

                    if (m_preloadindexList.Contains(ID))
                    {
                        continue;
                    }
                    m_preloadindexList.Add(ID);

                    UnlimitedObjPreLoad(property);
                }

                foreach (var ID in trapprop.BUFFBOX_LIST)
                {
                    UnlimitedObjectProperty property = UnlimitedObjectTable.GetUnlimitedObjectProperty(i, ID);
                    if (property == null)
                    {
                        continue;
                    }

                    if (m_preloadindexList.Contains(ID))
                    {
                        continue;
                    }

                    m_preloadindexList.Add(ID);

                    UnlimitedObjPreLoad(property);
                }

                if (!m_TrapBuffSpawnProperty.ContainsKey(i))
                {
                    m_TrapBuffSpawnProperty.Add(i, trapprop);
                }
            }

            #endregion
        }
    }

    /// <summary>
    /// Only the object's animation effects are preloaded here, by its AniName.
    /// </summary>
    private void UnlimitedObjPreLoad(UnlimitedObjectProperty property)
    {
        // 무한 던전의 오브젝트 에니메이션 이펙트 프리로딩
        SeizerManager.PreLoadAnmationEffect(property.AniName);
    }

    /// <summary>
    /// Retrieves the prefab through ResourceManager, then loads the default animations for the
    /// skill id and folder, and the effects named by the prefab.
    /// </summary>
    private void PreLoad(CharacterProperty property)
    {
        // 캐릭터 프리팹 로드
        ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + property.Prefab);

        // 캐릭터 에니메이션 로드
        SeizerManager.PreLoadDefaultAnimation(property.SkillID, property.AnimationFolder);

        // 에니메이션 이펙트 프리팹 로드
        SeizerManager.PreLoadAnmationEffect(property.Prefab);
    }

    private enum e_PreLoadType
    {
        Character,
        Trap,
        BuffBox,
        MAX,
    }

    /// <summary>
    /// True once the current round has reached or passed the last preloaded round, for example from
    /// round 16 on when m_MapEndRound is 16.
    /// </summary>
    public bool IsNextMapPortal()
    {
        return m_MapEndRound <= m_CurrentRound ? true : false;
    }


}
