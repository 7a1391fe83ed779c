/*
 * Spawns a monster group after a delay once the player enters its trigger. OnTriggerEnter arms
 * triggertime from spawninfo.time and disables the collider, and Update counts it down while
 * fighting is not stopped. When it reaches zero, JobDone either re-arms on a quest grade or type
 * mismatch, or builds monsters in SetSpawnsGroup and spawns the group. Infinite triggers arm
 * themselves in Start and repeat every spawninfo.time. Others unregister, may pass the group to
 * QuestManager as an intrusion group, and destroy the component.
 */
using System;
using UnityEngine;

public delegate void SpawnTerm(float curTime);

[System.Serializable]
public class TriggerSpawn : MonoBehaviour
{
    public static string SPAWN_DESTINATION = "SpawnDestination";
    public static string SPAWN_POSITION = "SpawnPosition";

    void Update()
    {
        if (WorldManager.Instance.StopFight) return;

        // float.MaxValue means not armed, so nothing counts down until the player enters or Start
        // arms an infinite trigger.
        if (triggertime == float.MaxValue) return;

        triggertime -= Time.deltaTime;

        if (triggertime > 0) return;

        JobDone();

        // An infinite trigger re-arms for its next spawn; this also resets a re-arm JobDone made
        // on a filter mismatch, to the same value.
        if (spawninfo.inifinit)
        {
            triggertime = spawninfo.time;
        }

    }

    /// <summary>트리거 됐으니 기다려~</summary>
    void OnTriggerEnter(Collider collide)
    {
        if (collide.gameObject.tag != "Player")
        {
            return;
        }

        triggertime = spawninfo.time;
        // Disabling the collider stops later entries from restarting the countdown.
        collider.enabled = false;
    }

    /// <summary>지정된 그룹ID의 몬스터를 소환해주자.</summary>
    void JobDone()
    {
        if (WorldManager.Instance.StopFight) return;

        // A grade of -1 means no grade filter; a mismatch retries after another spawninfo.time.
        if (spawninfo.m_questGrade != -1 && QuestManager.Instance.ProgressQuestGrande != spawninfo.m_questGrade)
        {
            triggertime = spawninfo.time;
            return;
        }

        // QuestDoneType.None means no type filter; otherwise at least one progress entry must have
        // that SuccessType.
        if (spawninfo.m_questType != QuestDoneType.None && QuestManager.Instance.ProgressList.FindAll(x => x.SuccessType == spawninfo.m_questType).Count <= 0)
        {
            triggertime = spawninfo.time;
            return;
        }

        // Monsters are passed to AddGroupMon before SpawnGroup is called for the group ID.
        SetSpawnsGroup();

        WorldManager.Instance.SpawnGroup(spawninfo.groupID, spawninfo.SpawntargetPosition);

        if (spawninfo.inifinit) return;

        WorldManager.Instance.RemoveSpawnTrigger(this);

        // m_Spawngroup is null when SetSpawnsGroup found no table entry or random group.
        if (true == spawninfo.IsIntrusionGroup && null != m_Spawngroup)
        {
            QuestManager.Instance.IntrusionGroup = m_Spawngroup;
            QuestManager.Instance.IntrusionBoss();
        }

        Destroy(this);
    }

    void Awake()
    {
    }

    void Start()
    {
        m_myCollider = collider;

        if (spawninfo.inifinit)
        {
            // An infinite trigger needs no player: it starts its first spawn after 0.1 s with the
            // collider off.
            m_myCollider.enabled = false; triggertime = 0.1f;
        }    
    }

