/*
 * Sets up a single-player test session. Awake flags single play and prepares string tables, and
 * Start loads GameScene additively. Update polls until the World and PCInput objects exist and the
 * data tables are loaded, then disables itself and runs the setup in OnLevelWasLoaded. That setup
 * turns objects placed in the scene, such as spawn triggers, items, monsters and a defence target,
 * into MonsterPosition data for WorldManager, and gathers colliders and a sun light. It then
 * instantiates GameAPP, spawns the main character from CHARACTERID with optional pets from
 * OTHER_PET, and points the camera input at that character.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

public class StageTestor : MonoBehaviour
{
	/// <summary>
	/// This is static, so other code can read it without a reference to this component. Awake sets
	/// it to true and nothing here resets it.
	/// </summary>
	public static bool IsSinglePlay = false;
	
	/// <summary>
	/// Fallback quest name, used when PlayerPrefs holds no stored name.
	/// </summary>
	private const string TESTQUESTNAME = "Ep01_03@tutorial_01";
	/// <summary>
	/// Table ID of the main character. It is also cast to ushort for CharacterDataInfo and to uint
	/// for equipment.
	/// </summary>
	public int CHARACTERID = 101;
	/// <summary>
	/// Level given to all four skill slots. It is cast to byte, so in an unchecked context 300
	/// becomes 44.
	/// </summary>
	public int SKILLLEVEL = 1;

	/// <summary>
	/// Pet table IDs for extra party members; zero entries and IDs missing from PetTable are
	/// skipped.
	/// </summary>
	public int[] OTHER_PET;

	private float checktime = 0.0f;

	/// <summary>
	/// Awake runs before Start, so the string loader is initialised before Start loads tables into
	/// it.
	/// </summary>
	private void Awake()
	{
		IsSinglePlay = true;
        StringTableLoader.Init();
	}

	void Start()
	{
		// The additive load keeps this object and the current scene. The new scene's objects
		// appear only on a later frame, which is why Update polls for them.
		Application.LoadLevelAdditive("GameScene");
        StringTableLoader.Load("InGameMessageTable", PlatformHelper.DEFAULT_LAGNUAGE_CODE);
        StringTableLoader.Load("GameUILabelTable", PlatformHelper.DEFAULT_LAGNUAGE_CODE);
    }
	
	/// <summary>
	/// Disabling the component stops further polls, so the setup runs from here only once.
	/// </summary>
	void Update()
	{
		GameObject world = GameObject.Find("World");
		GameObject baseinput = GameObject.Find("PCInput");
		if ( world != null && baseinput != null && DataTable.IsLoaded )
		{
			enabled = false;
			OnLevelWasLoaded(0);	
		}
	}
	
	
	/// <summary>
	/// Unity also raises this message after each level load, but all the work is guarded by the
	/// absence of a GameAPP object, which this method itself creates.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		GameObject gameAPP = GameObject.Find("GameAPP");
		if ( null == gameAPP )
		{
			Yaxie_billbord[] mybil = FindObjectsOfType(typeof(Yaxie_billbord)) as Yaxie_billbord[];
			foreach ( Yaxie_billbord bil in mybil )
				Destroy(bil.gameObject);

			MonsterPosition mobpos = new MonsterPosition();
			// Every GameObject is captured before any are destroyed; the second loop walks this
			// array.
			UnityEngine.Object[] gameobjs = FindObjectsOfType(typeof(GameObject));

            // A fresh list replaces any earlier one, so only colliders found in this scan are
            // kept.
            WorldManager.Instance.navmeshPlane = new System.Collections.Generic.List<Collider>();

            // Objects whose name contains Spawn, or that carry AIInCombat, Character, Item or
            // TriggerSpawn, are skipped, and all colliders under the rest are collected. Child
            // objects are also visited on their own, so one collider can be added more than once.
            foreach (GameObject gameObj in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
            {
                if (gameObj.name.Contains("Spawn"))
                    continue;
                if (gameObj.GetComponent<AIInCombat>() != null)
                    continue;
                if (gameObj.GetComponent<Character>() != null)
                    continue;
                if (gameObj.GetComponent<Item>() != null)
                    continue;
                if (gameObj.GetComponent<TriggerSpawn>() != null)
                    continue;

                foreach (Collider col in gameObj.GetComponentsInChildren<Collider>())
                {
                    if (col != null)
                        WorldManager.Instance.navmeshPlane.Add(col);
                }
                foreach (Light light in gameObj.GetComponentsInChildren<Light>())
                {
                    // The break leaves only the light loop, so a later object holding a
                    // directional light overwrites Sun.
                    if (light.type == LightType.Directional)
                    {
                        WorldManager.Instance.Sun = light;
                        break;
                    }
                }
            }

            if (gameobjs != null)
            {
                foreach (GameObject gameObj in gameobjs)
                {
                    // Objects removed earlier in this loop by DestroyImmediate, including children
                    // of a destroyed parent, compare equal to null under Unity's equality and are
                    // passed over.
                    if (gameObj == null)
                        continue;
                    // Branches are tried in order, so an object with TriggerSpawn is never treated
                    // as an item or a monster.
                    if (gameObj.GetComponent<TriggerSpawn>() != null)
                    {
                        if( mobpos.triggers == null )
                            mobpos.triggers = new List<SpawnTrigger>();

                        TriggerSpawn ts = gameObj.GetComponent<TriggerSpawn>();
                        // The trigger's editor fields are copied into its spawninfo, which is what
                        // remains once the object is destroyed.
                        ts.spawninfo.groupID = ts.GroupID;
                        ts.spawninfo.IsIntrusionGroup = ts.IsIntrusionGroup;
                        ts.spawninfo.position = ts.transform.position;
                        ts.spawninfo.time = ts.triggertime;
                        ts.spawninfo.SpawntargetPosition = ts.SpawnTargetObj == null ? Vector3.zero : ts.SpawnTargetObj.transform.position;

                        // Existing lists are reused but cleared, so a second run does not append
                        // stale points.
                        if( ts.spawninfo.spawnpositionList == null )
                            ts.spawninfo.spawnpositionList = new List<Vector3>();
                        else
                            ts.spawninfo.spawnpositionList.Clear();

                        if( ts.spawninfo.spawnsrotationList == null )
                            ts.spawninfo.spawnsrotationList = new List<Quaternion>();
                        else
                            ts.spawninfo.spawnsrotationList.Clear();

                        // Both lists grow together, one entry per source object. A missing object
                        // still adds a zero position and an identity rotation, so the indexes stay
                        // aligned.
                        foreach( GameObject go in ts.SpawnPositionObjectList )
                        {
                            ts.spawninfo.spawnpositionList.Add( go == null ? Vector3.zero : go.transform.position );
                            ts.spawninfo.spawnsrotationList.Add( go == null ? Quaternion.identity : go.transform.rotation );
                        }

                        ts.spawninfo.m_questGrade = ts.m_QuestGrade;
                        ts.spawninfo.m_questType = ts.m_QuestType;
                        ts.spawninfo.ActionRate = ts.ActionRate;

                        mobpos.triggers.Add(ts.spawninfo);

                        UnityEngine.Object.DestroyImmediate(gameObj.gameObject);
                    }
                    else if (gameObj.name == Hive.DEFENCE_TARGET)
                    {
                        Vector3 hitpos;
                        // Casts straight down from 100 units above the marker to find the terrain,
                        // then moves the marker onto the hit point.
                        WorldManager.Instance.PickTerrain(new Ray(gameObj.transform.position + Vector3.up * 100, -Vector3.up), out hitpos);

                        GameObject questTarget = gameObj;
                        // The marker stays in the scene as a quest target, on QuestLayer, with a
                        // trigger sphere of radius 1.5 and a TriggerQuest watching EnemyLayer.
                        questTarget.layer = LayerMask.NameToLayer("QuestLayer");
                        questTarget.transform.position = hitpos;

                        SphereCollider col = questTarget.AddComponent<SphereCollider>();
                        col.isTrigger = true;
                        col.radius = 1.5f;

                        TriggerQuest comp = questTarget.AddComponent<TriggerQuest>();
                        comp.Targetlayer = LayerMask.NameToLayer("EnemyLayer");
                    }
                    else if (gameObj.GetComponent<Item>() != null)
                    {
                        if(mobpos.ItemPositions == null )
                            mobpos.ItemPositions = new List<ItemPosition>();

                        Item testitem = gameObj.GetComponent<Item>();
                        ItemPosition itempos = new ItemPosition();
                        // DeepCopy fills the ItemPosition from the Item; its position is taken
                        // from the transform.
                        GameUtil.DeepCopy(testitem, itempos);
                        itempos.position = testitem.transform.position;
                        mobpos.ItemPositions.Add(itempos);

                        UnityEngine.Object.DestroyImmediate(gameObj.gameObject);
                    }
                    else if (gameObj.name == Hive.OBJECT_NAME)
                    {
                        // Hive objects become monster entries with a fixed ID at their scene
                        // position.
                        Monster mob = new Monster();
                        mob.position = gameObj.transform.position;
                        mob.ID = 65531;

                        mobpos.Monsters.Add(mob);
                        UnityEngine.Object.DestroyImmediate(gameObj);
                    }
                    else if (gameObj.name == TriggerSpawn.SPAWN_DESTINATION)
                    {
                        // Spawn destination and spawn position markers are left in the scene
                        // untouched.
                        continue;
                    }
                    else if (gameObj.name == TriggerSpawn.SPAWN_POSITION)
                    {
                        continue;
                    }
                    else if (gameObj.GetComponent<Character>() != null && gameObj.GetComponent<StateMachine>() != null)
                    {
                        Monster mob = new Monster();
                        Character character = gameObj.GetComponent<Character>();

                        if (character == null)
                            continue;

                        // The group ID is the parent's name with SpawnGroup removed: a parent
                        // named SpawnGroup3 gives 3. int.Parse throws if what remains is not an
                        // integer, and an object with no parent gets group 0.
                        int groupid = 0;
                        if (character.transform.parent != null)
                        {
                            string tmp = character.transform.parent.gameObject.name.Replace("SpawnGroup", string.Empty);
                            groupid = int.Parse(tmp);
                        }

                        // Table data is preferred; the character's own property is used only when
                        // the table has no entry for its ID.
                        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(character.Property.ID);
                        if (property == null)
                            property = character.Property;

                        GameUtil.DeepCopy(property, mob);
                        mob.position = character.transform.position;
                        mob.groupID = groupid;
                        // The attack range is the radius of the SphereCollider on the AICombat
                        // object.
                        mob.attrange = (character.AICombat.collider as SphereCollider).radius;

                        mobpos.Monsters.Add(mob);
                        // Destroy is deferred to the end of the frame, unlike the DestroyImmediate
                        // calls in the other branches.
                        UnityEngine.Object.Destroy(character.gameObject);
                    }
                }
            }

            WorldManager.Instance.Mobpos = mobpos;
            WorldManager.Instance.BackGround = new GameObject("background");

            // The clone takes the prefab's name without the (Clone) suffix Unity appends, so a
            // later Find by that name locates it. Its first child starts inactive.
            GameObject originalGameAPP = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/GameAPP");
            gameAPP = UnityEngine.Object.Instantiate(originalGameAPP) as GameObject;
            gameAPP.transform.GetChild(0).gameObject.SetActive(false);
            gameAPP.name = originalGameAPP.name;
            
            Main mainAPP = gameAPP.GetComponent<Main>();

            // The main character is built from the CharacterTable row for CHARACTERID and placed
            // at this object's position.
            CharacterProperty property1 = Table<CharacterTable, CharacterProperty>.GetProperty(CHARACTERID);

            Monster mob1 = new Monster();
            mob1.position = transform.position;
            GameUtil.DeepCopy(property1, mob1);

            // Any CAMERAS object from the loaded scene is switched off.
            GameObject cameras = GameObject.Find("CAMERAS");
            if (cameras != null)
            {
                cameras.SetActive(false);
            }

            DCSceneLoader.Instance.m_mainAPP = mainAPP;

            CharacterDataInfo info = new CharacterDataInfo();
            nTypesID.s_SkillEnchant enchant;
            enchant = new nTypesID.s_SkillEnchant ();
            info.Index = (ushort)CHARACTERID;
            enchant.Skill_0 = (byte)SKILLLEVEL; 
            enchant.Skill_1 = (byte)SKILLLEVEL;
            enchant.Skill_2 = (byte)SKILLLEVEL;
            enchant.Skill_3 = (byte)SKILLLEVEL;
            info.Skill = enchant;

            // The loading image is turned off before the character is generated.
            DCSceneLoader.Instance.displayLoadingImage = false;
            Character characterObj = GameObjGenerator.Instance.generateCharacter(mob1, info);

            characterObj.RanDomSkill = false;
            // Random skill use is off, and the HP and MP maxima are fixed at 5000; pets below get
            // the same values.
            characterObj.TotalMaxHP = 5000;
            characterObj.TotalMaxMP = 5000;

            GameObjGenerator.Instance.ApplyEquipment(characterObj, (uint)(CHARACTERID));

            // The character's whole hierarchy goes on CharacterLayer, while its AICombat object
            // goes on RangeLayer.
            GameUtil.SetGameObjectLayer(characterObj.gameObject, LayerMask.NameToLayer("CharacterLayer"));
            characterObj.AICombat.gameObject.layer = LayerMask.NameToLayer("RangeLayer");

            // The character is registered as main and as friendly before Initilize runs.
            WorldManager.Instance.MainCharacter = characterObj;
            WorldManager.Instance.AddFriendlyCharacter(characterObj);

            characterObj.Initilize();

            for( int i = 0; i < OTHER_PET.Length; ++i )
            {
                int petid = OTHER_PET[i];

                if( petid == 0 )
                    continue;

                PetProperty pet_prop = Table<PetTable, PetProperty>.GetProperty(petid);

                if( pet_prop == null )
                    continue;

                // GetEmptyWing receives the full OTHER_PET length, including skipped zero entries.
                Character otherPartyCharacter = PartyManager.Instance.SpawnPartyMember(characterObj, pet_prop, null, PartyManager.Instance.GetEmptyWing(pet_prop, OTHER_PET.Length), true);

                otherPartyCharacter.RanDomSkill = false;
                otherPartyCharacter.TotalMaxHP = 5000;
                otherPartyCharacter.TotalMaxMP = 5000;
                GameUtil.SetGameObjectLayer(otherPartyCharacter.gameObject, LayerMask.NameToLayer("CharacterLayer"));
                otherPartyCharacter.AICombat.gameObject.layer = LayerMask.NameToLayer("RangeLayer");
                WorldManager.Instance.AddFriendlyCharacter(otherPartyCharacter);

                otherPartyCharacter.Initilize();
            }


            // The camera offset comes from this object's first child. Its y is scaled by 0.72,
            // then the whole vector by 2.15, so (0, 10, -8) becomes (0, 15.48, -17.2).
            Vector3 camPos = transform.GetChild(0).localPosition;
            camPos.y *= 0.72f;

            MouseInput input = MouseInput.Instance;
            Camera basecamera = GameObject.Find("Main Camera").camera;

            input.DefaultCamPos = new Vector3(0, 5, -5);
            input.BaseCameara = basecamera;
            input.Target = characterObj;
            input.CamPos = camPos * 2.15f;
            input.TargetFov = 40f;
            input.Initilize();

            // The NavMeshAgent is off while the position is set, so it does not hold the character
            // at its old spot; then it is turned back on.
            characterObj.NavAgent.enabled = false;
            characterObj.transform.localPosition = transform.position;
            characterObj.NavAgent.enabled = true;

            // The stored name falls back to TESTQUESTNAME when it is empty. Everything up to the
            // last slash is cut: Quests/Ep01_03 gives Ep01_03, and a name with no slash is kept
            // whole because LastIndexOf returns -1.
            string questname = PlayerPrefs.GetString("LastSaved Filename");
            if (string.IsNullOrEmpty(questname))
                questname = TESTQUESTNAME;

            questname = questname.Substring(questname.LastIndexOf("/") + 1, questname.Length - questname.LastIndexOf("/") - 1);

            // Battle mode is cleared and the camera is placed once on the character.
            WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;
            input.Target = characterObj;
            input.UpdateCam();

            // The condition UI is set up, and the transparent backdrops and the main background
            // are hidden.
            WindowManager.Instance.SetConditionUI();
            WindowManager.ObjTransparentBack.SetActive(false);
			WindowManager.ModalTransparentBack.SetActive(false);
            SingletonMonoBehaviour<MainBackground>.Instance.gameObject.SetActive(false);
		}
	}
}
