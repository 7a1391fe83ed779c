/*
 * Builds the game's runtime objects from prefabs fetched through ResourceManager: NGUI widgets and
 * popups, floating damage numbers, particle effects, quest and skill triggers, equipment models,
 * monsters and the player's hero. UI helpers load "Resources/UI/" plus a name, attach a clone
 * under a given panel with NGUITools.AddChild, then restore the prefab's own local position.
 * Effect helpers load from "Resources/Effects/" and then place or parent the clone. Character
 * creation starts in generateCharacter(string, ...), which clones a prefab; two Monster-based
 * overloads then fill properties, speeds and scale, and generateMob or the hero creators add
 * equipment, tower parts and world registration on top. The single lazily created instance keeps
 * two cached prefabs and one shared parent for trigger shapes, which RemoveTriggers discards.
 */
using System;
using System.Collections.Generic;
using nTypesID;
using UnityEngine;

/// <summary>
/// Plain class with no Unity base type, so it receives no lifecycle callbacks and lives as long as
/// the static instance reference holds it.
/// </summary>
public class GameObjGenerator
{
	// 멀티 스프라이트를 사용 가능한 레이어로 반드시 지정해야함!
	private const string UI_CHARACTER_LAYER = "GameUI";
	/// <summary>
	/// Full resource paths, unlike the short names that GenerateEffect prepends its folder to; the
	/// hero, pet, enemy and boss ones go straight to CreateCharacterEffect.
	/// </summary>
	private const string HERO_EFFECT = "Resources/Effects/FX_Cha_Mark_01";
	private const string PET_EFFECT = "Resources/Effects/FX_Cha_Mark_02";
	private const string ENEMY_EFFECT = "Resources/Effects/FX_Enemy_Mark_01";
	private const string ENEMY_TARGET = "Resources/Effects/FX_Enemy_Mark_02";
	private const string BOSS_EFFECT = "Resources/Effects/fx_Boss_Symbol";

	/// <summary>
	/// Outline width paired with black in every SetOutLineShader call made here for characters
	/// shown in UI views.
	/// </summary>
	private float m_outlineDepth = 0.002f;
	/// <summary>
	/// Layer index for UI-displayed characters; LayerMask.NameToLayer yields -1 if the project
	/// defines no layer with that name.
	/// </summary>
	public int GetUICharacterLayer()
	{
		return LayerMask.NameToLayer(UI_CHARACTER_LAYER);
	}

	/// <summary>
	/// Prefab reference cached by generateDamageEffect on first use, so later hits only
	/// instantiate, without another ResourceManager lookup.
	/// </summary>
	private GameObject damageeffect;

	/// <summary>
	/// Created on first read of Instance; the class contains no other constructor call, so callers
	/// of Instance share one generator and its cached fields.
	/// </summary>
	private static GameObjGenerator instance;

	public static GameObjGenerator Instance
	{
		get 
		{
			if (instance == null)
			{
				instance = new GameObjGenerator();
			}
			return instance;
		}
	}

	/// <summary>
	/// Prefab cached by generateDamageLight, loaded once in the same way as damageeffect.
	/// </summary>
	private GameObject damlight;

	/// <summary>
	/// Shared parent of every trigger shape, created lazily by GenerateTriggerShape with the layer
	/// of whichever owner asked first.
	/// </summary>
	private GameObject triggerbase;

	/// <summary>
	/// Destroying the parent also removes every trigger shape under it. Unity defers Destroy to the
	/// end of the frame, so clearing the field right away makes the next GenerateTriggerShape build
	/// a new parent instead of reusing the one about to vanish.
	/// </summary>
	public void RemoveTriggers()
	{
		UnityEngine.Object.Destroy(triggerbase);
		triggerbase = null;
	}

