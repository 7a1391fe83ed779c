/*
 * Mob spawner for defence quests. Start takes the first MobSpawn from Instancequeu and sets a
 * countdown. Update counts it down only while a defence quest is in progress and calls
 * CreateMobProperty whenever the current entry's SpwanCounter is at least the remaining time. Each
 * call consumes the current entry and dequeues the next. For a non-zero MobID it copies a Monster
 * from the character table, gives it a new NavMeshAgent bot at a random spawn point heading for
 * the world's defence target, and registers it with WorldManager. Bots leave botlist when
 * WorldManager reports them destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Hive : MonoBehaviour {
    public static string OBJECT_NAME = "HIVE";
    public static string DEFENCE_TARGET = "DEFENCE";
    #region MEMBER_VARIABLE
    private List<NavMeshAgent> botlist = new List<NavMeshAgent>();
    private Vector3 m_targetPos;
    private float enduretime;
    private Queue<MobSpawn> instancequeu = new Queue<MobSpawn>();
    public float Enduretime
    {
        set { enduretime = value; }
    }
    public Queue<MobSpawn> Instancequeu
    {
        get { return instancequeu; }
        set { instancequeu = value; }
    }

    private List<Vector3> spawns = new List<Vector3>();
    public List<Vector3> Spawns
    {
        get { return spawns; }   
    }
    private int objcount;

    private MobSpawn currentspawn;
    private bool spawnsEnded;

    #endregion MMEBER_VARIABLE

    #region SYSTEM_FUNCTION
    void Start()
    {
        m_targetPos = WorldManager.Instance.DEFENCE_TARGET_POSITION;
        WorldManager.Instance.Botdestroyevnts.Add(OnDestroyBot);
        // Instancequeu must hold at least one entry before Start runs.
        currentspawn = instancequeu.Dequeue();
        // The first spawn comes about one second in: with SpwanCounter 5, the countdown starts at
        // 6 and reaches 5 after one second. Later entries compare against the same falling
        // countdown, so counters 5 then 3 spawn two seconds apart.
        enduretime = currentspawn.SpwanCounter + 1.0f;
    }


    private void OnDestroyBot(GameObject bot)
    {
        botlist.Remove(bot.GetComponent<NavMeshAgent>());
    }

    public void Active()
    {
        
    }
    private void CreateMobProperty()
    {

        if (spawnsEnded)
            return;
        MobSpawn spawn = currentspawn;
        // When the queue runs empty, the last entry still spawns, but every later call returns at
        // once.
        spawnsEnded = instancequeu.Count == 0;
        if (!spawnsEnded)
            currentspawn = instancequeu.Dequeue();

        // An entry with MobID 0 spawns nothing but still moves the queue on.
        if (spawn.MobID == 0)
    
            return;



        Monster mob = new Monster();
        CharacterProperty inital = Table<CharacterTable, CharacterProperty>.GetProperty(spawn.MobID);


        GameUtil.DeepCopy(inital, mob);
        mob.AISet = "forDefence";
        mob.Active = false;
        if (mob.bot == null)
        {
            // objcount gives each new bot a distinct name: BOT0, BOT1 and so on.
            mob.bot = CreateBot(objcount++, mob.Speed);   
        }
        mob.bot.SetActive(true);
        NavMeshAgent m_defaultBot = mob.bot.GetComponent<NavMeshAgent>();
        m_defaultBot.SetDestination(m_targetPos);
        WorldManager.Instance.Mobpos.Monsters.Add(mob);
    }

    private GameObject CreateBot(int i, float speed)
    {
        GameObject bot = new GameObject("BOT" + i);
        // Spawns must hold at least one point before a bot is created.
        bot.transform.position = spawns[Random.Range(0, spawns.Count)];
        bot.tag = "enemy";

        bot.layer = LayerMask.NameToLayer("BOT");
        bot.AddComponent<Rigidbody>();

        SphereCollider collider = bot.AddComponent<SphereCollider>();
        collider.isTrigger = true;

        // The bot moves through its NavMeshAgent, so the Rigidbody has gravity turned off and the
        // trigger sphere only detects contact.
        bot.rigidbody.useGravity = false;
        bot.rigidbody.collisionDetectionMode = CollisionDetectionMode.Continuous;

        collider.radius = .5f;

        NavMeshAgent defaultBot = bot.AddComponent<NavMeshAgent>();
        defaultBot.autoRepath = false;
        defaultBot.speed = speed;
        defaultBot.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        botlist.Add(defaultBot);
        return bot;

    }


    void Update()
    {

        // Nothing counts down unless QuestManager has a progress entry whose success type is
        // defence.
        QuestCondition list = QuestManager.Instance.ProgressList.Find(x => x.SuccessType == QuestDoneType.defence);
        
        
        if (list == null)
            return;

        enduretime -= Time.deltaTime;
        
        if (currentspawn.SpwanCounter >= enduretime)
        {
            CreateMobProperty();
        }

    }

    #endregion

}