    /// <summary>몬스터에 들어갈 정보를 세팅해준다.</summary>
    private void SetSpawnsGroup()
    {
        // The lookup uses both the group ID and the selected quest. On null, m_Spawngroup keeps
        // its previous value.
        SpawnGroupProperty grouplist = SpawnGroupTable.GetQuestGroupList(spawninfo.groupID, QuestManager.Instance.selectedquest.ID);
        if( null == grouplist )
        {
            return;
        }

        m_Spawngroup = grouplist.GetRandomGroup(spawninfo.IsIntrusionGroup);
        if (null == m_Spawngroup)
        {
            return;
        }
        // A monster uses the trigger's own position and rotation 0 when there is no position list,
        // the list is too short, or its entry is Vector3.zero. For example, 3 monsters with 2
        // positions put the third at the trigger.
        int monindex = 0;
        foreach (int id in m_Spawngroup.GetMonList())
        {
            Monster monInfo = new Monster();
            monInfo.ID = id;
            monInfo.groupID = spawninfo.groupID;
            // spawnpositionList 가 null 일 경우 본인 포지션으로 초기화
            if (null == spawninfo.spawnpositionList)
            {
                monInfo.position = transform.position;
                monInfo.rotation = 0;
            }
            else if( 0 == spawninfo.spawnpositionList.Count || monindex >= spawninfo.spawnpositionList.Count)
            {
                monInfo.position = transform.position;
                monInfo.rotation = 0;
            }
            else if (spawninfo.spawnpositionList[monindex] == Vector3.zero)
            {
                monInfo.position = transform.position;
                monInfo.rotation = 0;
            }
            else
            {
                // spawnsrotationList is indexed in step with spawnpositionList, so it must be at
                // least as long.
                monInfo.position = spawninfo.spawnpositionList[monindex];

                // 오브젝트의 Rotation 값을 불러온다.
                monInfo.rotation = spawninfo.spawnsrotationList[monindex].eulerAngles.y;
            }

            monInfo.ownercharacter = null;
            monInfo.bot = null;
            monInfo.Spawn_Type = m_Spawngroup.TYPE;
            // The flag is true only for the INTRUSIONBOSS group type.
            monInfo.IsIntrusionGroup = (monInfo.Spawn_Type == SPAWN_GROUP_TYPE.INTRUSIONBOSS ? true : false);

            CharacterProperty charInfo = CharacterTable.GetProperty(id);

            // A missing character entry ends the loop. Monsters already added stay, and the rest
            // of the group is skipped.
            if( null == charInfo )
            {
                return;
            }

            GameUtil.DeepCopy(charInfo, monInfo);
            WorldManager.Instance.AddGroupMon(monInfo);

            #region Quest
            AddFindMonster(monInfo);
            #endregion

            ++monindex;
        }
    }

    private void AddFindMonster(Monster mon)
    {
        if( null == QuestManager.Instance.ProgressList || 0 >= QuestManager.Instance.ProgressList.Count)
        {
            return;
        }
        // Only the first progress entry is checked, and only a find-monster condition records the
        // monster.
        QuestCondition_FindMonster tempQuest = QuestManager.Instance.ProgressList[0] as QuestCondition_FindMonster;
        if( null == tempQuest )
        {
            return;
        }
        tempQuest.AddFindMonster(mon);
    }

    /// <summary>
    /// 스포너의 기준 게임오브젝트.
    /// </summary>
    public GameObject m_SpawnTargetObj;

    public GameObject SpawnTargetObj
    {
        get
        {
            return m_SpawnTargetObj;
        }
        set
        {
            m_SpawnTargetObj = value;
        }
    }

    public GameObject[] SpawnPositionObjectList;

    /// <summary> 체크할 퀘스트 등급 ex) F-1 1 </summary>
    public int m_QuestGrade;
    /// <summary> 체크할 퀘스트 타입 ex) QuestDoneType.Killtarget(일반 몬스터 잡기) </summary>
    public QuestDoneType m_QuestType;

    /// <summary> 소환할 그룹 ID </summary>
    public int GroupID;

    /// <summary>
    /// 단신용일 경우 설정하기.
    /// </summary>
    public bool IsIntrusionGroup;

    private Collider m_myCollider;
    private SpawnGroupInfo m_Spawngroup;
    

    public SpawnTrigger spawninfo = new SpawnTrigger();
    /// <summary>
    /// Starts at float.MaxValue, the not-armed state Update checks for.
    /// </summary>
    public float triggertime = float.MaxValue;
    public float ActionRate = 1.0f;
}