	/// <summary>
	/// Chooses the NPC balloon when IsBattleField reports BattleMod_None and the battle balloon
	/// otherwise, binds text and owner, and returns the widget's GameObject. A lifttime of 0 leaves
	/// the prefab's own LiftTime in place.
	/// </summary>
	public GameObject GenerateDialogOnHead( string text, Character owner, float lifttime )
	{
		dialogOnHead genwin = null;
		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_None ) == true )
		{
			genwin = GenerateComponentInMainNotClone< dialogOnHead >( "ballonDialog_NPC" );
		}
		else
		{
			genwin = GenerateComponentInMainNotClone< dialogOnHead >( "ballonDialog" );	
		}

		genwin.Text = text;
		genwin.Owner = owner;
		if ( lifttime != 0 )
			genwin.LiftTime = lifttime;

		return genwin.gameObject;
	}

	/// <summary>
	/// Spawns the mana number under the in-field UI and shifts it 0.5 on x; returns null before
	/// loading anything when no IngamePlay exists.
	/// </summary>
	public DamageNumberController generateMpImageNum()
	{
		if(IngamePlay.Instance == null)
			return null;

		DamageNumberController scriptwin = GenerateComponentInFieldNotClone<DamageNumberController>("mpnumber");

		scriptwin.OffSet = new Vector3(0.5f, 0, 0);

		return scriptwin;
	}

	/// <summary>
	/// Heal numbers keep the prefab's own offset; no OffSet is assigned here.
	/// </summary>
	public DamageNumberController generateHpHealImageNum()
	{
		DamageNumberController scriptwin = GenerateComponentInFieldNotClone<DamageNumberController>("hphealnumber");
		return scriptwin;
	}

	public DamageNumberController generateMpHealImageNum()
	{
		DamageNumberController scriptwin = GenerateComponentInFieldNotClone<DamageNumberController>("mphealnumber");
		return scriptwin;
	}
	
	/// <summary>
	/// Picks the label prefab by the owner's side (hero, party member, anyone else) and lifts it
	/// 0.8 on y. When a target is given, the target's DamageLabelList keeps at most three labels,
	/// newest last. Returns null when no IngamePlay exists.
	/// </summary>
	public DamageNumberController generateImageNum( Character owner, Character target )
	{
		if( IngamePlay.Instance == null )
			return null;

		DamageNumberController scriptwin = null;

		if( owner.Hero )
		{
			scriptwin = GenerateComponentInFieldNotClone<DamageNumberController>("hitnumber");
		}
		else if( owner.PartyMember )
		{
			scriptwin = GenerateComponentInFieldNotClone<DamageNumberController>("partymemberhitnumber");
		}
		else
		{
			scriptwin = GenerateComponentInFieldNotClone<DamageNumberController>("characterhitnumber");
		}

		scriptwin.OffSet = new Vector3(0, 0.8f, 0);


			if (target != null)
			{
				//RemoveAll 쓰는게 안정성은 좋지만 느리겠지.. 
				target.DamageLabelList.RemoveAll(delegate(DamageNumberController x)
				{
					// Unity overloads == for destroyed objects, so this purges labels that already
					// destroyed themselves before the list is counted.
					return null == x;
				});
				// Oldest-first eviction: with three live labels, one pass destroys index 0 and
				// leaves two, and the Add below brings the count back to three.
				while (target.DamageLabelList.Count >= 3) {
					
					DamageNumberController tempDNC = target.DamageLabelList[0];

					// The bool cast is false for a destroyed label; Remove still runs, so each
					// pass shrinks the list.
					if ((bool)tempDNC)
						UnityEngine.Object.Destroy(tempDNC.gameObject);

					target.DamageLabelList.Remove(tempDNC);
				}

				target.DamageLabelList.Add(scriptwin);
			}


		return scriptwin;
	}

    public ImageNumber generateImageText()
    {
		ImageNumber scriptwin = null;
        scriptwin = GenerateComponentInFieldNotClone<ImageNumber>("imageText");

        return scriptwin;
    }

    public DamageConditionText generateDamageSprite()
    {
        DamageConditionText scriptwin = GenerateComponentInFieldNotClone<DamageConditionText>("DamageTextEffect");
        return scriptwin;
    }

	/// <summary>
	/// Returns the DefenceTowerButton on the child that NGUITools.AddChild creates under
	/// MainUIPanel from the instantiated copy; returns null when no IngamePlay exists.
	/// </summary>
	public DefenceTowerButton generateDefenceTowerButton()
	{
		if(IngamePlay.Instance == null)
			return null;

		GameObject towerbtnpb = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/Tower_Btn");
		GameObject towerbtngo = GameObject.Instantiate(towerbtnpb) as GameObject;

		GameObject parent = NGUITools.AddChild(IngamePlay.Instance.MainUIPanel, towerbtngo);

		return parent.GetComponent<DefenceTowerButton>();
	}

	/// <summary>
	/// Parents the skill-start marker under the main UI window and binds it to owner. LiftTime is
	/// overwritten with float.MinValue on every call, not only for non-zero values as in
	/// GenerateDialogOnHead.
	/// </summary>
	public GameObject PetSkillInitEffect(Character owner)
	{
		GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/SkillInitEffect");
		GameObject go = NGUITools.AddChild(WindowManager.Instance.MainUIWindow, prefab);
		dialogOnHead ctrl = go.GetComponent<dialogOnHead>();
		ctrl.Owner = owner;
		ctrl.LiftTime = float.MinValue;
		return ctrl.gameObject;
	}

	/// <summary>
	/// Prefab by owner kind: Skill_Effect_01 for the hero, 03 for a boss monster, 02 for everyone
	/// else.
	/// </summary>
	public TimeEffect InitSkillEffect(Character owner)
	{
		GameObject prefab = null;
		if (owner.Hero)
		{
			prefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/Skill_Effect_01");
		}
		else if(owner.IsBossMonster)
		{
			prefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/Skill_Effect_03");
		}
		else
		{
			prefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/Skill_Effect_02");
		}

		GameObject go = GameObject.Instantiate(prefab) as GameObject;

		// Transform.parent keeps world position, rotation and scale, which would alter the local
		// values. Saving them first and writing them back after parenting keeps the prefab's
		// authored offset relative to owner.
		Vector3 localpos = go.transform.localPosition;
		Quaternion localrot = go.transform.localRotation;
		Vector3 localsca = go.transform.localScale;

		go.transform.parent = owner.transform;

		go.transform.localPosition = localpos;
		go.transform.localRotation = localrot;
		go.transform.localScale = localsca;

		return go.GetComponent<TimeEffect>();
	}

	/// <summary>
	/// Same save, parent and restore pattern as InitSkillEffect, except the saved local y is raised
	/// by 60 first, so a prefab authored at y 0 ends 60 units above trans in its local space.
	/// </summary>
	public GameObject InitProductFastObject(Transform trans)
	{
		GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_build_speedup_01");
		GameObject go = GameObject.Instantiate(prefab) as GameObject;

		Vector3 localpos = go.transform.localPosition;
		localpos.y +=60;
		Quaternion localrot = go.transform.localRotation;
		Vector3 localsca = go.transform.localScale;
		
		go.transform.parent = trans;
		
		go.transform.localPosition = localpos;
		go.transform.localRotation = localrot;
		go.transform.localScale = localsca;

		return go;
	}

	/// <summary>
	/// Places the level-up sprite under parent on the parent's layer, with x and y zeroed and only
	/// z taken from the argument.
	/// </summary>
	public void GenerateLevelupSprite(GameObject parent, float zPosition)
	{
        Component comp = GenerateComponentNotClone<Component>(parent, "LevelUpSprite");

        if (comp != null)
        {
            comp.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, zPosition);
        }
	}

	// 단일인스턴스에서 필요한 경우 사용
	public GameObject GenerateUniqueLevelupSprite(GameObject parent, float zPosition)
	{
		// GetComponent<Component> yields the clone's first component, so comp is null only when
		// GenerateComponentNotClone bailed out for lack of IngamePlay; the method then returns
		// null.
		Component comp = GenerateComponentNotClone<Component>(parent, "LevelUpSprite");

		if (comp != null)
		{
			comp.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, zPosition);
		}

		return comp != null ? comp.gameObject : null;
	}

	/// <summary>
	/// Also gives each particle material under the sprite its own copy at render queue 30000 via
	/// SetParticleRender.
	/// </summary>
	public void GeneratePetLevelupSprite(GameObject parent, float zPosition)
	{
		Component comp = GenerateComponentNotClone<Component>(parent, "FX_Pet_LevelUp");

		if (comp != null)
		{
			comp.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, zPosition);

			SetParticleRender(comp.gameObject);
		}
	}

    /// <summary>
    /// ImageName is a prefab name under Resources/UI/; the sprite is pushed to z -200 in the
    /// parent's space.
    /// </summary>
    public GameObject GenerateEnchantSprite(GameObject parent, string ImageName)
    {
        Component comp = GenerateComponentNotClone<Component>(parent, ImageName);

        if (comp != null)
        {
            comp.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, -200.0f);
        }

        return comp != null ? comp.gameObject : null;
    }

    /// <summary>
    /// The clone stays at the scene root, where local and world position coincide, so the second
    /// assignment decides where it lands; only scale comes from the arguments.
    /// </summary>
    public void GenerateIndependantSprite(GameObject parent, string ImageName, Vector3 scale)
    {
        GameObject pre = ResourceManager.Instance.RetrieveObject< GameObject >( "Resources/UI/TouchHere" );
        GameObject test = GameObject.Instantiate(pre) as GameObject;
		test.transform.localPosition = parent.transform.localPosition;
		test.transform.position = parent.transform.position;
        test.transform.localScale = scale;
    }

	public ItemCompensation GenerateItemCompensation( int itemid )
	{
		ItemCompensation genwin = GenerateComponentInFieldNotClone<ItemCompensation>("ItemCompensation");
		genwin.ItemID = itemid;

		return genwin;
	}

	/// <summary>
	/// The helpers without NotClone in their name also instantiate through AddChild; they differ
	/// only in skipping the GameUtil.SetGameObjectLayer call that the NotClone helpers make.
	/// </summary>
	public T GenerateComponentInField<T>(string objname) where T : Component
	{
		return GenerateComponent<T>( IngamePlay.Instance.InFieldUI, objname );

	}
	
	public T GenerateComponentInMain<T>(string objname) where T : Component
	{
		return GenerateComponent<T>( IngamePlay.Instance.m_MainUI.gameObject, objname );
	}

	private T GenerateComponentInFieldNotClone<T>(string objname) where T : Component
	{
		return GenerateComponentNotClone<T>( IngamePlay.Instance.InFieldUI, objname );
	}

	private T GenerateComponentInMainNotClone<T>(string objname) where T : Component
	{
		return GenerateComponentNotClone<T>( IngamePlay.Instance.m_MainUI.gameObject, objname );
	}

	/// <summary>
	/// Shared core of the NotClone helpers: requires IngamePlay, loads Resources/UI/objname, clones
	/// it under parent, applies the parent's layer and restores the prefab's localPosition, which
	/// AddChild resets. The prefab must exist in that folder; GenerateObject is the variant that
	/// also looks in Resources/UI2/.
	/// </summary>
	private T GenerateComponentNotClone<T>(GameObject parent, string objname) where T : Component
	{
		if(IngamePlay.Instance == null)
			return default(T);

		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/" + objname);
		Vector3 tempVec = target.transform.localPosition;

		GameObject go = NGUITools.AddChild(parent, target);
        GameUtil.SetGameObjectLayer(go, parent.layer);
		go.transform.localPosition = tempVec;

		return go.GetComponent<T>();
	}

	/// <summary>
	/// Same steps as GenerateComponentNotClone without the GameUtil.SetGameObjectLayer call.
	/// </summary>
	private T GenerateComponent<T>(GameObject parent, string objname) where T : Component
	{
		if(IngamePlay.Instance == null)
			return default(T);

		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/" + objname);
		Vector3 tempVec = target.transform.localPosition;
		
		GameObject go = NGUITools.AddChild(parent, target);
		
		go.transform.localPosition = tempVec;

		return go.GetComponent<T>();
	}

	/// <summary>
	/// Public entry to GenerateComponentNotClone for callers that supply their own parent.
	/// </summary>
	public T GenerateComponentObject<T>(GameObject parent, string objname) where T : Component
	{
		return GenerateComponentNotClone<T>(parent, objname);
	}
	public GameObject GenerateObjectInMain( string objname )
	{
		return GenerateObject( IngamePlay.Instance.m_MainUI.gameObject, objname );
	}

	/// <summary>
	/// GetComponent&lt;T&gt; on the returned object gives null if the prefab lacks T.
	/// </summary>
	public T GenerateObjectInTarget<T>(GameObject target , string objname) where T : Component
	{
		return GenerateObject( target, objname ).GetComponent<T>();
	}

	/// <summary>
	/// No IngamePlay check, so this works under any parent. The UI2 folder is tried only when the
	/// Resources/UI/ lookup returns null.
	/// </summary>
	public GameObject GenerateObject( GameObject parent, string objname )
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/" + objname);
		if(target == null)
		{
			target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI2/" + objname);
		}
		
		Vector3 tempVec =  target.transform.localPosition;
		
		GameObject go = NGUITools.AddChild(parent, target);
		
		go.transform.localPosition = tempVec;

		return go;
	}
	/// <summary>
	/// Modals go under the modal panel held by WindowManager's Modalbase, through the same
	/// UI-then-UI2 lookup.
	/// </summary>
	public GameObject GenerateModal(string objname)
	{
		GameObject modal = GenerateObject(WindowManager.Instance.Modalbase.m_ModalPanel, objname);

		return modal;
	}

    /// <summary>
    /// Uses the path without the layer call, then points the sprite at target; generateMissSprite
    /// does the same with another prefab.
    /// </summary>
    public CriticalSprite generateCriticalSprite(Character target)
    {
        CriticalSprite genwin = GenerateComponentInField<CriticalSprite>("Critical");

        genwin.Target = target;

        return genwin;
    }

    public CriticalSprite generateMissSprite(Character target)
    {
        CriticalSprite genwin = GenerateComponentInField<CriticalSprite>("MissSprite");

        genwin.Target = target;

        return genwin;
    }

    /// <summary>
    /// isportal false loads Portal2 and true loads Portal; the clone is left at the scene root with
    /// the prefab's stored transform.
    /// </summary>
    public GameObject CreatePortalObject(bool isportal)
    {
        GameObject genprefab = null;

        if (isportal == false)
        {
            genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/Portal2");
        }
        else
        {
            genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/Portal");
        }

        return GameObject.Instantiate(genprefab) as GameObject;
    }

	public GameObject CreateSpawnModeling()
	{
		GameObject genprefab = null;

		genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Items/PortalItem");

		return GameObject.Instantiate(genprefab) as GameObject;
	}

	/// <summary>
	/// GenerateEffect adds the prefab's localPosition to zero, but the next line replaces that with
	/// Chr's world position, so the clone sits exactly on Chr regardless of the prefab offset.
	/// </summary>
	public GameObject CreateSpawnEffect(GameObject Chr)
	{
		GameObject go = Instance.GenerateEffect("FX_Regen_01", Vector3.zero, Vector3.zero);
		go.transform.position = Chr.transform.position;
		return go;
	}

	/// <summary>
	/// The damage prefab is fetched once and kept in damageeffect; every call instantiates a new
	/// unparented copy.
	/// </summary>
	public GameObject generateDamageEffect(int index)
	{
		if(damageeffect == null )
		{
			damageeffect = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/eff_damageA");
		}

		return GameObject.Instantiate(damageeffect) as GameObject;
	}

	public GameObject generateDamageLight(GameObject owner , Vector3 pos ,Quaternion quad )
	{
		if( damlight == null )
		{
			damlight = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/damLight");
		}

		// Spawned at the given world position and rotation; hitLight.Initialize receives owner
		// before the object is returned.
		GameObject go = GameObject.Instantiate( damlight ,pos ,quad ) as GameObject;
		
		go.GetComponent<hitLight>().Initialize(owner);

		return go;
	}


	/// <summary>
	/// Builds the spawn trigger from scratch: a TriggerSpawn holding posinfo, placed at
	/// posinfo.position, with a trigger SphereCollider of radius posinfo.range on QuestLayer.
	/// </summary>
	public TriggerSpawn generateTriggerSpawn( SpawnTrigger posinfo )
	{
		GameObject genobj = new GameObject("SpawnTrigger");
		
		TriggerSpawn posobj = genobj.AddComponent<TriggerSpawn>();
		posobj.spawninfo = posinfo;
		
		genobj.transform.position = posinfo.position;
		
		SphereCollider trigcoll = genobj.AddComponent<SphereCollider>();
		
		genobj.layer = LayerMask.NameToLayer( "QuestLayer" );
		
		trigcoll.radius = posinfo.range;
		trigcoll.isTrigger = true;
		
		
		return posobj;
	}
	
	/// <summary>
	/// Loads Resources/ plus posinfo.prefab and returns null if it is missing; the result is also
	/// null when the prefab has no Item component.
	/// </summary>
	public Item generateItemOnField( ItemPosition posinfo )
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + posinfo.prefab);
		
		if (! target ) return null;
		
		GameObject go = GameObject.Instantiate( target ) as GameObject;
		
		// The clone has no parent, so localPosition sets its world position.
		go.transform.localPosition = posinfo.position;
		go.transform.localRotation = target.transform.localRotation;
		go.name = target.name; //클론이 된게 아니니 이름을 강제로 바꾸어준다.

        Item itm = go.GetComponent<Item>();
		
		return itm;
	}

	/// <summary>
	/// Core character spawner: clones Resources/name at pos and rotation, manages the
	/// NavMeshAgent's enabled state, and swaps an Effect_Eventkeys component for an
	/// EffectKeyController. Returns null when the prefab is missing.
	/// </summary>
	public GameObject generateCharacter( string name, Vector3 pos, Quaternion rotation )
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + name);
		
		if (! target ) return null;

		// Navmeshagent를 disable 상태로 instantiate 해서 기본적으로 disable 상태로 만든다.
		// 바로 아래에서 GameObject.Instantiate 호출 시 destroy에서 NPE 현상을 막기 위함.
		var oldNavAgent = target.GetComponent<NavMeshAgent>();
		var oldNavEnabled = false;
		if (oldNavAgent != null)
		{
			oldNavEnabled = oldNavAgent.enabled;
			// This writes to the loaded prefab itself, which is why the flag is restored right
			// after Instantiate; otherwise later spawns from the same prefab would inherit the
			// disabled agent.
			oldNavAgent.enabled = false;
		}

		GameObject go = GameObject.Instantiate(target, pos, rotation) as GameObject;

		// Instantiate 후에 원래 상태로 복원
		if (oldNavAgent != null)
		{
			oldNavAgent.enabled = oldNavEnabled;
		}


		// 최초 게임 진입하기 전 스테이지 씬은 워밍업 용도이므로 실제 몬스터들은 실행되지 않도록... 
		GameObject bgobj = WorldManager.Instance.BackGround;
		// When BackGround is null the clone keeps the disabled agent it was instantiated with;
		// only when a BackGround exists is the agent switched on again below, after the transform
		// is set.
		if (bgobj != null )
		{
			// 네브메시 스탑~
			go.GetComponent<NavMeshAgent>().enabled = false;
		}

		// Instantiate already placed the root clone at pos and rotation; these writes repeat that
		// while the agent is off.
		go.transform.localPosition = pos;
		go.transform.localRotation = rotation;
		go.name = target.name; //클론이 된게 아니니 이름을 강제로 바꾸어준다.


		if (bgobj != null )
		{
			// 다시 네브~
			go.GetComponent<NavMeshAgent>().enabled = true;
		}


		Effect_Eventkeys eff = go.GetComponentInChildren<Effect_Eventkeys>();

		if (eff != null )
		{
			Transform efftr = eff.effect_obj ;

			GameObject effmgo = eff.MyObject;
			GameObject effgo = eff.gameObject;
			// Destroy is deferred to the end of the frame, so Effect_Eventkeys and the new
			// EffectKeyController briefly coexist on effgo.
			UnityEngine.Object.Destroy( eff);

			effgo.AddComponent<EffectKeyController>();
		}

		return go;
	}

	/// <summary>
	/// Spawns from chrinfo.ArmorPrefab when that is non-empty, else from posinfo.Prefab.
	/// GameUtil.DeepCopy is then applied from the table row and from posinfo into a temporary that
	/// goes into owner.Property for Initilize. Afterwards owner.Property is replaced by a copy of
	/// the table row whose Level follows chrinfo.
	/// </summary>
	public Character generateCharacter( Monster posinfo, CharacterDataInfo chrinfo )
	{
		string prefabName = string.Empty;
		if (chrinfo != null && (chrinfo.ArmorPrefab != null) && (chrinfo.ArmorPrefab != string.Empty))
		{
			prefabName = chrinfo.ArmorPrefab;
		}
		else
		{
			prefabName = posinfo.Prefab;
		}

		GameObject go = generateCharacter( prefabName, posinfo.position, Quaternion.Euler(new Vector3(0, posinfo.rotation, 0)) );
		Character owner = go.GetComponent<Character>();

		CharacterProperty monsterprop = Table<CharacterTable, CharacterProperty>.GetProperty(posinfo.ID);
		
		CharacterProperty temp = new CharacterProperty();
		GameUtil.DeepCopy(monsterprop, temp);
		GameUtil.DeepCopy(posinfo, temp);
		GameUtil.DeepCopy(temp, owner.Property);

		// The level override below is written to a fresh CharacterProperty filled from the table
		// row, not to the object GetProperty returned.
		CharacterProperty tableprop = monsterprop;
		monsterprop = new CharacterProperty();
		GameUtil.DeepCopy(tableprop, monsterprop);

		if (chrinfo != null)
		{
			//캐릭터 몬스터가 익스컬전 참가자라면 반드시 자신의 캐릭터 레벨에 똑같이 동기화 한다. (밸런스 고려)
			monsterprop.Level = chrinfo.CharLevel; 
		}
		
		// Initilize runs while owner.Property still holds the merged copy; the assignment after it
		// swaps in monsterprop.
		owner.Initilize();

		owner.Property = monsterprop;
		owner.PositionData = posinfo;
		owner.Chrdatainfo = chrinfo;

		// 싱글플레이가 아닌경우 자신의 캐릭터 데이타를 이미 가지고있음..
		// 실제로 전투에 참여하는 pet 정보호출
		if(!StageTestor.IsSinglePlay)
		{
			// Outside single play, a given chrinfo selects the pet whose PetUID equals
			// chrinfo.UserUID from the user's pet inventory. List.Find gives null when none
			// matches, and that null reaches SetAddSkill. Without chrinfo, SetAddSkill gets null
			// directly. In single play neither call happens.
			if(chrinfo != null)
			{
				PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
				PetInfo tempInfo = userinfo.PetInventory.Find(rx => rx.PetUID == chrinfo.UserUID);
				owner.SetAddSkill(tempInfo);
			}
			// 던젼입장에 의해 호출된 몬스터인경우
			else
			{
				owner.SetAddSkill(null);
			}
		}


		Animation anim = go.GetComponentInChildren<Animation>();
		// A Scale of 0 leaves both model and collider as authored. Otherwise, for Scale 1.5 and a
		// collider child at (1, 2, 1), the model becomes 1.5 uniformly and the collider (1.5, 3,
		// 1); z is never scaled.
		float scaleRatio = monsterprop.Scale;
		if( anim != null && scaleRatio != 0.0f )
		{
			anim.transform.localScale = Vector3.one * monsterprop.Scale;
		}

		BoxCollider col = go.GetComponentInChildren<BoxCollider>();
		if (col != null && scaleRatio != 0.0f)
		{
			Vector3 localScale = col.transform.localScale;
			localScale.x *= scaleRatio;
			localScale.y *= scaleRatio;
			col.transform.localScale = localScale;
		}
		// 충돌채크의 우선순위를 줄임.
		owner.NavAgent.avoidancePriority = 1;

		foreach( Renderer rnd in owner.GetComponentsInChildren<Renderer>() )
			rnd.useLightProbes = true;

		return owner;

	}

	/// <summary>
	/// Overload used by generateMob: clones posinfo.prefab and copies the table row for posinfo.ID
	/// into owner.Property. Returns null if either the prefab or the table row is missing. Stats,
	/// agent speed, state defaults, scale and attack styles are set here; Initilize is left to the
	/// caller.
	/// </summary>
	Character generateCharacter(Monster posinfo, SeizerTowerPet pet)
	{
		GameObject go = generateCharacter(posinfo.prefab, posinfo.position, Quaternion.Euler(new Vector3(0, posinfo.rotation, 0)));

		if (go == null) return null;

		Character owner = go.GetComponent<Character>();

		CharacterProperty monsterprop = Table<CharacterTable, CharacterProperty>.GetProperty(posinfo.ID);
		if (monsterprop == null)
			return null;
		GameUtil.DeepCopy(monsterprop, owner.Property);

		// 유저가 붙여준 펫인 경우 레벨과 장착한 장비 정보를 이용하여 프로퍼티를 설정.
		if(pet != null)
		{
			// Chrdatainfo is filled only when PetUID2 matches an entry in the user's pet
			// inventory; otherwise it is left as the prefab had it.
			PetInfo petinfo = cPacketManager.Instance.GetUserInfoResult().PetInventory.Find(x => x.PetUID == pet.PetUID2);
			if(petinfo != null)
			{
				CharacterDataInfo temp = new CharacterDataInfo();
				temp.CharLevel = petinfo.Level;
				temp.Index = (ushort)pet.PetIndex;
				temp.UserUID = pet.PetUID2;
				temp.EquipAccessoriesIndex = petinfo.EquipAccessories;
				temp.EquipArmorIndex = petinfo.EquipArmor;
				owner.Chrdatainfo = temp;
			}
		}

		// 몬스터 초기 hp, mp 값 설정
		owner.HP = posinfo.m_oldHP == -1 ? monsterprop.Hp : posinfo.m_oldHP;
		owner.MP = monsterprop.Mp;

		// -1 in m_oldHP or m_oldMaxHP means no saved value. With m_oldHP -1 and table Hp 500, HP
		// becomes 500; with m_oldHP 120 it stays 120. MP and MaxMP always come from the table.
		owner.MaxHP = posinfo.m_oldMaxHP == -1 ? monsterprop.Hp : posinfo.m_oldMaxHP;
		owner.MaxMP = monsterprop.Mp;

		owner.AttPoint = monsterprop.Attack;
		owner.DefPoint = monsterprop.Defence;

		owner.CharacterRecover = monsterprop.Hprecover;
		owner.CharacterCritical = monsterprop.Critical;
		owner.CharacterAgility = monsterprop.Agility;
		owner.CharacterAttackSpeed = monsterprop.AtkSpeed;
		owner.CharacterMoveSpeed = monsterprop.Speed;
		NavMeshAgent nav = go.GetComponent<NavMeshAgent>();
		if (nav != null) 
		{
			// Agent speed follows owner.MoveSpeed, read after CharacterMoveSpeed was set, and the
			// radius grows by the global CHARACTER_COLLIDER_RADIUS value. RunState records the
			// resulting speed as its DefaultSpeed.
			nav.speed = owner.MoveSpeed;
			nav.radius += GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CHARACTER_COLLIDER_RADIUS);
			RunState runstate = owner.Machine.GetState(StateGroupType.Character, StateType.run) as RunState;

			if (runstate != null)
				runstate.DefaultSpeed = nav.speed;
		}

		// AttackState likewise keeps owner.AttackSpeed as its DefaultSpeed.
		AttackState attackstate = owner.Machine.GetState(StateGroupType.Character, StateType.attack) as AttackState;
		if (attackstate != null)
			attackstate.DefaultSpeed = owner.AttackSpeed;

		owner.MoveMachine = go.GetComponent<MoveMachine>();
		owner.MoveMachine.owner = owner;

		Animation anim = go.GetComponentInChildren<Animation>();
		// Scaling reads owner.Property.Scale, filled by the DeepCopy above, with the same rule as
		// the other overload: 0 means unscaled.
		float scaleRatio = owner.Property.Scale;
		if( anim != null && scaleRatio != 0.0f )
		{
			anim.transform.localScale = Vector3.one * owner.Property.Scale;
		}

		BoxCollider col = go.GetComponentInChildren<BoxCollider>();
		if (col != null && scaleRatio != 0.0f)
		{
			Vector3 localScale = col.transform.localScale;
			localScale.x *= scaleRatio;
			localScale.y *= scaleRatio;
			col.transform.localScale = localScale;
		}

		// A style list stays null when the table has no entry; generateMob tests both lists for
		// null to decide whether the mob can move or fight.
		AttackStyleProperty attackstyle = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(monsterprop.AttackStyle);
		go.GetComponent<MoveMachine>().attackStyleList = attackstyle;
		go.GetComponent<MoveMachine>().defenceStyleList = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(monsterprop.DefenceStyle);
		return owner;
	}

	/// <summary>
	/// Unregisters the state from owner.Machine before destroying the component, so the machine no
	/// longer holds it; does nothing if the owner has no T.
	/// </summary>
	void DestroyState<T>(Character owner) where T : State
	{
        T state = owner.GetComponent<T>();
        if (state == null)
            return ;

        owner.Machine.RemoveState(state);
        GameObject.Destroy(state);
    }
    
	public Character generateMob(Monster chrprob)
	{
		return generateMob( chrprob, null );
	}

	/// <summary>
	/// Spawns via the tower-pet overload, applies the equipment set keyed by the monster ID,
	/// configures tower or combat behaviour, then initializes and attaches optional pet data, regen
	/// trigger and respawn state.
	/// </summary>
	public Character generateMob(Monster chrprob, PetInfo petinfo)
	{
		// The (SeizerTowerPet)null cast selects the tower-pet overload, since a bare null would be
		// ambiguous between the two Monster overloads.
		Character owner = generateCharacter( chrprob, (SeizerTowerPet)null );
		owner.SetOutLineShader();
		owner.IsBoss = chrprob.isBoss;
		owner.IsIntrusionGroup = chrprob.IsIntrusionGroup;

		// 장비 세트를 통한 장비 장착 효과
		ApplyEquipment(owner,(uint)chrprob.ID);
		owner.attacktremp = owner.Property.AttackTerm;
		// Tower kinds take precedence: offence and defence towers get a TowerEffect, and defence
		// towers also get a DefenceTowerAttack state and an in-field button. Walls and non-damage
		// towers get a fully frozen kinematic rigidbody.
		if(owner.Property.TowerKind == TOWER_KIND.TOWER_KIND_OFFENCE || owner.Property.TowerKind == TOWER_KIND.TOWER_KIND_DEFENCE)
		{
			if(owner.Property.TowerKind == TOWER_KIND.TOWER_KIND_DEFENCE)
			{
				owner.Machine.AddState(StateGroupType.Character, StateType.DefenceTowerAttack, typeof(DefenceTowerAttackState));
				DefenceTowerButton button = generateDefenceTowerButton();
				button.Owner = owner;
			}
			TowerEffect temp = owner.gameObject.AddComponent<TowerEffect>();
			temp.TowerKind = owner.Property.TowerKind;
		}
		else if(owner.Property.TowerKind == TOWER_KIND.TOWER_KIND_WALL || owner.Property.TowerKind == TOWER_KIND.TOWER_KIND_NONEDAMAGE)
		{
			owner.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			owner.rigidbody.freezeRotation = true;
			owner.rigidbody.isKinematic = true;
			owner.rigidbody.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
		}
		else if( owner.MoveMachine.attackStyleList == null && owner.MoveMachine.defenceStyleList == null )
		{
			// With neither style list the mob is inert: its combat and run states are removed, and
			// its collider, AI combat collider and MoveMachine are turned off.
			DestroyState<DamageState>(owner);
			DestroyState<AttackState>(owner);
			DestroyState<SkillState>(owner);
			DestroyState<DashAttackState>(owner);
			DestroyState<knockDownState>(owner);
			DestroyState<RunState>(owner);

			owner.collider.enabled = false;
			owner.AICombat.collider.enabled = false;
			owner.MoveMachine.enabled = false;
		}
		else 
		{

            // States survive when a defence list exists and either DefenceStyle is 5, or
            // DefenceStyle is not 8 and the list has no jobstate entry. So a null defence list,
            // DefenceStyle 8, or a jobstate entry under any style but 5 strips the combat states
            // and MoveMachine, while RunState stays.
            if (!((owner.MoveMachine.defenceStyleList != null && owner.Property.DefenceStyle != 8 &&
                owner.MoveMachine.defenceStyleList.AttackList.Find(rhs => rhs.state == StateType.jobstate) == null) ||
                (owner.MoveMachine.defenceStyleList != null && owner.Property.DefenceStyle == 5)))
			{
                

				DestroyState<DamageState>(owner);
				DestroyState<AttackState>(owner);
				DestroyState<SkillState>(owner);
				DestroyState<DashAttackState>(owner);
				DestroyState<knockDownState>(owner);
				
				owner.MoveMachine.enabled = false;
			}
		}
		
		// Runs after states are pruned and tower parts added; pet data, if any, then overrides
		// Chrdatainfo and resets equipment and skills.
		owner.Initilize();
		SetMonsterPetInfo(owner, petinfo);
		
		// A non-empty triggerCondition gets a RegenTrigger initialised with the spawn data and
		// owner.
		if (!string.IsNullOrEmpty(chrprob.triggerCondition))
		{
			RegenTrigger trigger= owner.gameObject.AddComponent<RegenTrigger>();

			trigger.Init(chrprob, owner);
		}

        // A non-zero groupID gets a RespawnState that is registered with the machine and enabled
        // at once.
        if (chrprob.groupID != 0)
        {
            RespawnState respawn = owner.gameObject.AddComponent<RespawnState>();
            owner.Machine.AddState(respawn);
            respawn.Owner = owner;

            owner.Machine.EnableState(StateGroupType.Character, StateType.respawn);
        }
		return owner;
	}

	/// <summary>
	/// A null petinfo leaves the mob as the table built it. Otherwise a CharacterDataInfo is
	/// rebuilt from the pet's level, index, UID and equipment before equipment attributes and extra
	/// skills are reapplied.
	/// </summary>
	private void SetMonsterPetInfo(Character owner, PetInfo petinfo)
	{
		if(petinfo == null) return;

		CharacterDataInfo temp = new CharacterDataInfo();
		temp.CharLevel = petinfo.Level;
		temp.Index = (ushort)petinfo.PetIndex;
		temp.UserUID = petinfo.PetUID;
		temp.EquipAccessoriesIndex = petinfo.EquipAccessories;
		temp.EquipArmorIndex = petinfo.EquipArmor;
		owner.Chrdatainfo = temp;
		owner.ResetEquipAttributeItem(petinfo);
		owner.SetAddSkill(petinfo);
	}


	/// <summary>
	/// Casts each integer from 0 to the enum's count minus one, so it reaches every slot only while
	/// EquipSlotType values run 0, 1, 2 and onward without gaps.
	/// </summary>
	public void UnEquip( Character owner )
	{
		for(int i = 0 ; i < Enum.GetValues(typeof(EquipSlotType)).Length; i ++)
		{
			owner.DestoryAttachItem((EquipSlotType)i, false);
		}

		owner.EquipSetList = null;
	}

	/// <summary>
	/// Rebuilds EquipList from item indices. Unknown indices are skipped, and each known row is
	/// passed through GameUtil.DeepCopy into a new MasterItemsProperty before being added.
	/// ResetEquipAttributeItem runs even when the list is empty.
	/// </summary>
	public void ApplyEquipAttribute( Character owner, List<int> itemlist )
	{
		owner.EquipList.Clear();

		foreach( int equipindex in itemlist )
		{
			MasterItemsProperty itemproperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(equipindex);
			if (itemproperty == null)
				continue;

			MasterItemsProperty temp = new MasterItemsProperty();
			GameUtil.DeepCopy(itemproperty, temp);
			owner.EquipList.Add(temp);
		}
		
		owner.ResetEquipAttributeItem();


	}



	/// <summary>
	/// Same as the list overload, but each new entry also takes the item's Enchant value as
	/// EnchantN.
	/// </summary>
	public void ApplyEquipAttribute( Character owner, ItemInfo [] iteminfos )
	{
		owner.EquipList.Clear();
		
		foreach( ItemInfo ii in iteminfos )
		{
			MasterItemsProperty itemproperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(ii.Index);
			if (itemproperty == null)
				continue;
			
			MasterItemsProperty temp = new MasterItemsProperty();
            GameUtil.DeepCopy(itemproperty, temp);
            temp.EnchantN = ii.Enchant;
            owner.EquipList.Add(temp);
        }
		
		owner.ResetEquipAttributeItem();

	}

	/// <summary>
	/// Falls back by integer division: index 1234 with no set of its own tries 1200, and index 1200
	/// simply tries itself again. With no set at either index, owner is left untouched.
	/// </summary>
	public void ApplyEquipment(Character owner,uint equipindex)
	{
		EquipSet equipSet = Table<EquipSetTable, EquipSet>.GetProperty(equipindex);

        if (equipSet == null)
        {
            equipSet = Table<EquipSetTable, EquipSet>.GetProperty((equipindex / 100) * 100);
        }

		if (equipSet == null)
			return ;

		ApplyEquipment(owner,equipSet);
	}

	/// <summary>
	/// Records the set on owner, then for each member adds the MasterItems row as GetProperty
	/// returns it, with no DeepCopy here, and attaches the ItemTable model when one exists.
	/// </summary>
	void ApplyEquipment(Character owner, EquipSet equipset)
	{
		owner.EquipSetList = equipset;
		foreach( uint index in equipset.Itemindexlist )
		{
			MasterItemsProperty itemproperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(index);
			if (itemproperty != null)
            {
                owner.EquipList.Add(itemproperty);
            }

			ItemProperty property = Table<ItemTable, ItemProperty>.GetProperty(index);
			
			if (property == null)
				continue;
			
			if (! ApplyEquipment(owner, property))
				continue;
		}
	}
	/// <summary>
	/// Attaches each member of a composite item through the ItemProperty overload; unknown indices
	/// are skipped.
	/// </summary>
	void ApplyEquipment(Character owner, EquipSetItemProperty property)
	{
		foreach( uint index in property.Itemindexlist )
		{
			
			ItemProperty itemproperty = Table<ItemTable, ItemProperty>.GetProperty(index);
			
			if (itemproperty == null)
				continue;
			
			ApplyEquipment(owner, itemproperty);
		}
	}

	/// <summary>
	/// Returns false when property.slot is not an EquipSlotType value or the model asset is
	/// missing. An item listed in EquipSetItemTable has its members attached first, so they stay
	/// attached even when the item's own asset is missing.
	/// </summary>
	public bool ApplyEquipment(Character owner, ItemProperty property)
	{
		if (! Enum.IsDefined(typeof(EquipSlotType), property.slot))
			return false;


		EquipSetItemProperty temp2 = Table<EquipSetItemTable, EquipSetItemProperty>.GetProperty(property.ID);
		if( temp2 != null )
		{
			ApplyEquipment(owner, temp2);
		}
	
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Equipments/" + property.assetname);
		if (target == null)
			return false;
		
		GameObject instance = GameObject.Instantiate(target) as GameObject;
		
		owner.AttachItem(instance, property.slot);
		return true;
	}

	/// <summary>
	/// Turns a full character into a display model: agent off, AIControlState destroyed, capsule
	/// radius 1.5, position frozen while rotation stays free, black outline and no light probes.
	/// </summary>
	public Character generateCharacterForUI( Monster posinfo, CharacterDataInfo chrinfo )
	{
		Character chr = generateCharacter( posinfo, chrinfo );

		if (! chr )
		{
			return null;
		}

		chr.NavAgent.enabled = false;
		UnityEngine.Object.Destroy(chr.GetComponent<AIControlState>());

		CapsuleCollider coll = chr.GetComponent<CapsuleCollider>();
		coll.radius = 1.5f;

		Rigidbody rigid = chr.GetComponent<Rigidbody>();
		rigid.constraints = RigidbodyConstraints.FreezePosition;

		chr.SetOutLineShader(Color.black, m_outlineDepth);
		
		foreach( Renderer rnd in chr.GetComponentsInChildren<Renderer>() )
		{
			rnd.useLightProbes = false;
		}

        return chr;
    }

    /// <summary>
    /// Builds the icon with new rather than from a prefab; the consume icon starts with a count of
    /// 10.
    /// </summary>
    public UIGameIcon generateComsumeItemIcon(DCEventType eventtype, string iconname)
    {
        UIGameIconComsume icon = new UIGameIconComsume();

        icon.m_event = DCEvent.CreateEvent(eventtype);
        icon.iconName = iconname;
        icon.count = 10;


        return icon;
    }

    public UIGameIcon generateSkillIcon(DCEventType eventtype, string iconname)
    {
        UIGameIcon icon = new UIGameIconSkill();

        icon.m_event = DCEvent.CreateEvent(eventtype);
        icon.iconName = iconname;


        return icon;
    }

	/// <summary>
	/// World placement is position plus (0, offset.y, -offset.z) plus the prefab's localPosition;
	/// offset.x is ignored. Position (1, 0, 5), offset (9, 2, 3) and prefab local (0, 1, 0) give
	/// (1, 3, 2). Returns null when the effect prefab is missing.
	/// </summary>
	public GameObject GenerateEffect(string effectName, Vector3 position, Vector3 offset)
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/" + effectName);
		if(target == null) return null;
		GameObject effect = GameObject.Instantiate(target) as GameObject;
		effect.name = target.name;
		position.y += offset.y;
		position.z -= offset.z;
		position += effect.transform.localPosition;
		effect.transform.position = position;

		return effect;
	}

	/// <summary>
	/// Same placement as the three-argument overload, then the whole clone goes onto Layer.
	/// </summary>
	public GameObject GenerateEffect(string effectName, Vector3 position, Vector3 offset, int Layer)
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/" + effectName);
		if(target == null) return null;
		GameObject effect = GameObject.Instantiate(target) as GameObject;
		effect.name = target.name;
		position.y += offset.y;
		position.z -= offset.z;
		position += effect.transform.localPosition;
		effect.transform.position = position;

		GameUtil.SetGameObjectLayer(effect, Layer);

		return effect;
	}

	/// <summary>
	/// Parented variant: the clone is reset to the parent's origin at unit scale, moved by offset
	/// in the parent's space, put on the parent's layer, and has its particles scaled by
	/// effectscale.
	/// </summary>
	public GameObject GenerateEffect(GameObject parent, string effectName, Vector3 offset, float effectscale)
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/" + effectName);
		if(target == null) return null;
		GameObject effect = GameObject.Instantiate(target) as GameObject;
		effect.transform.parent = parent.transform;
		effect.name = target.name;
		
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
		
		effect.transform.localPosition += offset;

		GameUtil.SetGameObjectLayer(effect, parent.layer);	
		GameUtil.SetParticleScale(effect, effectscale);
		return effect;
	}


	/// <summary>
	/// Same placement rule as GenerateEffect, but the prefab comes from Resources/UI/Effects/.
	/// </summary>
	public GameObject GenerateUIEffect(string effectName, Vector3 position, Vector3 offset)
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/Effects/" + effectName);
		if(target == null) return null;
		GameObject effect = GameObject.Instantiate(target) as GameObject;
		effect.name = target.name;
		position.y += offset.y;
		position.z -= offset.z;
		position += effect.transform.localPosition;
		effect.transform.position = position;
		
		return effect;
	}



	/// <summary>
	/// Parented UI effect with the same reset-then-offset placement, on a layer chosen by the
	/// caller.
	/// </summary>
	public GameObject GenerateUIEffect(GameObject parent, string effectName, Vector3 offset, int Layer)
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/Effects/" + effectName);
		if(target == null) return null;
		GameObject effect = GameObject.Instantiate(target) as GameObject;

		effect.transform.parent = parent.transform;
		effect.name = target.name;
		
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
		
		effect.transform.localPosition += offset;
		
		GameUtil.SetGameObjectLayer(effect, Layer);
		
		return effect;
	}


	/// <summary>
	/// Like the overload that uses the parent's layer, but the caller picks the layer and no
	/// particle scaling is done.
	/// </summary>
	public GameObject GenerateEffect(GameObject parent, string effectName, Vector3 offset, int Layer)
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/" + effectName);
		if(target == null) return null;
		GameObject effect = GameObject.Instantiate(target) as GameObject;
		
		effect.transform.parent = parent.transform;
		effect.name = target.name;
		
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
		
		effect.transform.localPosition += offset;
		
		GameUtil.SetGameObjectLayer(effect, Layer);
		
		return effect;
	}




	/// <summary>
	/// Returns null for a TargetOwned shape whose owner has no TriggerTarget, though triggerbase is
	/// created first either way. Otherwise it builds a TriggerShape whose class name is Trigger
	/// plus the property's Type, places it at the owner, and adds a gravity-free Rigidbody, a
	/// damage layer and an optional effect.
	/// </summary>
	public TriggerShape GenerateTriggerShape(Character Owner, TriggerShapeProperty triggerShapeProperty, Vector3 bounds, object parameter)
	{
		if (triggerbase == null)
		{
			triggerbase = new GameObject("TriggerBase");
			triggerbase.layer = Owner.gameObject.layer;
		}

		if (triggerShapeProperty.MotionType == MotionType.TargetOwned && Owner.TriggerTarget == null)
		{
			return null;
		}

		string script = "Trigger" + triggerShapeProperty.Type;
		GameObject triggerObj = new GameObject("TriggerShape");
		triggerObj.transform.parent = triggerbase.transform;
		TriggerShape obj = triggerObj.AddComponent(script) as TriggerShape;
		obj.Property = triggerShapeProperty;
		obj.transform.position = Owner.MyTransform.position;
		obj.Owner = Owner;
		obj.Parameter = parameter;
		Rigidbody rb = obj.gameObject.AddComponent<Rigidbody>();
		rb.useGravity = false;

		// For an owner on a layer named X this looks up a layer named Xdamage; -1 means no such
		// layer exists, and the shape keeps the default layer.
		int damageLayer = LayerMask.NameToLayer(LayerMask.LayerToName(obj.Owner.gameObject.layer)+"damage");
				
		if(damageLayer != -1)
		{
			triggerObj.layer = damageLayer;
		}
		
		// The string None marks a shape without an effect. The effect sits half of bounds.z ahead
		// of the shape in local z, so bounds.z 4 gives local (0, 0, 2). Only a hero owner moves
		// the effect onto its own layer.
		if("None" != triggerShapeProperty.Effect)
		{
			Vector3 offset = new Vector3(0, 0, bounds.z/2.0f);
			GameObject temp = GenerateEffect(triggerShapeProperty.Effect, Owner.MyTransform.position, offset);
			temp.transform.parent = obj.transform;
			temp.transform.localPosition = offset;
			if(Owner.Hero)
				GameUtil.SetGameObjectLayer(temp, Owner.gameObject.layer);
		}
		
		return obj;
	}

	/// <summary>
	/// Keeps the compass prefab's local offset under chr and stores its QuestNavigation on chr.
	/// </summary>
	public void CreateQuestNavigationObject(Character chr)
	{
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/compass_01");

		GameObject go = GameObject.Instantiate( target ) as GameObject;

		Vector3 tempVec = go.transform.localPosition;
		go.transform.parent = chr.transform;
		go.transform.localPosition = tempVec;
		chr.QuestNavComponent = go.GetComponent<QuestNavigation>();
	}

	public GameObject CreateCoinObject(Character chr)
	{
		GameObject genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/Coin_01");
		
		return GameObject.Instantiate(genprefab, chr.transform.position, Quaternion.identity) as GameObject;
	}

    /// <summary>
    /// Forwards straight to DropItemManager; nothing here keeps track of the drop.
    /// </summary>
    public T CreateDropItem<T>(Character chr, string ItemName, float DestroyWaitTime, Callback call) where T : DropItem
    {
       return DropItemManager.Instance.CreateDropItem<T>(chr, ItemName, DestroyWaitTime, call);
       
    }

    /// <summary>
    /// Returns null instead of instantiating when the named effect prefab is missing.
    /// </summary>
    public GameObject GenerateDamageConditionObject(string prefabname)
    {
        string path = string.Format("Resources/Effects/{0}", prefabname);
        GameObject baseprefab = ResourceManager.Instance.RetrieveObject<GameObject>(path);
        if (baseprefab == null)
            return null;

        return GameObject.Instantiate(baseprefab) as GameObject;

    }

	/// <summary>
	/// pos is replaced by what PickTerrain writes for a downward ray cast from 100 units above it,
	/// placing the marker on the terrain below the requested point.
	/// </summary>
	public GameObject GenerateQuestPlace(Vector3 pos)
	{
		WorldManager.Instance.PickTerrain(new Ray(pos + Vector3.up * 100, -Vector3.up), out pos);

		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/warpzonemark");
		
		GameObject go = GameObject.Instantiate(target, pos, Quaternion.identity) as GameObject;
		return go;
	}

	/// <summary>
	/// name is a full resource path, as in the effect constants. The clone is parented to
	/// MyBaseTrans, and the prefab's local position and scale are restored after parenting.
	/// </summary>
	public GameObject CreateCharacterEffect(Character chr, string name)
	{	
		GameObject target = ResourceManager.Instance.RetrieveObject<GameObject>(name);
		
		GameObject go = GameObject.Instantiate(target) as GameObject;
		
		Vector3 tempVec = go.transform.localPosition;
		Vector3 tempscale = go.transform.localScale;
		go.transform.parent = chr.MyBaseTrans;
		go.transform.localPosition = tempVec;
		go.transform.localScale = tempscale;
        
		return go;
	}

    /// <summary>
    /// Each marker creator also records the effect in chr.TargetObjList.
    /// </summary>
    public GameObject CreateHeroEffect(Character chr)
    {
        GameObject effect = CreateCharacterEffect(chr, GameObjGenerator.HERO_EFFECT);
        chr.TargetObjList.Add(effect);

        return effect;
    }

    public GameObject CreatePetEffect(Character chr)
    {
        GameObject effect = CreateCharacterEffect(chr, GameObjGenerator.PET_EFFECT);
        chr.TargetObjList.Add(effect);

        return effect;
    }

    public GameObject CreateEnemyEffect(Character chr)
    {
        GameObject effect = CreateCharacterEffect(chr, GameObjGenerator.ENEMY_EFFECT);
        chr.TargetObjList.Add(effect);

        return effect;
    }

    public GameObject CreateBossEffect(Character chr)
    {
        GameObject effect = CreateCharacterEffect(chr, GameObjGenerator.BOSS_EFFECT);
        chr.TargetObjList.Add(effect);

        return effect;
    }

    /// <summary>
    /// Makes a display character at pos on layer, turned to face camearposition on the horizontal
    /// plane, with every collider off and particle materials at render queue 30000. property is
    /// copied into a fresh Monster, which supplies the prefab name and spawn data.
    /// </summary>
    public Character generateCharacterForUICamera(CharacterDataInfo datainfo, CharacterProperty property, 
        Vector3 pos, Vector3 camearposition, int layer)
    {
        Monster posInfo = new Monster();

        GameUtil.DeepCopy(property, posInfo);
        Character chr = GameObjGenerator.Instance.generateCharacterForUI( posInfo, datainfo );
		
        if ( chr == null )
        {
            return null;
        }

        GameUtil.SetGameObjectLayer(chr.gameObject, layer);
        chr.transform.position = pos;
        
		chr.SetOutLineShader(Color.black, m_outlineDepth);
        
        Vector3 targetpos = chr.transform.position;
        Vector3 dir = (camearposition - targetpos).normalized;
        // Zeroing y after normalising keeps the character upright; with the camera straight above,
        // dir becomes zero and LookRotation falls back to the identity rotation.
        dir.y = 0;
        Quaternion quad = Quaternion.LookRotation(dir);
        chr.gameObject.transform.rotation = quad;
		
		Collider[] coldrs = chr.gameObject.GetComponentsInChildren<Collider>();
        foreach(Collider coer in coldrs)
		    coer.enabled = false;

        SetParticleRender(chr.gameObject);
        
        return chr;
    }

    /// <summary>
    /// Unlike generateCharacterForUICamera, this starts from generateCharacter, so AIControlState
    /// is not destroyed and the capsule radius is not changed. Equipment comes from pet when IsPet
    /// is set and pet is given, else from chrDatainfo's CharacterUID; with neither, equipment is
    /// not reset.
    /// </summary>
    public Character generateCharacterUICamera(PetInfo pet, CharacterDataInfo chrDatainfo, CharacterProperty property,
        bool IsPet, Camera cam, Transform Parent, int layer)
    {
        Monster posInfo = new Monster();

        GameUtil.DeepCopy(property, posInfo);
        Character chr = generateCharacter(posInfo, chrDatainfo);

        if (chr == null)
        {
            return null;
        }
		
		chr.NavAgent.enabled = false;
        
        chr.IsPet = IsPet;

        if (chr.IsPet && pet != null)
        {
            chr.ResetEquipAttributeItem(pet);
        }
        else if (!chr.IsPet && chrDatainfo != null)
        {
            chr.ResetEquipAttributeItem(chrDatainfo.CharacterUID);
        }

        chr.SetOutLineShader(Color.black, m_outlineDepth);

        chr.transform.localPosition = Vector3.zero;
        chr.transform.localScale = Vector3.one;
        chr.transform.parent = Parent.transform;

        Vector3 dir = (cam.transform.position - chr.transform.position).normalized;
        dir.y = 0;
        Quaternion quad = Quaternion.LookRotation(dir);
        chr.gameObject.transform.rotation = quad;

        Collider[] coldrs = chr.gameObject.GetComponentsInChildren<Collider>();
        foreach (Collider coer in coldrs)
            coer.enabled = false;

		foreach( Renderer rnd in chr.gameObject.GetComponentsInChildren<Renderer>() )
		{
			rnd.useLightProbes = true;
		}
		
		// The complement of FreezeRotationY sets every other constraint flag, so position and X/Z
		// rotation are frozen and the model can only turn about Y.
		chr.rigidbody.constraints = ~RigidbodyConstraints.FreezeRotationY;
		
		GameUtil.SetParticleScale(chr.gameObject);
		SetParticleRender(chr.gameObject);
        GameUtil.SetGameObjectLayer(chr.gameObject, layer);
        GameUtil.CreateBoxCollider(chr);



        return chr;

    }

    /// <summary>
    /// Returns null when the pet has no back-effect name or no skinned mesh. The effect is first
    /// placed under target at half the skin's world-bounds height, then moved under parent keeping
    /// that world height. It is then snapped to target's x and z, turned horizontally toward
    /// CharacterView and pushed offset units against its facing.
    /// </summary>
    public GameObject CreatePetBackEffect(Transform parent, Character target,Camera UICam, Camera CharacterView, float offset)
    {
        string name = PetTable.GetPetBackEffectName(target.Property.ID);
        if (string.IsNullOrEmpty(name))
            return null;

		SkinnedMeshRenderer skin = target.SkinMeshRenderer;
        if (skin == null)
            return null;


        GameObject effect = Instance.GenerateEffect(name, Vector3.zero, Vector3.zero);
        effect.transform.localScale = Vector3.one;
		effect.transform.parent = target.transform;
		effect.transform.localPosition = new Vector3(0.0f, skin.bounds.extents.y, 0.0f);

		GameUtil.SetParticleScale(target.gameObject, 1.5f);
		
		effect.transform.parent = parent;
        effect.transform.position = new Vector3(target.transform.position.x, effect.transform.position.y, target.transform.position.z);

        Vector3 dir = (CharacterView.transform.position - effect.transform.position).normalized;
        dir.y = 0;
        Quaternion quad = Quaternion.LookRotation(dir);
        effect.gameObject.transform.rotation = quad;

        effect.transform.localPosition += -effect.transform.forward * offset;

        GameUtil.SetGameObjectLayer(effect,LayerMask.NameToLayer("Default"));

        return effect;

    }

    public void SetParticleRender(GameObject obj)
    {
        SetParticleRender(obj, 30000);
    }

    /// <summary>
    /// ParticleSystem components take priority: if any exist, only they are changed, and the legacy
    /// ParticleRenderer pass is skipped. Each renderer gets a new Material built from its shared
    /// one, so the queue change does not reach other objects that use that material.
    /// </summary>
    public void SetParticleRender(GameObject obj, int RenderQ)
    {

        ParticleSystem[] ptclrnds = obj.GetComponentsInChildren<ParticleSystem>();

        if (ptclrnds != null && ptclrnds.Length > 0)
        {
            foreach (ParticleSystem ptcle in ptclrnds)
            {
                Material mat = new Material(ptcle.renderer.sharedMaterial);
                mat.renderQueue = RenderQ;
                ptcle.renderer.material = mat;
            }
            return;
        }


        ParticleRenderer[] ptclrnd = obj.GetComponentsInChildren<ParticleRenderer>();

        if (ptclrnd == null)
            return;

        foreach (ParticleRenderer ptcle in ptclrnd)
        {
            Material mat = new Material(ptcle.sharedMaterial);
            mat.renderQueue = RenderQ;
            ptcle.material = mat;
        }
    }

    /// <summary>
    /// Reading Renderer.materials gives this renderer its own material instances, so the queue is
    /// set only on obj's copies.
    /// </summary>
    public void SetRenderQueue(GameObject obj, int RenderQ)
    {
        Renderer[] ptclrnd = obj.GetComponentsInChildren<Renderer>();

        foreach (Renderer ptcle in ptclrnd)
        {
            foreach (Material mat in ptcle.materials)
            {
                mat.renderQueue = RenderQ;
            }
        }
    }

    /// <summary>
    /// Starts at 3000, so the result never exceeds 3000: queues 3100 and 3200 give 3000, queues
    /// 2000 and 3100 give 2000, and an object with no renderers gives 3000.
    /// </summary>
    public int GetRenderQueueMin(GameObject obj)
    {
        int RenderQMin = 3000;
        Renderer[] ptclrnd = obj.GetComponentsInChildren<Renderer>();

        foreach (Renderer ptcle in ptclrnd)
        {
            foreach (Material mat in ptcle.materials)
            {
                if (RenderQMin > mat.renderQueue)
                {
                    RenderQMin = mat.renderQueue;
                }
            }
        }
        return RenderQMin;
    }

    /// <summary>
    /// Mirror of GetRenderQueueMin: the result is never below 3000, so queues 2000 and 2500 give
    /// 3000.
    /// </summary>
    public int GetRenderQueueMax(GameObject obj)
    {
        int RenderQMax = 3000;
        Renderer[] ptclrnd = obj.GetComponentsInChildren<Renderer>();

        foreach (Renderer ptcle in ptclrnd)
        {
            foreach (Material mat in ptcle.materials)
            {
                if (RenderQMax < mat.renderQueue)
                {
                    RenderQMax = mat.renderQueue;
                }
            }
        }
        return RenderQMax;
    }


    public Character CreateHeroObject()
    {
        return CreateHeroObject(-1);
    }

    /// <summary>
    /// A number of -1 takes the leader's property and data; any other value takes that character's
    /// data and the table row for its Index. The result becomes the only friendly character and the
    /// main character, gets avoidance priority 0, and Main Camera becomes the mouse input's base
    /// camera.
    /// </summary>
    public Character CreateHeroObject(int number)
    {
        CharacterProperty property;
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        CharacterDataInfo datainfo;

        if (number == -1)
        {
            property = userinfo.GetLeaderCharacterProperty();
            datainfo = cPacketManager.Instance.LeaderCharacterDataInfo();
        }
        else
        {
            datainfo = cPacketManager.Instance.GetCharacterDataInfo(number);
            property = Table<CharacterTable, CharacterProperty>.GetProperty((int)datainfo.Index);
        }

		Monster posinfo = new Monster();
		GameUtil.DeepCopy(property, posinfo);		
		Character player = GameObjGenerator.Instance.generateCharacter(posinfo, datainfo);

        player.SecureCharacter = true;

        player.ResetEquipAttributeItem(datainfo.CharacterUID);

        player.RanDomSkill = false;

        // Initilize runs again here, after generateCharacter's own call, once SecureCharacter,
        // equipment and RanDomSkill are set.
        player.Initilize();

        // Friendly is cleared before the add, so any earlier friendly characters are dropped from
        // it.
        WorldManager.Instance.Friendly.Clear();
        WorldManager.Instance.AddFriendlyCharacter(player);
        WorldManager.Instance.MainCharacter = player;
        player.NavAgent.avoidancePriority = 0;

        MouseInput mouse = MouseInput.Instance;
        mouse.BaseCameara = GameObject.Find("Main Camera").camera;

        return player;
    }

    /// <summary>
    /// Like CreateHeroObject(number), but reads data from the user-info packet, records the
    /// property in Main.Instance.ModeSelectChrInfo, and re-runs AdjustAllStateDelegate once the
    /// hero is the main character.
    /// </summary>
    public Character CreateUnlimitedHeroObject(int number)
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        CharacterDataInfo datainfo = userinfo.GetCharacterDataInfo(number);
        var property = Table<CharacterTable, CharacterProperty>.GetProperty((int)datainfo.Index);
        Main.Instance.ModeSelectChrInfo = property;
        
        
        Monster posinfo = new Monster();
        GameUtil.DeepCopy(property, posinfo);
        Character player = GameObjGenerator.Instance.generateCharacter(posinfo, datainfo);

        player.SecureCharacter = true;

        player.ResetEquipAttributeItem(datainfo.CharacterUID);

        player.RanDomSkill = false;

        player.Initilize();

        WorldManager.Instance.Friendly.Clear();
        WorldManager.Instance.AddFriendlyCharacter(player);
        WorldManager.Instance.MainCharacter = player;
        player.NavAgent.avoidancePriority = 0;

        MouseInput mouse = MouseInput.Instance;
        mouse.BaseCameara = GameObject.Find("Main Camera").camera;
        WorldManager.Instance.MainCharacter.AdjustAllStateDelegate();

        return player;
    }

    /// <summary>
    /// Builds the tutorial hero from the leader's character Index, with level, skill levels and
    /// unique-equipment step taken from tutorial and global settings rather than the user's own
    /// data. It then registers the hero like CreateHeroObject, marks it Hero and NotDeadCharacter,
    /// and shows its HP bar.
    /// </summary>
    public Character CreateTutorialHero()
    {
        CharacterDataInfo _characterData;
        s_SkillEnchant _skillEnchant;
        _skillEnchant = new s_SkillEnchant();
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        _characterData = new CharacterDataInfo();
        
        _characterData.Index = userinfo.GetLeaderCharacterDataInfo().Index;
        _characterData.CharLevel = NonePropertyTable<TutorialSettingTable>.Instacne.Character_Level;

        // Skill levels are narrowed to byte with an unchecked cast, so a setting of 256 would
        // become 0.
        _skillEnchant.Skill_0 = (byte)NonePropertyTable<TutorialSettingTable>.Instacne.SKILL_LEVEL_1;
        _skillEnchant.Skill_1 = (byte)NonePropertyTable<TutorialSettingTable>.Instacne.SKILL_LEVEL_2;
        _skillEnchant.Skill_2 = (byte)NonePropertyTable<TutorialSettingTable>.Instacne.SKILL_LEVEL_3;
        _skillEnchant.Skill_3 = (byte)NonePropertyTable<TutorialSettingTable>.Instacne.SKILL_LEVEL_4;

        _characterData.Skill = _skillEnchant;

        _characterData.SetUniqueEquipData((int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_STEP_MAX));

        var property = Table<CharacterTable, CharacterProperty>.GetProperty((int)_characterData.Index);
        

        Monster posinfo = new Monster();
        GameUtil.DeepCopy(property, posinfo);
        Character player = GameObjGenerator.Instance.generateCharacter(posinfo, _characterData);

        player.SecureCharacter = true;

        player.ResetEquipAttributeItem(_characterData.CharacterUID);

        player.RanDomSkill = false;

        player.Initilize();

        WorldManager.Instance.Friendly.Clear();
        WorldManager.Instance.AddFriendlyCharacter(player);
		WorldManager.Instance.MainCharacter = player;

		player.NavAgent.avoidancePriority = 0;

        player.Hero = true;
		player.NotDeadCharacter = true;

        MouseInput mouse = MouseInput.Instance;
        mouse.BaseCameara = GameObject.Find("Main Camera").camera;
        WorldManager.Instance.MainCharacter.AdjustAllStateDelegate();

        player.SetHPInfoBar(true);

        return player;
    }


    /// <summary>
    /// Instantiates the tower icon prefab unparented at the scene root; the two methods after it do
    /// the same for their prefabs.
    /// </summary>
    public GameObject CreatTowerIcon()
    {
        GameObject genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/TowerObject");

        return GameObject.Instantiate(genprefab) as GameObject;
    }

	public GameObject CreatArrowIcon()
	{
		GameObject genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/SeizerArrow");
		
		return GameObject.Instantiate(genprefab) as GameObject;
	}

	public GameObject GetChangeMapEffect()
	{
		GameObject genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/SEIGER_ChangeMap");
		
		return GameObject.Instantiate(genprefab) as GameObject;
	}


    /// <summary>
    /// These popup factories go through GenerateComponentNotClone, so they return null whenever
    /// IngamePlay.Instance is null, even though the parent is supplied.
    /// </summary>
    public UniqueItemPopup CreateUniqueItemPopup(GameObject parent)
    {
        return GenerateComponentNotClone<UniqueItemPopup>(parent, "Popup_UniqueItem");
    }

    public UniqueUpgradePopup CreateUniqueUpgradePopup(GameObject parent)
    {
        return GenerateComponentNotClone<UniqueUpgradePopup>(parent, "Popup_Upgrade");
    }

    public UniqueCombinePopup CreateUniqueCombinePopup(GameObject parent)
    {
        return GenerateComponentNotClone<UniqueCombinePopup>(parent, "Popup_Combine");
    }

    public UniqueMaterialSellPopup CreateUniqueMaterialSellPopup(GameObject parent)
    {
        return GenerateComponentNotClone<UniqueMaterialSellPopup>(parent, "Popup_UniqueMaterialSell");
    }

    public UniqueSlotTootipPopup CreateUniqueTooltipPopup(GameObject parent)
    {
        return GenerateComponentNotClone<UniqueSlotTootipPopup>(parent, "Popup_UniqueTooltip");
    }

    public UniqueMaterialLeanPopup CreateMaterialLeanPopup(GameObject parent)
    {
        return GenerateComponentNotClone<UniqueMaterialLeanPopup>(parent, "Popup_UniqueMaterialLean");
    }

    public GameObject CreateStageItem()
    {
        GameObject genprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/StageItem");

        return GameObject.Instantiate(genprefab) as GameObject;
    }


    public ItemEquipInventory CreateItemInventory(GameObject parent)
    {
        return GenerateComponentNotClone<ItemEquipInventory>(parent, "ItemEquipInventory");
    }

    public ItemInfoPopup CreateItemInfoPopup(GameObject parent)
    {
        return GenerateComponentNotClone<ItemInfoPopup>(parent, "EquipItem_popup");
    }

    public UniqueAutoUpgradePopup CreateUniqueAutoUpgradePopup(GameObject parent)
    {
        return GenerateComponentNotClone<UniqueAutoUpgradePopup>(parent, "Popup_UniqueAutoUpgrade");
    }

    public TutoExplainInfo CreateTutoExplainInfo(GameObject parent)
    {
        return GenerateComponentNotClone<TutoExplainInfo>(parent, "ExplainTutoPrefab");
    }

    public TutoTargetInfo CreateTutoTargetInfo(GameObject parent)
    {
        return GenerateComponentNotClone<TutoTargetInfo>(parent, "TargetTutoPrefab");
    }

    public TutoButtonInfo CreateTutoButtonInfo(GameObject parent)
    {
        return GenerateComponentNotClone<TutoButtonInfo>(parent, "ButtonTutoPrefab");
    }

    

    /// <summary>
    /// Level defaults to 1 here, and the next overload defaults the unique-equipment step to -1.
    /// </summary>
    public GameObject CreateTargetScaleCharacter(int index, Transform parent, Transform targettrans, Vector3 posoffset, float scaleoffset)
    {
        return CreateTargetScaleCharacter(index, 1, parent,targettrans, posoffset, scaleoffset);
    }

    public GameObject CreateTargetScaleCharacter(int index,int level, Transform parent, Transform targettrans, Vector3 posoffset, float scaleoffset)
    {
		return CreateTargetScaleCharacter(index, level, parent, targettrans, posoffset, scaleoffset, -1);
	}

    public GameObject CreateTargetScaleCharacter(int index, int level, Transform parent, Transform targettrans, Vector3 posoffset, float scaleoffset, int Step)
    {
        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(index);

        if (property == null)
            return null;

        CharacterDataInfo cdi = new CharacterDataInfo();

        cdi.Index = (ushort)property.ID;
        cdi.CharLevel = level;

		// -1 calls the parameterless SetUniqueEquipData; any other step is passed through.
		if( Step == -1 ){
			cdi.SetUniqueEquipData();
		}else{
			cdi.SetUniqueEquipData(Step);
		}
        Monster chrprob = new Monster();
        GameUtil.DeepCopy(property, chrprob);
        chrprob.Prefab = property.Prefab;

        // The camera point one unit toward -z from targettrans makes the model face -z.
        Character chr = GameObjGenerator.Instance.generateCharacterForUICamera(cdi, property, targettrans.position,
            targettrans.position + new Vector3(0, 0, -1), LayerMask.NameToLayer(UI_CHARACTER_LAYER));

        // Turns light probes back on after generateCharacterForUI switched them off.
        foreach (Renderer rnd in chr.GetComponentsInChildren<Renderer>())
        {
            rnd.useLightProbes = true;
        }
        Bounds temp;

        temp = NGUIMath.CalculateRelativeWidgetBounds(targettrans);
        Vector3 maxvec = temp.max;
        maxvec.z = 0.0f;

        temp = chr.SkinMeshRenderer.bounds;
        Vector3 bpoint = temp.max;
        bpoint.z = 0.0f;

        // Compares the x/y length of each bound's max corner: widget max (3, 4) has length 5, skin
        // max (6, 8) has length 10, and a scaleoffset of 0.5 gives 10 / 5 * 0.5 = 1.
        float realScale = (bpoint.magnitude / maxvec.magnitude) * scaleoffset;
        chr.transform.localScale = Vector3.one * realScale;
        // Scale is set before parenting, and Transform.parent keeps world scale, so the local
        // scale under targettrans ends up as realScale divided by targettrans's world scale.
        chr.transform.parent = targettrans;
        chr.transform.localPosition = posoffset;


        return chr.gameObject;
    }
}
