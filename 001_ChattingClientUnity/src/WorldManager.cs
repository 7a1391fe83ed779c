/*
 * Keeps the client's game-world state in one MonoBehaviour reached through a lazily found Instance
 * singleton: the battle-mode flags, the current spawn layout (MonsterPosition) with its monster
 * groups, the world, friendly and NPC character lists, kill, coin and chest counters, and town
 * pets. Assigning Mobpos sorts monsters into groups and warms prefabs. Each Update then streams
 * bots, spawn triggers and field items in and out around the main character by squared distance,
 * while SpawnGroup, RemoveCharacter and the pet methods add or drop the Monster records that
 * Update acts on. StopFight switches characters between standing and fighting AI, a nested
 * CameraInfo stacks and tweens main-camera states in LateUpdate, and ClearWorld tears a stage
 * down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WorldManager : MonoBehaviour
{
    /// <summary>
    /// Bit flags combined in m_battleField, one bit per mode from 1&lt;&lt;0 to 1&lt;&lt;14.
    /// BattleMod_Default is the empty set, but BattleMod_None is itself a bit, so None combined
    /// with Quest is a different value from Quest alone.
    /// </summary>
    public enum BattleMod
    {
        BattleMod_Default           = 0,
        BattleMod_None              = (1<<0),           /// 아무런 모드가 없음.
        BattleMod_Quest             = (1<<1),           /// 퀘스트 진행중.
        BattleMod_Quest_Defence     = (1<<2),           /// 퀘스트 방어전.
        BattleMod_Quest_Offence     = (1<<3),           /// 퀘스트 공격전.
        BattleMod_PVPKillState      = (1<<4),           /// PVP 킬모드.
        BattleMod_TimeAttack        = (1<<5),           /// 타임어택.
        BattleMod_Quest_Protection  = (1<<6),           /// 보호전.
        BattleMod_PetBattle         = (1<<7),           /// 펫배틀
        BattleMod_Unlimited         = (1 << 8),           /// 무한의 탑 이벤트
        BattleMod_Seizer            = (1 << 9),           /// 6vs6 시저
        BattleMod_SeizerUnderAttack = (1 << 10),          /// 공격 받는중
        BattleMod_SeizerRetake      = (1 << 11),          /// 점령지 회복전
        BattleMod_SeizerPlunder     = (1 << 12),           /// 약탈
        BattleMod_SeizerRanking     = (1 << 13),           /// 랭킹전
        BattleMod_TutorialMode      = (1 << 14),           /// 튜토리얼 모드
        // Any of the seizer battles.
        BattleMod_SeizerBattleFieldMode = BattleMod_Seizer | BattleMod_SeizerUnderAttack | BattleMod_SeizerRetake | BattleMod_SeizerPlunder | BattleMod_SeizerRanking,
        /// <summary>
        /// 0x7fff sets bits 0 through 14, which covers every single-bit mode above.
        /// </summary>
        BattleMod_ALL               = 0x7fff,           /// string parser에서 이 이름을찾아 사용합니다. 변경하지 말아주세요.
    }

    /// <summary>
    /// Named placement slots for character select, party and pet battle; the values run from 0 to
    /// 12 in declaration order.
    /// </summary>
    public enum EventPosition
    {
        CharacterSelect_Position1,
        CharacterSelect_Position2,
        CharacterSelect_Position3,
        CharacterSelect_Position4,
        Party_Position1,
        Party_Position2,
        Party_Position3,
        PetBattle_Hero,
        PetBattle_Pet,
        PetBattle_Back1,
        PetBattle_Back2,
        PetBattle_Back3,
        PetBattle_Back4,
    }

    /// <summary>
    /// Cap on how many tracked quest monsters keep their skinned renderers on; CheckRenderCharacter
    /// hides the farthest ones beyond it. AddRenderCharacter also compares a layer index against
    /// this same value.
    /// </summary>
    private const int MAX_RENDER_MON = 15;

    public enum QuestState
    {
        QuestState_None,
        QuestState_Win,
        QuestState_Lose,
    }

    /// <summary>
    /// Stack of saved main-camera states. Each Set call pushes the camera's current pose, mask and
    /// field of view before switching, and ResetCameraInfo pops back. A move switch is animated:
    /// m_eventInfos holds the tween's far end while Update lerps between it and the top saved
    /// entry, and it is null whenever no tween runs.
    /// </summary>
    private class CameraInfo
    {
        private class Infos
        {
            public Vector3 m_position;
            public Quaternion m_rotation;
            public int m_mask;
            public float m_fieldofview;
            /// <summary>
            /// True when the entry was pushed by SetMoveCameraInfo, so restoring it must tween back
            /// instead of snapping.
            /// </summary>
            public bool m_moveEvent;
        }

        /// <summary>
        /// Lerp parameter for the running tween, reset to 0 at each tween start and grown in
        /// Update.
        /// </summary>
        private float m_cameraSpeed;
        private LinkedList<Infos> m_infoList = new LinkedList<Infos>();
        private Infos m_eventInfos;
        private Camera m_mainCamera;

        public CameraInfo()
        {
            
        }


        /// <summary>
        /// Undoes the most recent Set call and does nothing when the stack is empty. A snapped
        /// entry is restored at once and popped. A moved entry instead starts a return tween from
        /// wherever the camera is now, and Update pops the entry when that tween ends.
        /// </summary>
        public void ResetCameraInfo()
        {
            

            if (m_mainCamera == null)
            {
                m_mainCamera = Camera.main;
            }

            if (m_infoList.Count <= 0)
                return;

            Infos info = m_infoList.Last.Value;
            if (!info.m_moveEvent)
            {
                m_mainCamera.transform.position = info.m_position;
                m_mainCamera.transform.rotation = info.m_rotation;
                m_mainCamera.cullingMask = info.m_mask;
                m_mainCamera.fieldOfView = info.m_fieldofview;

                m_infoList.RemoveLast();
            }
            else
            {
                // The return tween starts from the live camera state and is flagged false, so
                // Update lerps from it back to the saved entry rather than forward.
                m_eventInfos = new Infos();
                m_eventInfos.m_position = m_mainCamera.transform.position;
                m_eventInfos.m_rotation = m_mainCamera.transform.rotation;
                m_eventInfos.m_mask     = m_mainCamera.cullingMask;
                m_eventInfos.m_fieldofview = m_mainCamera.fieldOfView;
                m_eventInfos.m_moveEvent = false;
                m_cameraSpeed = 0;

                // Mask and field of view are not interpolated, so they switch to the saved values
                // at the start of the return leg.
                m_mainCamera.cullingMask = info.m_mask;
                m_mainCamera.fieldOfView = info.m_fieldofview;
            }
        }

        /// <summary>
        /// Pushes the current state, then snaps the main camera to cam's pose, mask and field of
        /// view. Each call pushes one entry, so nested calls need the same number of
        /// ResetCameraInfo calls to unwind.
        /// </summary>
        public void SetCameraInfo(Camera cam)
        {
            if (m_mainCamera == null)
            {
                m_mainCamera = Camera.main;
            }

            Infos info = new Infos();
            info.m_position = m_mainCamera.transform.position;
            info.m_rotation = m_mainCamera.transform.rotation;       
            info.m_mask     = m_mainCamera.cullingMask;
            info.m_fieldofview = m_mainCamera.fieldOfView;
            info.m_moveEvent = false;
            m_infoList.AddLast(info);

            m_mainCamera.transform.position = cam.transform.position;
            m_mainCamera.transform.rotation = cam.transform.rotation;
            m_mainCamera.cullingMask        = cam.cullingMask;
            m_mainCamera.fieldOfView        = cam.fieldOfView;
        }

        /// <summary>
        /// Like SetCameraInfo, except that only mask and field of view switch now; position and
        /// rotation are reached by the tween Update runs toward cam's pose. Starting a new tween
        /// replaces any m_eventInfos still in progress.
        /// </summary>
        public void SetMoveCameraInfo(Camera cam)
        {
            if (m_mainCamera == null)
            {
                m_mainCamera = Camera.main;
            }

            Infos info = new Infos();
            info.m_position = m_mainCamera.transform.position;
            info.m_rotation = m_mainCamera.transform.rotation;
            info.m_mask     = m_mainCamera.cullingMask;
            info.m_fieldofview = m_mainCamera.fieldOfView;
            info.m_moveEvent = true;
            m_infoList.AddLast(info);

            m_eventInfos = new Infos();
            m_eventInfos.m_position = cam.transform.position;
            m_eventInfos.m_rotation = cam.transform.rotation;
            m_eventInfos.m_mask = cam.cullingMask;
            m_eventInfos.m_fieldofview = cam.fieldOfView;
            m_eventInfos.m_moveEvent = true;
            m_mainCamera.cullingMask = cam.cullingMask;
            m_mainCamera.fieldOfView = cam.fieldOfView;
            m_cameraSpeed = 0;
        }

        /// <summary>
        /// True during either leg of a tween, forward or return.
        /// </summary>
        public bool IsMoveEvent()
        {
            return m_eventInfos != null;
        }

        /// <summary>
        /// Runs once per frame from LateUpdate. m_cameraSpeed gains half of deltaTime each frame,
        /// so the lerp parameter reaches 1 after about 2 seconds of game time (at 60 fps, about 120
        /// steps of 0.0083). Unity's Lerp clamps the parameter to the range 0 to 1.
        /// </summary>
        public void Update()
        {
            if (m_eventInfos == null)
                return;

            // The top-info UI camera stays off for the whole tween and is switched back on only
            // when the tween finishes.
            TopinfoPanel.Instance.TopInfoUICamera.enabled = false;

            Infos info                          = m_infoList.Last.Value;
            m_cameraSpeed                       += Time.deltaTime * 0.5f;

            Vector3 vpos;
            Quaternion rot;
            Vector3 rpos;

            // The forward leg lerps from the saved pose toward the event target. The return leg
            // lerps from the captured live pose back to the saved one. rpos is the leg's end
            // point, used by the finish test below.
            if (m_eventInfos.m_moveEvent)
            {
                vpos = Vector3.Lerp(info.m_position, m_eventInfos.m_position, m_cameraSpeed);
                rot = Quaternion.Lerp(info.m_rotation, m_eventInfos.m_rotation, m_cameraSpeed);
                rpos = m_eventInfos.m_position;
            }
            else
            {
                vpos = Vector3.Lerp(m_eventInfos.m_position, info.m_position, m_cameraSpeed);
                rot = Quaternion.Lerp(m_eventInfos.m_rotation, info.m_rotation, m_cameraSpeed);
                rpos = info.m_position;
            }

            m_mainCamera.transform.position = vpos;
            m_mainCamera.transform.rotation = rot;

            // The tween ends once the camera is within 0.1 units of the leg's end point or
            // m_cameraSpeed passes 5.
            if (Vector3.Distance(vpos,rpos) < 0.1f || m_cameraSpeed > 5f)
            {
                // Finishing a return leg applies the saved state and pops it. Finishing a forward
                // leg applies the target's full state and leaves the saved entry on the stack for
                // a later ResetCameraInfo.
                if (!m_eventInfos.m_moveEvent)
                {
                    m_mainCamera.transform.position = info.m_position;
                    m_mainCamera.transform.rotation = info.m_rotation;
                    m_mainCamera.cullingMask        = info.m_mask;
                    m_mainCamera.fieldOfView        = info.m_fieldofview;

                    m_infoList.RemoveLast();
                }
                else
                {
                    m_mainCamera.transform.position = m_eventInfos.m_position;
                    m_mainCamera.transform.rotation = m_eventInfos.m_rotation;
                    m_mainCamera.cullingMask        = m_eventInfos.m_mask;
                    m_mainCamera.fieldOfView        = m_eventInfos.m_fieldofview;
                }
                // Clearing m_eventInfos stops further tween work in Update and makes IsMoveEvent
                // return false.
                m_eventInfos = null;

                TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
            }
        }

    };
    

    #region event view
    private List<GameObject> m_characterselectPositionList = new List<GameObject>();
    public List<GameObject> CharacterSelectPositionList
    {
        get { return m_characterselectPositionList; }
        set { m_characterselectPositionList = value; }
    }

    /// <summary>
    /// True while a camera tween, forward or return, is running.
    /// </summary>
    public bool IsEventCameraPlay()
    {
        return m_CameraInfo.IsMoveEvent();
    }

    #endregion

    #region npc camera event
    /// <summary>
    /// Scene cameras indexed by (int)InGameState.CameraType; only their transform and camera
    /// settings are copied onto the main camera.
    /// </summary>
    public List<GameObject> m_npcCameras = new List<GameObject>();
    private CameraInfo m_CameraInfo = new CameraInfo();
    public void ChangeCamera(InGameState.CameraType type)
    {
        // Stopping by name cancels an earlier request that is still waiting, so only the latest
        // type is applied. Unity can stop a coroutine by name only when it was started with that
        // same string.
        StopCoroutine("WaitForChangeCamera");
        StartCoroutine("WaitForChangeCamera",type);
    }

    public void MoveCamera(InGameState.CameraType type)
    {
        StopCoroutine("WaitForMoveCamera");
        StartCoroutine("WaitForMoveCamera", type);
    }


    /// <summary>
    /// Polls every 0.1 s until the scene loader reports completion, then waits a further 0.1 s
    /// before snapping to the NPC camera at index (int)type.
    /// </summary>
    IEnumerator WaitForChangeCamera(InGameState.CameraType type)
    {
        while (true)
        {
            if (!DCSceneLoader.Instance.SceneLoadComplete)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }
            break;
        }
        yield return new WaitForSeconds(0.1f);

        m_CameraInfo.SetCameraInfo(m_npcCameras[(int)type].camera);
    }

    /// <summary>
    /// Same wait as WaitForChangeCamera but without the extra delay, then starts a tween toward the
    /// chosen NPC camera.
    /// </summary>
    IEnumerator WaitForMoveCamera(InGameState.CameraType type)
    {
        while (true)
        {
            if (!DCSceneLoader.Instance.SceneLoadComplete)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }
            break;
        }

        m_CameraInfo.SetMoveCameraInfo(m_npcCameras[(int)type].camera);
    }

    public void ResetCamera()
    {
        m_CameraInfo.ResetCameraInfo();
    }
    #endregion

    /// <summary>
    /// Appends mon to the list for its groupID and creates the list on the first member. Group 0
    /// gets no special handling here, unlike in the Mobpos setter, which skips it.
    /// </summary>
    public void AddGroupMon(Monster mon)
    {
        int groupid = mon.groupID;
        if (!MobGroup.ContainsKey(groupid))
        {
            List<Monster> grouplist = new List<Monster>();
            grouplist.Add(mon);
            MobGroup.Add(groupid, grouplist);
        }
        else
        {
            List<Monster> grouplist = MobGroup[groupid];
            grouplist.Add(mon);
            MobGroup[groupid] = grouplist;
        }
    }


    #region Pet Field Data

    /// <summary>
    /// Maps a group id to every monster in the group; built by the Mobpos setter. Members stay here
    /// and out of mobpos.Monsters until SpawnGroup puts them back.
    /// </summary>
    private Dictionary<int, List<Monster>> MobGroup = new Dictionary<int, List<Monster>>();
    /// <summary>
    /// Holds the first boss seen for each group id; later bosses in the same group are not
    /// recorded.
    /// </summary>
    private Dictionary<int, Monster> MobGroupBoss = new Dictionary<int, Monster>();
    /// <summary>
    /// Monsters removed by RemoveCharacter, kept so ClearWorld can destroy their character objects.
    /// </summary>
    public List<Monster> m_deadMonsters = new List<Monster>();

    List<GameObject> m_coinobjList = new List<GameObject>();

    /// <summary>
    /// Callbacks that receive a bot GameObject just before it is destroyed, called from Update's
    /// despawn and from RemoveCharacter and RemoveCharacterOnly. ClearWorld empties the list.
    /// </summary>
    List<UIEventListener.VoidDelegate> botdestroyevnts = new List<UIEventListener.VoidDelegate>();
    public List<UIEventListener.VoidDelegate> Botdestroyevnts
    {
        get { return botdestroyevnts; }
    }


    /// <summary>
    /// Reads m_killCount. When it is a multiple of 10, it creates 10 coin objects at chr and
    /// remembers them so ClearWorld can destroy them. For example, m_killCount 20 gives 10 coins,
    /// and 21 returns without creating any.
    /// </summary>
    private void EventCoinObject(int killcount, Character chr)
    {
        bool isevent     = false;
        int  addcoin     = 0;

        if (m_killCount % 10 == 0)
        {
            isevent      =  true;
            addcoin      += 10;
        }
        
        if (!isevent || addcoin == 0)
            return;

        for (int i = 0; i < addcoin; ++i)
        {
            GameObject obj = GameObjGenerator.Instance.CreateCoinObject(chr);
            m_coinobjList.Add(obj);
        }
    }

    #endregion


    #region Pet Field Data
    private List<GameObject> m_PetMoveDestinationList = new List<GameObject>();
    public List<GameObject> PetMoveDestinationList
    {
        get { return m_PetMoveDestinationList; }
        set { m_PetMoveDestinationList = value; }
    }

    /// <summary>
    /// Town pets keyed by PetUID. The values are the same Monster objects that CreatePetInTown
    /// places in mobpos.Monsters.
    /// </summary>
    private Dictionary<long, Monster> m_fieldpetList = new Dictionary<long, Monster>();
    public Dictionary<long, Monster> FieldPetList
    {
        get { return m_fieldpetList; }
    }

    /// <summary>
    /// Destroys each town pet's character and bot, clears their references on the Monster, and
    /// empties the key map.
    /// </summary>
    public void DestroyPetInTown()
    {
        foreach (Monster value in m_fieldpetList.Values)
        {
            if (value.ownercharacter != null)
            {
                DestroyImmediate(value.ownercharacter);
                value.ownercharacter = null;
            }

            if (value.bot != null)
            {
                Destroy(value.bot);
                value.bot = null;
            }
        }
        m_fieldpetList.Clear();
    }
    #endregion

    
    #region Chest Box

    /// <summary>
    /// Per-box open counts, indexed like m_chestboxName: index 0 counts names ending in A, up to
    /// index 4 for E.
    /// </summary>
    private byte[] m_chestboxCount = new byte[5];
    private string[] m_chestboxName = new string[] { "A", "B", "C", "D", "E" };

    
    /// <summary>
    /// Returns the live array rather than a copy, so callers also see later increments.
    /// </summary>
    public byte[] CheckBoxCount
    {
        get { return m_chestboxCount; }
    }
    #endregion



    #region Count

    private int m_killCount = 0;
    public int KillCount
    {
        get { return m_killCount; }
        set { m_killCount = value; }
    }

    private int m_BossKillCount = 0;
    public int BossKillCount
    {
        get { return m_BossKillCount; }
        set { m_BossKillCount = value; }
    }

    private uint m_coinCount = 0;
    /// <summary>
    /// Coin count held inside SecureValueInt. It is created in Start and freed in OnDestroy, so
    /// CoinCount, AddCoinCount and ClearWorld need Start to have run first. m_coinCount is a plain
    /// counter kept alongside it.
    /// </summary>
    private SecureValueInt secCoinCount = null;
    public uint CoinCount
    {
        get { return (uint)secCoinCount; }
    }

    public void AddCoinCount()
    {
        m_coinCount++;
        secCoinCount += 1;
    }

    #endregion
    #region Quest Data

    private bool m_stopFight = false;

    private MonsterPosition mobpos;

    public List<Collider> navmeshPlane;
    private Plane charactermovePlane;

    /// <summary>
    /// Starts as None, which is a set bit, not the empty Default value.
    /// </summary>
    private BattleMod m_battleField = BattleMod.BattleMod_None;
    public BattleMod BattleField
    {
        get { return m_battleField; }
        // Replaces the whole flag set and also resets the quest result to None. SetBattleField and
        // RemoveBattleField change individual bits without touching the result.
        set { QuestComplete = QuestState.QuestState_None; m_battleField = value; }
    }

    public void SetBattleField(BattleMod mod)
    {
        // ORs mod's bits in; for example, None followed by SetBattleField(Quest) gives binary 11.
        m_battleField |= mod;
    }

    public void RemoveBattleField(BattleMod mod)
    {
        // Clears only mod's bits and leaves every other bit as it was.
        m_battleField &= ~mod;
    }

    /// <summary>
    /// True if any bit in mod is set, so a combined mask such as PVPKillState | PetBattle matches
    /// either mode.
    /// </summary>
    public bool IsBattleField(BattleMod mod)
    {
        if ((m_battleField & mod) == 0)
            return false;
        return true;
    }

    /// <summary>
    /// Exact comparison: with None and Quest both set, IsOnlyBattleField(Quest) is false.
    /// </summary>
    public bool IsOnlyBattleField(BattleMod mod)
    {
        if (m_battleField != mod)
            return false;

        return true;
    }

    private QuestState m_questState = QuestState.QuestState_None;
    public QuestState QuestComplete
    {
        get { return m_questState; }
        // Setting Win returns every friendly character to its default Character-group state. Other
        // values only store the result.
        set
        {
            this.m_questState = value;
            if (value == QuestState.QuestState_Win)
            {
                foreach (Character victcharacter in this.Friendly)
                {
                    victcharacter.Machine.EnableDefaultState(StateGroupType.Character);
                }

            }
        }
    }

    private float checktime = 0;

    private Vector3 m_startPosition;
    private Vector3 m_defencetargetPosition;

    /// <summary>
    /// Returns false for a null or empty folder, or for one already in checklist. Otherwise it
    /// preloads default animations for index and basefolder through SeizerManager, records the
    /// derived animation name in checklist and returns true. The private PreLoadMonster uses a true
    /// result to also preload effects.
    /// </summary>
    public bool PreLoadMonsterAnimation(string basefolder, int index, ref List<string> checklist)
    {
        if (String.IsNullOrEmpty(basefolder))
            return false;

        if ( checklist.Contains(basefolder))
            return false;

        string animname = GameUtil.GetAnimNameFromBaseFolder(basefolder);

        SeizerManager.PreLoadDefaultAnimation(index, basefolder);

        checklist.Add(animname);

        return true;
    }
    /// <summary>
    /// Drops the current layout without running the Mobpos setter, so groups and battle mode stay
    /// as they were.
    /// </summary>
    public void CreateMobpos()
    {
        mobpos = null;
    }

	public MonsterPosition Mobpos
	{
        get 
        {
            return mobpos;
        }

		// Loads a new spawn layout. It resets the battle mode to None directly through the field,
		// which leaves QuestComplete unchanged, and clears all groups. value must not be null,
		// since value.Monsters is read below.
		set 
        {
            m_battleField = BattleMod.BattleMod_None;
			
            foreach(List<Monster> mons in MobGroup.Values)
            {
                mons.Clear();
            }

            MobGroup.Clear();
            MobGroupBoss.Clear();

            mobpos = value;
            // Each grouped monster (groupID not 0) gets its CharacterTable row copied onto it and
            // joins its group. Ungrouped monsters are left exactly as given.
            foreach (Monster mob in mobpos.Monsters)
            {
                if (mob.groupID == 0)
                    continue;

                if(!MobGroup.ContainsKey(mob.groupID))
                {
                    List<Monster> tmpgroup = new List<Monster>();
                    MobGroup.Add(mob.groupID,tmpgroup);
                }

                GameUtil.DeepCopy(Table<CharacterTable, CharacterProperty>.GetProperty(mob.ID), mob);

                MobGroup[mob.groupID].Add(mob);

                if(mob.isBoss)
                {
                    if(MobGroupBoss.ContainsKey(mob.groupID))
                    {
                        continue;
                    }

                    MobGroupBoss.Add(mob.groupID,mob);
                }
                    
            }

			// Grouped monsters leave mobpos.Monsters, so Update will not spawn them until
			// SpawnGroup adds them back. For example, 10 monsters with 4 in groups leaves 6 in the
			// list.
			foreach( List<Monster> list in MobGroup.Values)
			{
				
				foreach( Monster tmp in list)
				{
					mobpos.Monsters.Remove(tmp);
				}
			}
			
            // Instantiates and immediately destroys each item prefab so it is loaded before the
            // player reaches it; no instance survives.
            if (mobpos.ItemPositions != null)
            {
                foreach (ItemPosition itempos in mobpos.ItemPositions)
                {
                    GameObject go = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + itempos.prefab);
                    if (go == null)
                        continue;

                    GameObject tmp  = GameObject.Instantiate(go) as GameObject;
                    Destroy(tmp);
                }
            }

            // m_battleField was set to None at the top of this setter, so this branch runs on
            // every assignment.
            if (m_battleField == BattleMod.BattleMod_None) 
            {


                // Warms every character prefab with a table ID under 1000. The prefab's own
                // NavMeshAgent is switched off while cloning, so the temporary copy starts with
                // its agent disabled, and the prefab's flag is restored afterwards.
                List<CharacterProperty> hroList = Table<CharacterTable, CharacterProperty>.TableList.FindAll(x => x.ID < 1000);

                foreach (CharacterProperty tprop in hroList)
                {
                    GameObject gpref = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + tprop.prefab);
                    if (gpref == null)
                        continue;

                    NavMeshAgent nave = gpref.GetComponent<NavMeshAgent>();
                    bool naveenabled = nave.enabled;
                    nave.enabled = false;
                    GameObject tmp = GameObject.Instantiate(gpref) as GameObject;
                    Destroy(tmp);
                    nave.enabled = naveenabled;
                }
            }
		}
	}

    public bool StopFight
    {
        get { return m_stopFight; }
        // Only an actual change does any work. MakeStandCharacter or MakeFightCharacter runs
        // before the field is updated, so inside those methods StopFight still returns the old
        // value.
        set { if (m_stopFight == value) return; if (value) MakeStandCharacter(); else MakeFightCharacter(); m_stopFight = value; }
    }

    /// <summary>
    /// Removes chr from the world and friendly lists only; the NPC list is not touched.
    /// </summary>
    public void RemoveCharacterList(Character chr)
    {
        m_characterObjList.Remove(chr);
        m_friendlycharacterList.Remove(chr);
    }

    /// <summary>
    /// Puts a group's monsters back into mobpos.Monsters with targetPosition set. Update can then
    /// create their bots and, because their groupID is non-zero, send them toward target. Does
    /// nothing while fighting is stopped or for an unknown group. Members already listed, or still
    /// holding a character or bot, are skipped, so repeated calls add no duplicates.
    /// </summary>
    public void SpawnGroup(int groupID,Vector3 target)
    {
        if (Instance.StopFight)
            return;

		if(!MobGroup.ContainsKey(groupID))
        {
            return;
        }

        foreach(Monster mon in MobGroup[groupID])
        {
            if (!mobpos.Monsters.Contains(mon) && mon.ownercharacter == null && mon.bot == null)
            {
                mobpos.Monsters.Add(mon);
                mon.ownercharacter = null;
                mon.bot = null;
                mon.targetPosition = target;   
            }
        }
    }

    public List<Monster> m_characterList = new List<Monster>();
    public List<Character> m_friendlycharacterList = new List<Character>();
    public List<Character> m_characterrenderList = new List<Character>();

    #endregion
    #region World Dynamic Object

    public GameObject BackGround
    {
        get { return m_backGround; }
        set { m_backGround = value; }
    }

    public List<Character> Friendly
    {
        get { return m_friendlycharacterList; }
    }

    public List<Character> CharacterList
    {
        get { return m_characterObjList; }
    }

    private GameObject m_backGround;
    public List<Character> m_characterObjList        = new List<Character>();
    public List<Character> m_npccharacterList          = new List<Character>();

    #endregion

    
    #region Object

    private IngamePlay m_ingameplay;

    private Light m_sun;
    public Light Sun
    {
        get { return m_sun; }
        set { m_sun = value; }
    }
   
    private Character m_mainCharacter;
    public Character MainCharacter
    {
        get { return m_mainCharacter; }
        // Makes value the player's hero: random skills off, AI attack and party-formation states
        // removed, HP gauge cleared, skill icons refreshed and the skinned material stored. value
        // must not be null.
        set { 
            m_mainCharacter = value;
            m_mainCharacter.Hero = true; 
            m_mainCharacter.RanDomSkill = false;
            State state;
            if ((state = m_mainCharacter.Machine.GetState(StateGroupType.AI, StateType.AI_Attack)) != null)
            {
                // Clearing the default flag before removal keeps the state from being picked as
                // the default again; the component is then destroyed.
                state.m_isDefault = false;
                m_mainCharacter.Machine.RemoveState(state);
                UnityEngine.Object.Destroy(state);
            }
            // 주인공은 AI_partyformation을 가지고있음. 제거
            if ((state = m_mainCharacter.Machine.GetState(StateGroupType.AI, StateType.AI_partyformation)) != null)
            {
                state.m_isDefault = false;
                m_mainCharacter.Machine.RemoveState(state);
                UnityEngine.Object.Destroy(state);
            }
            m_mainCharacter.HPGauge = null;
            m_mainCharacter.RefreshSkillIcon();
            SkinnedMeshRenderer mesh = m_mainCharacter.SkinMeshRenderer;
            if (mesh != null)
            {
                // Unity's Renderer.material returns a material instance owned by this renderer,
                // and that instance is what gets stored as DefaultMaterial.
                m_mainCharacter.DefaultMaterial = mesh.material;
            }
        }
    }

    public Vector3 StartPosition
    {
        get { return m_startPosition; }
        set { m_startPosition = value; }
    }

    public float StartRotation { get; set; }



    public Vector3 DEFENCE_TARGET_POSITION
    {
        get { return m_defencetargetPosition; }
        set { m_defencetargetPosition = value; }
    }

    #endregion

    #region Count

    public int EnemyCount
    {
        get 
        {
            // Counts monsters in the layout that are not summons (IDs 65500 to 65535), not grouped
            // and not towers. For example, 12 monsters of which 2 are grouped and 1 is a tower
            // gives 9.
            List<Monster> summonmon = mobpos.Monsters.FindAll( rhs => (rhs.ID >= 65500 && rhs.ID <= 65535) || rhs.groupID != 0 || rhs.TowerKind != TOWER_KIND.TOWER_KIND_NONE);

            return mobpos.Monsters.Count - summonmon.Count; 
        }
    }

    public int EnemyCountInArea
    {
        get
        {
            int nCount = 0;
            // Sums each friendly character's attack-list size, so a monster that appears in two
            // lists is counted twice.
            foreach (Character character in Friendly)
            {
                nCount += character.AICombat.attacklist.Count;
            }
            return nCount; 
        }
    }

    private static WorldManager m_manager;
    public static WorldManager Instance
    {
        // Lazily resolves the singleton. It uses the GameObject named World, creating that object
        // with this component when it is absent, and caches the result. A destroyed cached
        // component compares equal to null, so the lookup runs again.
        get
        {
            if (null == m_manager)
            {
                GameObject obj = GameObject.Find("World");
                if (obj == null)
                {
                    obj = new GameObject("World");
                    obj.AddComponent<WorldManager>();
                }
                m_manager = obj.GetComponent<WorldManager>();

            }

            return m_manager;
        }
    }
    #endregion


    /// <summary>
    /// Returns the highest hit among navmeshPlane colliders, skipping those on the QuestLayer and
    /// Object layers. Because the height starts at -100, hits below y = -100 are ignored. With no
    /// colliders, the ray is intersected with the y = 0 plane set up in Awake.
    /// </summary>
    public bool PickTerrain(Ray ray, out Vector3 tpos)
	{
        bool ispick = false;

        tpos = Vector3.zero;
        if (this.navmeshPlane != null && navmeshPlane.Count > 0)
        {
            RaycastHit hit;
            float height = -100;
            foreach(Collider plane in navmeshPlane)
            {
                bool col = plane.Raycast(ray,out hit,float.PositiveInfinity);
                if (plane.gameObject.layer == LayerMask.NameToLayer("QuestLayer") || plane.gameObject.layer == LayerMask.NameToLayer("Object"))
                    continue;
                    
                if (col)
                {
                    if( hit.point.y > height)
                    {
                        ispick = true;
                        tpos = hit.point;
                        height = tpos.y;
                    }
                }
            }
        }
        else
        {
            float rayDistance;
            // Plane.Raycast returns false for a parallel ray or one pointing away, yet tpos is
            // still written from the returned distance, so callers must check the result before
            // using tpos.
            ispick = charactermovePlane.Raycast(ray, out rayDistance);
            tpos = ray.GetPoint(rayDistance);
        }

        return ispick;
	}

    private Transform m_myTrans = null;
    /// <summary>
    /// Sets the fallback ground plane at y = 0 facing up, and caches the transform that
    /// AddBackGround and the Add*Character methods parent objects under.
    /// </summary>
    void Awake()
    {
        checktime       = 0;
        charactermovePlane = new Plane(Vector3.up, Vector3.zero);
        m_myTrans = transform;
    }

	void Start() {
        secCoinCount = new SecureValueInt(0);
    }

    void OnDestroy()
    {
        if (m_manager != null)
            Destroy(m_manager);

        // Frees the secure coin value and clears the reference, so the free is not repeated.
        if (secCoinCount != null)
        {
            secCoinCount.Free();
            secCoinCount = null;
        }
    }


    public void CreateSpawnModeling()
    {
        if (mobpos == null)
            return;
        // Markers are placed only when the battle mode is exactly Quest or includes TutorialMode.
        // One goes at the first monster with ID 65535 and one at each portal, all parented under
        // the background, so AddBackGround must have run first.
        if ( !Instance.IsOnlyBattleField(BattleMod.BattleMod_Quest)
            && !Instance.IsBattleField(BattleMod.BattleMod_TutorialMode)) 
            return;

        foreach (Monster mon in mobpos.Monsters)
        {
            if (mon.ID != 65535)
                continue;
            GameObject go = GameObjGenerator.Instance.CreateSpawnModeling();
            go.transform.parent = m_backGround.transform;
            go.transform.position = mon.position;
            break;
        }

        foreach (DataPortal portal in mobpos.portals)
        {          
            GameObject go = GameObjGenerator.Instance.CreateSpawnModeling();
            go.transform.parent = m_backGround.transform;
            go.transform.position = portal.position;
        }
    }


    #region interface
    public void AddBackGround(GameObject obj)
    {
        // Parents the background under this world object and remembers it for EnableBackground,
        // CreateSpawnModeling and ClearWorld.
        obj.transform.parent = m_myTrans;
        m_backGround = obj;
    }

    public void EnableBackground(bool enable)
    {
        // Shows or hides the background and all world and friendly characters. Whatever enable is,
        // every NPC camera object is deactivated and the sun is activated.
        m_backGround.SetActive(enable);
        foreach (var it in m_npcCameras)
        {
            it.SetActive(false);
        }
        m_sun.gameObject.SetActive(true);
        foreach (Character chr in m_friendlycharacterList)
        {
            chr.gameObject.SetActive(enable);
        }

        foreach (Character chr in m_characterObjList)
        {
            chr.gameObject.SetActive(enable);
        }
    }
    #endregion

    #region Per Frame CalcData
    void Update()
    {
        // Streams world content around the main character each frame, once both a main character
        // and a layout exist. Spawn triggers and field items appear within 15 units (squared
        // distance 225) and are removed when farther.
        if (m_mainCharacter == null)
            return;

        if (mobpos == null)
            return;

        checktime -= Time.deltaTime;
        if (checktime > 0)
            return;

        checktime = 0;

        // 월드 Componet Bot, Object관리
        #region Area system
        Vector3 mainpos = m_mainCharacter.transform.position;

        if(mobpos.triggers!= null)
		{
			foreach( SpawnTrigger spawn in mobpos.triggers)
			{
				float dis = (mainpos - spawn.position).sqrMagnitude;
				
				if(spawn.ownerobj!=null&&dis>225)
				{
                    // Copying the live object back into its record before destroying it keeps any
                    // changed state for the next spawn at this spot.
                    GameUtil.DeepCopy(spawn.ownerobj, spawn);
					spawn.position = spawn.ownerobj.transform.position;
					
					UnityEngine.Object.Destroy(spawn.ownerobj.gameObject);
			
					spawn.ownerobj = null;
                }
				else if(spawn.ownerobj==null&&dis<=225)
				{
                    TriggerSpawn tirgger = GameObjGenerator.Instance.generateTriggerSpawn(spawn);
                    spawn.ownerobj = tirgger;
				}
				
			}
		}		
		
		if(mobpos.ItemPositions!=null)
		{
			foreach( ItemPosition itempos in mobpos.ItemPositions)
			{
				
				float dis = (mainpos - itempos.position).sqrMagnitude;
				
				if(itempos.ownerobj!=null&&dis>225)
				{
                    GameUtil.DeepCopy(itempos.ownerobj, itempos);
					itempos.position = itempos.ownerobj.transform.position;
					
					UnityEngine.Object.Destroy(itempos.ownerobj.gameObject);
			
					itempos.ownerobj = null;
				}
				else if(itempos.ownerobj==null&&dis<=225)
				{
                    Item item = GameObjGenerator.Instance.generateItemOnField(itempos);
                    GameUtil.DeepCopy(itempos, item);
                    item.Initilize();
                    itempos.ownerobj = item;
				}
				
			}
		}
        #endregion
        // Monster bots despawn beyond 16 units (squared 256) but spawn only within 15 (squared
        // 225), so a monster near the edge does not flip every frame. Nothing spawns or despawns
        // while StopFight is set.
        if (mobpos.Monsters != null && !StopFight)
        {
            foreach (Monster mon in mobpos.Monsters)
            {
                // Only idle bots are despawned. Moving, active, field-pet or DistanceNotInfluence
                // monsters are kept regardless of distance.
                if (mon.bot != null && !mon.IsMoving && !mon.Active && !mon.IsFieldPet && !mon.DistanceNotInfluence)
                {
                    float dis = (mainpos - mon.bot.transform.position).sqrMagnitude;
                    if (dis > 256f)
                    {
                        // Listeners receive the bot before it is destroyed. The monster's position
                        // is saved so its bot can be recreated where it stood.
                        foreach (UIEventListener.VoidDelegate deleg in Botdestroyevnts)
                        {
                            deleg(mon.bot);
                        }

                        mon.position = mon.bot.transform.position;
                        GameObject.Destroy(mon.bot);
                        mon.bot = null;
                    }
                }
                else if (mon.bot == null)
                {
                    float dis = (mainpos - mon.position).sqrMagnitude;
                    // Field pets and DistanceNotInfluence monsters spawn at any distance.
                    if (dis <= 225f || mon.IsFieldPet || mon.DistanceNotInfluence)
                    {
                        string animname = GameUtil.GetAnimNameFromBaseFolder(mon.prefab);
                        // The bot is a light proxy: a trigger sphere of radius 0.5 on the BOT
                        // layer, a gravity-free Rigidbody with continuous dynamic collision
                        // detection, and a NavMeshAgent with no auto repath and no obstacle
                        // avoidance.
                        GameObject charObj = new GameObject("BOT_" + animname);
                        charObj.layer = LayerMask.NameToLayer("BOT");
                        charObj.AddComponent<Rigidbody>();

                        charObj.transform.position = mon.position;

                        SphereCollider col = charObj.AddComponent<SphereCollider>();
                        col.isTrigger = true;
                        charObj.rigidbody.useGravity = false;
                        charObj.rigidbody.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;

                        col.radius = 0.5f;

                        NavMeshAgent charNav = charObj.AddComponent<NavMeshAgent>();
                        charNav.autoRepath = false;
                        charNav.acceleration = 3;
                        charNav.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;

                        mon.bot = charObj;
                        mon.Hp = mon.Hp;
                        mon.Mp = mon.Mp;

                        // A zero targetPosition means no target was set. A stored target is
                        // followed only by grouped or DistanceNotInfluence monsters.
                        if (mon.targetPosition != Vector3.zero)
                        {
                            if (mon.groupID != 0 || mon.DistanceNotInfluence)
                            {
                                charNav.SetDestination(mon.targetPosition);
                            }
                        }
                        // Field pets roam between the PetMoveDestinationList points, using this
                        // agent.
                        if (mon.IsFieldPet)
                        {
                            PetMoveInTown petmove = charObj.AddComponent<PetMoveInTown>();
                            petmove.DestinationList = PetMoveDestinationList;
                            petmove.NavAgent = charNav;
                        }

                        if(mon.SeizerFollowCamera)
                        {
                            // Hands the new bot's collider to the bot manager as if it had entered
                            // the manager's trigger.
                            MouseInput.Instance.Botmanager.SendMessage("OnTriggerEnter", mon.bot.collider);
                        }
                    }
                }
            }
        }
    }
    #endregion


    public void AddRenderCharacter(Character chr)
    {
        // Only in Quest mode, tracks chr for the render cap. Bosses still needed by an unfinished
        // kill-boss quest are never tracked, nor are towers or characters without a skinned
        // renderer. The layer must equal the value of MAX_RENDER_MON.
        if (!Instance.IsBattleField(BattleMod.BattleMod_Quest))
            return;

        if (QuestManager.Instance.ProgressList == null)
            return;

        List<QuestCondition> listQuest =  QuestManager.Instance.ProgressList.FindAll(x => x.SuccessType == QuestDoneType.killboss && x.MissionStep == MissionState.NOTFinish);

        foreach(QuestCondition item in listQuest)
        {
            if ( item.FindSuccessName(chr.Property.ID) == true)
                return;
        }

        if (chr.gameObject.layer != MAX_RENDER_MON || chr.SkinMeshRenderer == null || chr.Property.TowerKind != TOWER_KIND.TOWER_KIND_NONE)
            return;

        m_characterrenderList.Add(chr);

        CheckRenderCharacter();
    }

    public void RemoveRenderCharacter(Character chr)
    {
        if (!Instance.IsBattleField(BattleMod.BattleMod_Quest))
            return;

        m_characterrenderList.Remove(chr);
        CheckRenderCharacter();
    }
    private void CheckRenderCharacter()
    {
        // Drops destroyed entries first, since Unity compares them equal to null.
        m_characterrenderList.RemoveAll(x => x == null);

        // Below the cap, every tracked renderer is simply turned on.
        if (m_characterrenderList.Count < MAX_RENDER_MON)
        {
            foreach (Character chr in m_characterrenderList)
            {
                if (chr.SkinMeshRendererList == null)
                    continue;

                foreach (SkinnedMeshRenderer renderer in chr.SkinMeshRendererList)
                {
                    renderer.enabled = true;
                }
            }
            return;
        }

        // At or above the cap, everything is first turned on, then the farthest attackable entries
        // are turned off. For example, 18 attackable entries hide the 3 farthest. With 16 entries
        // of which only 14 are attackable, removeindex is -1 and nothing is hidden.
        foreach (Character chr in m_characterrenderList)
        {
            if (chr.SkinMeshRendererList == null)
                continue;

            foreach (SkinnedMeshRenderer renderer in chr.SkinMeshRendererList)
            {
                renderer.enabled = true;
            }
        }

        List<Character> sortlist = m_characterrenderList.FindAll(x => x != null && x.SkinMeshRenderer != null && x.IsAttackable);

        if (sortlist.Count < 0)
            return;

        int removeindex = sortlist.Count - MAX_RENDER_MON;

        Vector3 ownerposition = Instance.MainCharacter.transform.position;
        sortlist.Sort((Character x, Character y) =>
            {
                // The comparer compares y's distance to x's, so the sort is descending by distance
                // from the main character.
                return (y.transform.position - ownerposition).sqrMagnitude.CompareTo((x.transform.position - ownerposition).sqrMagnitude);

            });

        for (int i = 0; i < removeindex && i < sortlist.Count; ++i)
        {
            if (sortlist[i].SkinMeshRendererList == null)
                continue;

            foreach (SkinnedMeshRenderer renderer in sortlist[i].SkinMeshRendererList)
            {
                renderer.enabled = false;
            }
        }
    }

    public void CheckRenderSkillCharacter(bool skillstart)
    {
        CheckRenderSkillCharacter(skillstart, false);
    }
    /// <summary>
    /// While a skill plays (skillstart true), hides every bot-manager character except the main
    /// character and its target. When the skill ends, shows them again and reapplies the render cap
    /// through CheckRenderCharacter. allrender picks all renderers instead of only skinned ones, so
    /// a start and end pair needs the same allrender to touch the same renderers.
    /// </summary>
    public void CheckRenderSkillCharacter(bool skillstart , bool allrender)
    {
        m_characterrenderList.RemoveAll(x => x == null);

        Character mainchr = MainCharacter;
        Character targetchr = mainchr.Target;

        if (!skillstart)
        {
            foreach (Character chr in MouseInput.Instance.Botmanager.ChracterList)
            {
                if (chr == null)
                    continue;

                if (chr == mainchr || chr == targetchr)
                    continue;

                Renderer[] renlist = null;

                if (allrender)
                    renlist = chr.RendererList;
                else
                    renlist = chr.SkinMeshRendererList;

                if (renlist == null)
                    continue;

                foreach (Renderer ren in renlist)
                {
                    if (ren == null)
                        continue;
                    ren.enabled = true;
                }
            }

            CheckRenderCharacter();
            return;
        }

        foreach (Character chr in MouseInput.Instance.Botmanager.ChracterList)
        {
            if (chr == null)
                continue;

            if (chr == mainchr || chr == targetchr)
                continue;

            Renderer[] renlist = null;

            if (allrender)
                renlist = chr.RendererList;
            else
                renlist = chr.SkinMeshRendererList;

            if (renlist == null)
                continue;

            foreach (Renderer ren in renlist)
            {
                if (ren == null)
                    continue;
                ren.enabled = false;
            }
        }
    }
	public void AddCharacter(Character character)
	{
        // Reparents under the world even when the character is already listed, and never adds a
        // duplicate. AddNpcCharacter and AddFriendlyCharacter follow the same rule for their
        // lists.
        character.transform.parent = m_myTrans;
        if (m_characterObjList.Contains(character))
            return;

        m_characterObjList.Add(character);
	}

    public void AddNpcCharacter(Character character)
    {
        character.transform.parent = m_myTrans;
        if (m_npccharacterList.Contains(character))
            return;
        m_npccharacterList.Add(character);
    }
	
	public void AddFriendlyCharacter(Character character)
	{
        // Unlike AddCharacter and AddNpcCharacter, this one ignores a null character.
        if (character == null)
            return;


        character.transform.parent = m_myTrans;
        if (m_friendlycharacterList.Contains(character))
            return;

        m_friendlycharacterList.Add(character);
	}
	
	public void RemoveSpawnTrigger (TriggerSpawn spawn)
	{

        // Removes the trigger record whose live object is spawn, so Update will not create it
        // again.
        SpawnTrigger tri = mobpos.triggers.Find( x => x.ownerobj == spawn);
        if (tri != null)
        {
            mobpos.triggers.Remove(tri);
        }
	}
	
	public void RemoveDropItem (Item item)
	{
        // Removes the item record whose live object is item, so Update will not drop it again.
        ItemPosition itempos = mobpos.ItemPositions.Find(rhs=>rhs.ownerobj == item);

        if (itempos != null)
        {
            mobpos.ItemPositions.Remove(itempos);
        }
	}

    public void RemoveCharacter(Character character)
    {
        // Handles a monster's death and does nothing when character belongs to no monster in the
        // layout. A boss adds to m_BossKillCount and any other monster to m_killCount. A quest
        // boss adds one more boss kill, so a monster that is both counts 2.
        if (mobpos == null)
            return;

        /// 여기서 못찾는경우 = 몬스터가 아닌캐릭터임.
        Monster mob = mobpos.Monsters.Find(rhs => rhs.ownercharacter == character);
        if (mob == null)
            return;

        foreach (UIEventListener.VoidDelegate deleg in Botdestroyevnts)
        {
            deleg(mob.bot);
        }
        GameObject.Destroy(mob.bot);
        
        if (mob.isBoss)
            m_BossKillCount++;
        else
            m_killCount++;

        if (character.IsQuestBoss)
            m_BossKillCount++;

        QuestManager.Instance.QuestAccumulative(character);
        // The record moves from mobpos.Monsters to m_deadMonsters so ClearWorld can destroy its
        // character object later.
        mobpos.Monsters.Remove(mob);
        m_deadMonsters.Add(mob);

        RemoveRenderCharacter(character);
    }

    public void RemoveCharacterOnly(Character chr)
    {
        // Removes a monster and destroys its bot without counting a kill, reporting to quests or
        // keeping it in m_deadMonsters.
        if (mobpos == null)
            return;

        /// 여기서 못찾는경우 = 몬스터가 아닌캐릭터임.
        Monster mob = mobpos.Monsters.Find(rhs => rhs.ownercharacter == chr);
        if (mob != null)
        {
            foreach (UIEventListener.VoidDelegate deleg in Botdestroyevnts)
            {
                deleg(mob.bot);
            }
            GameObject.Destroy(mob.bot);
            mobpos.Monsters.Remove(mob);
        }
    }
    public void ClearWorld()
    {
        // Tears the stage down: resets coin counters and destroy callbacks, destroys the
        // background, the character objects of living and dead monsters, coin objects and town
        // pets, and drops the layout.
        m_coinCount = 0;
        secCoinCount.SetValue(0);
        Botdestroyevnts.Clear();

        if (m_backGround != null)
        {
            // Detaching first takes the background out of this world's hierarchy at once, since
            // Destroy only completes at the end of the frame.
            m_backGround.transform.parent = null;
            Destroy(m_backGround);
            m_backGround = null;
        }

        if (mobpos != null)
        {
            foreach (Monster mob in mobpos.Monsters)
            {
                if (mob.ownercharacter != null)
                {
                    Destroy(mob.ownercharacter.gameObject);
                }
            }
            mobpos.Monsters.Clear();
            mobpos = null;

            foreach (Monster mob in m_deadMonsters)
            {
                if (mob == null)
                    continue;
                if (mob.ownercharacter == null)
                    continue;

                Destroy(mob.ownercharacter.gameObject);
            }
            m_deadMonsters.Clear();
        }

        foreach ( GameObject coinobj in m_coinobjList)
        {
            if (coinobj == null)
                continue;

            Destroy(coinobj);
        }
        m_characterrenderList.Clear();

        DestroyPetInTown();

    }

    public void KillCharacter(Character chr)
    {
        RemoveCharacter(chr);
    }

	private void FindAttackList(Character owner,ref List<Character> list, List<Character> targetlist, int layer , float range)
	{
		// Adds to list each character in targetlist that is not owner, not already present, not
		// dead, and not an offence, defence or no-damage tower. Its layer bit must also be set in
		// the layer mask, and its squared distance must be below range, so range is a squared
		// distance: 25 means closer than 5 units.
		foreach(Character chr in targetlist)
		{
			if (owner == chr || chr == null || list.Contains(chr) )
				continue;
			
			if(chr.IsDead||chr.Property.TowerKind== TOWER_KIND.TOWER_KIND_OFFENCE
			        ||chr.Property.TowerKind== TOWER_KIND.TOWER_KIND_DEFENCE
			        ||chr.Property.TowerKind== TOWER_KIND.TOWER_KIND_NONEDAMAGE)
			{
				continue;	
			}
				
			if( ((1<<chr.gameObject.layer) & layer)!=0)
			{
				if((owner.transform.position - chr.transform.position).sqrMagnitude < range)
				{
					list.Add(chr);
				}
			}
		}
	}

	public void FindAttackList(Character owner, ref List<Character> list, int layer, float range)
	{	

		// Scans the world and friendly lists, then checks the main character separately, since it
		// may be in neither. The main character is checked for layer and distance but not for
		// tower kind.
		FindAttackList(owner,ref list,m_characterObjList,layer,range);
		FindAttackList(owner,ref list,m_friendlycharacterList,layer,range);
		
		if( m_mainCharacter != null)
		{
			if(owner != m_mainCharacter && !m_mainCharacter.IsDead)
			{
				if( list.Contains(m_mainCharacter) == false )
				{
					if( ((1<<m_mainCharacter.gameObject.layer) & layer)!=0)
					{
						if((owner.transform.position - m_mainCharacter.transform.position).sqrMagnitude < range)
						{
							list.Add(m_mainCharacter);
						}
					}
				}
				
			}
		}
	}

    public Character findCharacter(string name)
    {
        // Looks for a monster's character by GameObject name first, then for a non-pet friendly
        // character. Returns null when neither matches. Needs a layout.
        Monster mon = this.mobpos.Monsters.Find(rhs => rhs.ownercharacter != null && rhs.ownercharacter.name == name);
        Character ch = null;
        if (mon != null)
            ch = mon.ownercharacter;
        if (ch == null)
        {
            ch = Friendly.Find(rhs => rhs.IsPet == false && rhs.name == name);
        }

        return ch;
        
    }

    private void MakeFightCharacter()
    {
        // Friendly characters get a fresh target search and return to their default Character
        // state.
        foreach (Character chr in Friendly)
        {
            chr.AICombat.ClearTarget();

            chr.AICombat.enabled = true;
            chr.AICombat.collider.enabled = true;

            chr.AICombat.ResearchAttackList();
            chr.Target = null;
            
            chr.Machine.EnableDefaultState(StateGroupType.Character);
        }

        // Bots without a character resume the destination saved by MakeStandCharacter.
        if (Instance.Mobpos != null && Instance.Mobpos.Monsters != null)
        {
            foreach (Monster mob in Instance.Mobpos.Monsters)
            {
                if (mob == null || mob.ownercharacter != null || mob.bot == null)
                    continue;

                if (mob.Agent != null)
                {
                    mob.Agent.SetDestination(mob.OldAgentTarget);
                }
            }
        }

        // In PVP kill or pet battle mode, every live, non-event character under the world returns
        // to its default AI state and the rest of the method is skipped. GetComponentsInChildren
        // without arguments returns components on active objects only.
        if (Instance.IsBattleField( BattleMod.BattleMod_PVPKillState | BattleMod.BattleMod_PetBattle))
        {
            foreach (Character chr in Instance.GetComponentsInChildren<Character>())
            {
                if (chr.Machine == null)
                    continue;
                if (chr.Machine.IsEnable(StateGroupType.Character,StateType.die))
                {
                    continue;
                }
                if ( chr.Property.eventactor )
                    continue;

                chr.AICombat.ClearTarget();
                chr.AICombat.enabled = true;
                chr.AICombat.collider.enabled = true;

                chr.Target = null;
                chr.Machine.EnableDefaultState(StateGroupType.AI);
            }
            return;
        }
        
        foreach (Character chr in Instance.GetComponentsInChildren<Character>())
        {
            if (chr.Machine == null)
                continue;
            if (chr.Machine.IsEnable(StateGroupType.Character, StateType.die))
            {
                continue;
            }
            if (chr.Property.eventactor)
                continue;

            chr.AICombat.ClearTarget();
            chr.AICombat.enabled = true;
            chr.AICombat.collider.enabled = true;

            chr.Target = null;
            chr.Machine.EnableDefaultState(StateGroupType.Character);
            // In a defence quest, characters with an enabled goto-tower state re-enter it. A
            // standing character attacks its Criminal when that is not a tower, by replaying the
            // Criminal's collider into OnTriggerEnter; otherwise it re-enables the goto-tower
            // state.
            if (Instance.IsBattleField(BattleMod.BattleMod_Quest_Defence))
            {
                AIGotoDefenceTowerState state = chr.Machine.GetState(StateGroupType.AI, StateType.AI_GotoDefenceTowerState) as AIGotoDefenceTowerState;
                if( state != null && state.enabled)
                {
                    state.Enter();
                }
                else if(chr.Machine.IsEnable(StateGroupType.Character, StateType.stand))
                {
                    // 방어전이면,, 타워어택하는놈들도있으니..
                    // stand상태에있는놈들은 ,, 대기중임.다시 영입시켜서 강제공격시킨다.
                    if (chr.Criminal != null && chr.Criminal.Property.TowerKind == TOWER_KIND.TOWER_KIND_NONE)
                    {
                        chr.AICombat.SendMessage("OnTriggerEnter", chr.Criminal.collider);
                        chr.Target = chr.Criminal;
                    }
                    else if (state != null)
                    {
                        state.EnableState();
                    }
                }
            }
        }
    }

	private void MakeStandCharacter()
	{
		// Friendly characters that are not dead lose skills, targets and AI combat (component and
		// collider off) and go to their default Character state.
		foreach(Character chr in Friendly)
		{
            if (chr.Machine.IsEnable(StateGroupType.Character, StateType.die))
                continue;
            chr.EmptySkill();
            chr.AICombat.ClearTarget();
            chr.AICombat.Reset(null);
			chr.AICombat.enabled = false;
            chr.AICombat.collider.enabled = false;
            chr.Target = null;
			chr.Machine.EnableDefaultState(StateGroupType.Character);
		}
		
        if(Instance.Mobpos!=null && Instance.Mobpos.Monsters!=null)
        {
			foreach(Monster mob in Instance.Mobpos.Monsters)
			{
				if( mob == null || mob.ownercharacter != null || mob.bot == null)
					continue;
				
				if(mob.Agent!=null)
				{
					// Saved before Stop so MakeFightCharacter can send the agent back to the same
					// destination.
					mob.OldAgentTarget = mob.Agent.destination;
					mob.Agent.Stop();
				}
			}
		}

		// Every live, non-event character under the world is frozen the same way. It also has its
		// movement machine disabled and is re-faced along its current forward.
		foreach(Character chr in Instance.GetComponentsInChildren<Character>())
		{
            if (chr.Machine == null)
                continue;
            if (chr.Machine.IsEnable(StateGroupType.Character, StateType.die))
            {
                continue;
            }
            if (chr.Property.eventactor)
                continue;

            chr.AICombat.ClearTarget();
            chr.AICombat.Reset(null);
			chr.AICombat.enabled = false;
            chr.AICombat.collider.enabled = false;
            chr.Target = null;
            chr.Machine.EnableDefaultState(StateGroupType.Character);
            chr.MoveMachine.enabled = false;

            chr.EmptySkill();
            RotationState state = chr.Machine.GetState(StateGroupType.Character, StateType.rotatestate) as RotationState;

            if (state != null)
                state.OnRotate(chr.MyTransform.forward);
		}
	}

    /// <summary>
    /// 식물이동시킬때..
    /// </summary>
    public void MakePlantState(Character obj)
    {
        // Switches off combat, the current AI state and movement so the object can be driven by
        // other code; MakeAwake turns them back on.
        obj.AICombat.ClearTarget();
        obj.AICombat.enabled = false;
        obj.AICombat.collider.enabled = false;
        // 식물퀘스트체널 옮기기용도. AI상태를 완전히 무력화 시킨후 다른 함수를 이용하여 강력하게 움직여 준다.
        State state = obj.Machine.GetCurrentState(StateGroupType.AI);
        if( state != null)
            state.enabled = false;
        
        obj.MoveMachine.enabled = false;
    }
	
    public void MakeAwake(Character obj)
	{
		// Reverses MakePlantState, rebuilds the attack list and returns to the default AI state.
		// The HP bar is shown only for the hero or party members.
		obj.AICombat.enabled = true;
        obj.AICombat.collider.enabled = true;
		obj.AICombat.ResearchAttackList();
		obj.MoveMachine.enabled = true;
		obj.Machine.EnableDefaultState(StateGroupType.AI);
        if (obj.Hero || obj.PartyMember)
        {
            obj.SetHPInfoBar(true);
        }
        else
        {
            obj.SetHPInfoBar(false);
        }
    }

    public void ResetDataInfo()
    {
        ResetChestBox();
    }

    private void ResetChestBox()
    {
        for(int i=0;i<m_chestboxCount.Length;++i)
        {
            m_chestboxCount[i] = 0;
        }
    }

    public void OpenChestBox(string name)
    {
        int idx = 0;

        // Counts an opened box by the last character of its name. The loop stops at the first of A
        // to E found in the final position; for example, Chest_C increments index 2. A name ending
        // in any other character changes nothing.
        for(; idx < m_chestboxName.Length; ++idx)
        {
            if (name.LastIndexOf(m_chestboxName[idx]) == name.Length - 1)
                break;
        }

        if (idx == m_chestboxName.Length)
            return;

        // Counts are bytes, so a 256th opening of one box wraps that count to 0.
        m_chestboxCount[idx]++;
    }

    /// <summary>
    /// 소환사, 그룹으로 퀘스트로그에 걸린 몬스터를 얻기위해 사용
    /// </summary>
    /// <param name="groupid"> 그룹아이디가 0일경우 : 보스몹 null , 그룹아이디가 몹스폰 그룹id와 안맞을경우 null</param>
    /// <returns></returns>
    public Monster GetBossObject(int groupid)
    {
        if (groupid == 0)
            return null;

        if (!MobGroupBoss.ContainsKey(groupid))
            return null;

        return MobGroupBoss[groupid];
    }
    public List<Monster> GetGroupMonster(int groupid)
    {
        if (groupid == 0)
            return null;

        if (!MobGroup.ContainsKey(groupid))
            return null;

        // Returns the stored group list itself, so a caller's changes alter the group. Returns
        // null for 0 or an unknown id.
        return MobGroup[groupid];
    }

    public Monster FindNPCMonster(string name)
    {
        return null;
    }

    public Character FindNPCCharacter(string name)
    {
        return null;
    }

    public void SetSummonCharacter()
    {
        // Warms every monster that any skill can summon. Each distinct non-zero id in the skill
        // SummonList entries has its prefab cloned with the agent disabled, then destroyed at
        // once. The agent flag is restored only when the prefab has an agent.
        List<int> checkidlist = new List<int>();
        foreach (SkillProperty skill in Table<SkillTable, SkillProperty>.DataList)
        {
            if (skill.SummonList == null)
                continue;

            foreach (int summonid in skill.SummonList)
            {
                if (summonid == 0)
                    continue;

                if (checkidlist.Contains(summonid))
                    continue;

                checkidlist.Add(summonid);

                CharacterProperty tprop = Table<CharacterTable, CharacterProperty>.GetProperty(summonid);
                if (tprop == null)
                    continue;

                GameObject gpref = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + tprop.Prefab);
                if (!gpref)
                    continue;

                bool naveenabled = false;
                NavMeshAgent nave = gpref.GetComponent<NavMeshAgent>();
                if (nave != null)
                {
                    naveenabled = nave.enabled;
                    nave.enabled = false;
                }

                GameObject tmp = GameObject.Instantiate(gpref) as GameObject;
                Destroy(tmp);

                if (nave != null)
                    nave.enabled = naveenabled;
            }
        }
    }

    /// <summary>
    /// 위치등록 npc 펫 Create함수 (상점처럼 퀘스트 진행씬이 아닌 곳에서 호출하자!)
    /// </summary>
    public void CreatePetInTown()
    {
        // Does nothing in Quest mode or without destination points. Otherwise it creates a town
        // pet for each inventory pet with PetUse equal to 1.
        if (Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
            return;
        List<GameObject> posList = PetMoveDestinationList;
        if (posList == null || posList.Count <= 0)
            return;

        PKT_GetUserInfoResult data = cPacketManager.Instance.GetUserInfoResult();
        List<PetInfo> infoList = data.PetInventory.FindAll(x => x.PetUse == 1);
        if (infoList.Count <= 0)
            return;

        foreach (PetInfo petinfo in infoList)
        {
            if (petinfo == null)
                continue;

            CreatePetInTown(petinfo);
        }
    }

    public void CreatePetInTown(PetInfo info)
    {
        // Builds a field-pet Monster from the pet table and adds it to the layout, so Update
        // spawns its bot at any distance. It starts at a random destination point; Random.Range
        // with ints excludes the upper bound, giving 0 to Count - 1. Needs a layout and a
        // non-empty destination list. Adding a PetUID already present throws.
        if (Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
            return;
        List<GameObject> posList = PetMoveDestinationList;

        PetProperty proper = Table<PetTable, PetProperty>.GetProperty(info.PetIndex);
        Monster monproper = new Monster();
        GameUtil.DeepCopy(proper, monproper);
        monproper.IsFieldPet = true;
        Mobpos.Monsters.Add(monproper);
        int i = UnityEngine.Random.Range(0, posList.Count);
        monproper.position = posList[i].transform.position;

        m_fieldpetList.Add(info.PetUID, monproper);
    }


    public void DeletePetInTown(PetInfo info)
    {
        // Removes one town pet by PetUID from the map and from the layout, and destroys its
        // character and bot immediately. Unknown ids are ignored.
        Monster tarMon = null;
        foreach (long temp in m_fieldpetList.Keys)
        {
            if (info.PetUID != temp)
                continue;
            tarMon = m_fieldpetList[temp];
            break;
        }

        if (tarMon == null)
            return;

        m_fieldpetList.Remove(info.PetUID);
        Mobpos.Monsters.Remove(tarMon);
        if (tarMon.ownercharacter != null)
        {
            DestroyImmediate(tarMon.ownercharacter.gameObject);
        }

        if (tarMon.bot != null)
        {
            DestroyImmediate(tarMon.bot);
        }
        return;
    }

    void LateUpdate()
    {
        // Runs the camera tween after every Update of the frame.
        if (m_CameraInfo != null)
            m_CameraInfo.Update();
    }

    public GroupSpawn GetGroupSpawnPosition()
    {
        // Picks one group spawn point uniformly at random, or returns null when there are none.
        if (mobpos.groupSpawns == null || mobpos.groupSpawns.Count <= 0 )
            return null;
        int i = mobpos.groupSpawns.Count;
        int j = UnityEngine.Random.Range(0, i);

        return Mobpos.groupSpawns[j];
    }

    /// <summary>
    /// 해당 캐릭터 속성이 리소스에 로드되게함.
    /// </summary>
    private void PreLoadMonster(int index, ref List<int> checkidlist, ref List<string> checkskilllist)
    {
        if (checkidlist.Contains(index))
            return;

        CharacterProperty chrProperty = Table<CharacterTable, CharacterProperty>.GetProperty(index);
        if (chrProperty == null)
            return;

        // Loading through ResourceManager brings the prefab into memory without creating an
        // instance. Effects are preloaded only when PreLoadMonsterAnimation reports a new
        // animation folder.
        ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + chrProperty.prefab);
        if (PreLoadMonsterAnimation(chrProperty.AnimationFolder, chrProperty.SkillID, ref checkskilllist))
            SeizerManager.PreLoadAnmationEffect(chrProperty.Prefab);
    }

    /// <summary>
    /// 현재 퀘스트의 몬스터목록을 가져와 모델을 리소스에 로드되게 함. 프리팹 Instance생성이 아님.
    /// </summary>
    public void PreLoadMonster()
    {
        if (mobpos == null || mobpos.Monsters == null)
            return;

        // The lists are shared across every call, so an animation folder is preloaded at most once
        // per pass. The trigger loop also covers monsters that the selected quest's spawn groups
        // can create.
        List<int> checkidlist = new List<int>();
        List<string> checkskilllist = new List<string>();
        foreach (Monster mon in mobpos.Monsters)
        {
            PreLoadMonster(mon.ID, ref checkidlist, ref checkskilllist);
        }

        if (mobpos.triggers != null)
        {
            foreach (SpawnTrigger trigger in mobpos.triggers)
            {
                SpawnGroupProperty property = SpawnGroupTable.GetQuestGroupList(trigger.groupID, QuestManager.Instance.selectedquest.ID);

                if (property == null)
                    return;

                foreach (SpawnGroupInfo info in property.SpawnGroupList)
                {
                    List<int> list = info.GetMonList();
                    foreach (int id in list)
                    {
                        PreLoadMonster(id, ref checkidlist, ref checkskilllist);
                    }
                }
            }
        }


        checkidlist.Clear();
        checkidlist = null;

        checkskilllist.Clear();
        checkskilllist = null;
    }

    public bool IsBattleMode()
    {
        // False only when the mode is exactly Quest. Any extra bit, None included, makes it true.
        if (this.BattleField == BattleMod.BattleMod_Quest)
            return false;
        return true;
    }


    /// <summary>
    /// 현제 진행중인 퀘스트의 Navigation을 종료합니다.
    /// </summary>
    public void StopNavigation()
    {
        // Does nothing without a main character or navigation component. Otherwise it stops every
        // coroutine running on that component.
        if (MainCharacter == null || MainCharacter.QuestNavComponent == null)
            return;

        QuestNavigation nav = MainCharacter.QuestNavComponent;

        nav.StopAllCoroutines();
    }
}
