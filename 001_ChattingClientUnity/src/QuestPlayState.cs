/*
 * Game state that runs a quest. Enter stops combat, requests the quest map, and sets the battle
 * mode, quest, party and world. LoadDone runs once the map is loaded, or one frame later if the
 * map is already present. It places the party at the start point, builds a hive for defence
 * quests, and starts play either directly or after a spawn sequence. Exit destroys monsters, the
 * party and the hive and resets the managers. ReloadState keeps living members and loads the
 * quest's next map.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;


public class QuestPlayState : GameState
{
    /// <summary>
    /// Created in LoadDone only for defence quests and destroyed in DestroyMob.
    /// </summary>
    private Hive hive;

    /// <summary>
    /// Set after the first LoadDone so that later loads skip hiding the party and the spawn
    /// sequence. Exit clears it.
    /// </summary>
    private bool m_IsSpawn = false;

    private void Awake()
    {
        this.Statetype = StateType.Game_questplaystate;
        UIIndex = 0;
        TransParentBack = false;
    }

    /// <summary>
    /// CheckQuestFail returns true in this class, so QuestFail is sent here and
    /// DirectQuestWinAction is reached only through overrides.
    /// </summary>
    public override void MsgProc(int msg, object param)
    {
        if (msg == (int)EventID.EM_HERODEAD)
        {
            // 실패의 경우 WorldManager에서 날라온다
            if (CheckQuestFail())
            {
                QuestManager.Instance.SendMessage("QuestFail");
                return;
            }

            QuestManager.Instance.SendMessage("DirectQuestWinAction");
        }
    }

    /// <summary>
    /// Reports failure by mode. Quest events report nothing, unlimited mode finishes with its
    /// accumulated points and gold, seizer mode ends the seizer battle, and any other mode sends a
    /// failed quest clear.
    /// </summary>
    private void QuestFaild()
    {
        if (PartyManager.Instance.ModState == PartyManager.SELECT_MODE_STATE.QUEST_EVENT) return;
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
        {            //던전 실패시 하드코딩
			cLinkManager.Instance.FinishUnlimited( UnlimitedManager.Instance.AccumPoint, UnlimitedManager.Instance.AccumGold );
            return;
        }
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer))
        {
            cLinkManager.Instance.FinishBattleSeizer(false, false);
        }
        else
        {
            cLinkManager.Instance.QuestClearReq(false);   //퀘스트 실패시 하드코딩
        }
    }

    /// <summary>
    /// Reports the same as QuestFaild, then turns the mouse input collider back on. The unlimited
    /// branch also reaches that last step.
    /// </summary>
    private void RespawnToBase()
    {
        if (PartyManager.Instance.ModState == PartyManager.SELECT_MODE_STATE.QUEST_EVENT) return;
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
        {
            cLinkManager.Instance.FinishUnlimited( UnlimitedManager.Instance.AccumPoint, UnlimitedManager.Instance.AccumGold );
        }
        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer))
        {
            cLinkManager.Instance.FinishBattleSeizer(false, false);
        }
        else
        {
            cLinkManager.Instance.QuestClearReq(false);   //퀘스트 실패시 하드코딩
        }

        MouseInput.Instance.collider.enabled = true;
    }

    protected virtual void LoadQuestMap(string mapname)
    {
        // A map that is already loaded, shown by an existing SpawnPlayer object, skips the scene
        // load; LoadDone still waits a frame, as after a scene load, so that it runs once the
        // caller has set the mode, the quest and the party.
        if (GameObject.Find("SpawnPlayer") == null)
        {
            // The chapter folder comes from the second digit of the quest ID. For ID 31205,
            // Substring gives "1", so the folder is "Ch01/".
            string strid = QuestManager.Instance.selectedquest.ID.ToString();
            string subid = strid.Substring(1, 1);
            string folder = string.Format("Ch{0:D02}/", int.Parse(subid));
            DCSceneLoader.Instance.LoadCharacterPosition(folder + mapname, LoadDone);
        }
        else StartCoroutine("WaitLoadDone");
    }

    /// <summary>
    /// Waits one frame, then calls LoadDone with no object, as the scene loader's callback would.
    /// </summary>
    IEnumerator WaitLoadDone()
    {
        yield return null;
        LoadDone(null);
    }

    /// <summary>
    /// Derived states override this to choose another battle mode.
    /// </summary>
    protected virtual void InitMod()
    {
        WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_Quest;
    }

	public override void Enter()
	{
		WorldManager.Instance.StopFight = true;
		SoundManager.Instance.StopMusic();
		UICamera.InitMouse();
        
        // The map is requested first, as the quest's conditions read its monster positions;
        // LoadDone runs in a later frame, once the mode, the quest and the party are set.
        LoadQuestMap(GetLoadMapName(true));
        
		InitMod();
		InitQuest();
		InitFriendly();
		InitWorld();
        InitEnviroment();

        ResetConditionUI();
        InitRepeatQuestMode();

        GuildManager.Instance.SetGuildBuff();    //길드전용, 버프적용.
	}

    void InitRepeatQuestMode()
    {
        RepeatQuestManager.Instance.InitQuest();
    }
    
    void ResetConditionUI()
    {
        foreach (ConditionUI condition in WindowManager.Instance.ConditionUIs)
        {
            condition.OldMod = WorldManager.BattleMod.BattleMod_None;           //퀘스트 시작시 강제 변경으로 조건 호출되게.
        }
    }

    /// <summary>
    /// Only QUEST_TYPE 0 quests are stored as LastQuest. The selected quest's conditions are handed
    /// to QuestManager before StartQuest.
    /// </summary>
    protected void InitQuest()
    {
        if (QuestManager.Instance.selectedquest.QUEST_TYPE == 0) QuestManager.Instance.LastQuest = QuestManager.Instance.selectedquest;
        QuestManager.Instance.ConditionList = QuestManager.Instance.selectedquest.ConditionList;
        QuestManager.Instance.StartQuest();
    }

    /// <summary>
    /// Resets kill counts, adds recovery to non-pets, gives non-hero members the keep-hero AI if it
    /// is missing, marks the hero as boss with a navigation object, adds a CharacterCollider where
    /// none exists in the hierarchy, and preloads animations. Pet buffs are then keyed to the main
    /// character's UID, or 0 when there is no main character.
    /// </summary>
    private void InitFriendly()
    {
        foreach( Character chr in WorldManager.Instance.Friendly )
        {
            chr.Killcount = 0;
            
            if (!chr.IsPet)
            {
                RecoveState recover = chr.gameObject.AddComponent<RecoveState>();
                recover.Owner = chr;
            }

            if (!chr.Hero)
            {
                chr.PartyMember = true;
                if (!chr.Machine.GetState(StateGroupType.AI, StateType.AI_KeepHero))
                {
                    AIKeepHeroState.AddAIBehavior(chr);
                }
            }
            else
            {
                chr.IsBoss = true;
                GameObjGenerator.Instance.CreateQuestNavigationObject(chr);   //히어로
            }

            CharacterCollider collider = chr.gameObject.GetComponentInChildren<CharacterCollider>();

            if (collider == null)
            {
                chr.gameObject.AddComponent<CharacterCollider>();
            }

            chr.AdjustAllStateDelegate();

            if( chr.Hero )
            {
                GameObjGenerator.Instance.CreateHeroEffect( chr ); 
            }
            else
            {
                GameObjGenerator.Instance.CreatePetEffect( chr );
            }

            chr.InitPassiveConditon();

            SeizerManager.PreLoadDefaultAnimation(chr.Property.SkillID, chr.Property.AnimationFolder);
            SeizerManager.PreLoadAnmationEffect(chr.Property.Prefab);
        }

		long selectUID = 0;
		if( WorldManager.Instance.MainCharacter != null )
		{
			selectUID = WorldManager.Instance.MainCharacter.Chrdatainfo.CharacterUID;
		}

		PetManager.HeaderPetSetBuff( WorldManager.Instance.Friendly, WorldManager.Instance.BattleField, selectUID);

        //로그 넣기 
        MarbleLogTable.Instacne.SendLogStartCharacterStat(WorldManager.Instance.Friendly);    

    }

    /// <summary>
    /// Needs a MainCharacter, whose pet list sets the party formation.
    /// </summary>
    protected virtual void InitWorld()
    {
        WorldManager.Instance.SetSummonCharacter();
        WorldManager.Instance.ResetDataInfo();
        PartyManager.Instance.PetPartyFomationList( WorldManager.Instance.MainCharacter.PartyPetList );

        PartyManager.Instance.AdjestOnceItemList();
        cLinkManager.Instance.SendClearPacket = false;
    }

    protected virtual string GetLoadMapName(bool init)
    {
        return QuestManager.Instance.GetLoadMapName(init);
    }

    protected virtual void LoadDone( GameObject obj )
    {
        WorldManager.Instance.StopFight = true;
        // On the first quest load the party is hidden so that SpawnEffect can reveal each member
        // in turn.
        if (WorldManager.Instance.BattleField == WorldManager.BattleMod.BattleMod_Quest)
        {
            if (!m_IsSpawn)
            {
                foreach (Character chr in WorldManager.Instance.Friendly)
                {
                    chr.HPGauge.gameObject.SetActive(false);    // 스폰때 숨긴다.
                    chr.gameObject.SetActive(false);
                }
            }
        }

        //퀴즈 방어전일 경우 히브 셋팅해야한다.
        if (QuestManager.Instance.selectedquest.IsQuestCondition(QuestDoneType.defence))
        {
            // localPosition is set while the object has no parent, so it acts as a world position,
            // and assigning the parent afterwards keeps that position.
            GameObject hiveobj = new GameObject(Hive.OBJECT_NAME);
            hive = hiveobj.AddComponent<Hive>();
            hive.transform.localPosition = new Vector3(30.086f, 3.548183f, 87.71252f);
            hive.transform.parent = this.transform;

            // hive
            List<Monster> hives = WorldManager.Instance.Mobpos.Monsters.FindAll((rhs) => { return rhs.ID == 65531; });
            foreach (Monster hivemob in hives)
            {
                Vector3 outvec;
                WorldManager.Instance.PickTerrain(new Ray(hivemob.position + Vector3.up * 100.0f, -Vector3.up), out outvec);
                hive.Spawns.Add(outvec);
            }

            // 데이터.
            List<int> preLoadID = new List<int>();
            WorldManager.Instance.Mobpos.Monsters.RemoveAll((rhs) => { return rhs.ID == 65531; });

            DefenceMobTable defenceMobTable = DefenceMobTable.Load(QuestManager.Instance.selectedquest.Mapname1);

            foreach (MobSpawn mobSpawn in defenceMobTable.m_stylesList)
            {
                if (!preLoadID.Contains(mobSpawn.MobID)) preLoadID.Add(mobSpawn.MobID);

                hive.Instancequeu.Enqueue(mobSpawn);
            }

            // 프리로드
            foreach (int id in preLoadID)
            {
                CharacterProperty prop = Table<CharacterTable, CharacterProperty>.GetProperty(id);

                if (prop == null) continue;
                GameObject asset = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + prop.Prefab);
                if (!asset) continue;

                bool isenable = false;
                NavMeshAgent agent = asset.GetComponent<NavMeshAgent>();
                if (agent != null)
                {
                    isenable = agent.enabled;
                    agent.enabled = false;
                }

                GameObject warm = Instantiate(asset) as GameObject;
                Destroy(warm);

                if (agent != null)
                {
                    agent.enabled = isenable;
                }
            }

            hive.Active();
        }

        // The entry with ID 65535 sets the party's position data and the world start pose, and is
        // then removed. Without it, the previous start values remain.
        Monster monster = WorldManager.Instance.Mobpos.Monsters.Find((rhs) => { return rhs.ID == 65535; });
        if (monster != null)
        {
            foreach (Character chr in WorldManager.Instance.Friendly)
            {
                chr.PositionData = monster;
            }

            WorldManager.Instance.StartPosition = monster.position;
            WorldManager.Instance.StartRotation = monster.rotation;
            WorldManager.Instance.Mobpos.Monsters.Remove(monster);
        }

        // Portals are rebuilt from the current map on every load, so a reload drops the earlier
        // map's portals.
        QuestManager.Instance.PortalTriggers.Clear();
        if (WorldManager.Instance.Mobpos.portals != null)
        {
            foreach (DataPortal portal in WorldManager.Instance.Mobpos.portals)
                QuestManager.Instance.PortalTriggers.Add(portal);
        }

        AddWindowFocus();
        WindowManager.Instance.SetConditionUI();

        WorldManager.Instance.MainCharacter.RefreshSkillIcon();     //지정 캐릭터 스킬 인식.

        InitAIState();

        // Only the first load in quest mode plays the spawn sequence. Reloads and other modes
        // start at once.
        if (WorldManager.Instance.BattleField == WorldManager.BattleMod.BattleMod_Quest && !m_IsSpawn)
        {
            StartCoroutine("SpawnEffect");
        }
        else
        {
            StartGame();
        }

        m_IsSpawn = true;
    }   

    /// <summary>
    /// Reveals members one at a time at 0.1 second intervals, placing pets at their formation
    /// target. It then waits one second and until focus returns, after which the mode start effect
    /// calls StartGame.
    /// </summary>
    IEnumerator SpawnEffect()
    {
        foreach (Character chr in WorldManager.Instance.Friendly)
        {
            chr.HPGauge.gameObject.SetActive(false);    // 스폰때 숨긴다.
            chr.gameObject.SetActive(false);

            if (chr.IsPet)
            {
                AIpartyFormationState partystate = chr.Machine.GetState(StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
                chr.MyTransform.position = partystate.target.MyTransform.position ;
            }

            yield return new WaitForSeconds( 0.1f ); //펫 이펙트 순서

            GameObjGenerator.Instance.CreateSpawnEffect(chr.gameObject);

            chr.Machine.RemoveReserve();
            chr.gameObject.SetActive(true);
            chr.HPGauge.gameObject.SetActive(true);
        }

        yield return new WaitForSeconds(1.0f);

        while (cLinkManager.Instance.FocusOut)
        {
            yield return new WaitForSeconds(0.1f);
        }

		QuestManager.Instance.StartModeEffect(StartGame, GetEffectTrans() );
    }

	protected Transform GetEffectTrans()
	{
		return WindowManager.Instance.MainUIWindow.transform;
	}

	/// <summary>
	/// Lets combat run again and tells the main UI panel to set up auto play.
	/// </summary>
	protected virtual void StartGame()
	{
        WorldManager.Instance.StopFight = false;
        IngamePlay.Instance.MainUIPanel.SendMessage("InitAuto");
	}

    void InitAIState()
    {
        foreach (Character chr in WorldManager.Instance.Friendly)
        {
            chr.Machine.RemoveReserve();
            chr.Machine.EnableDefaultState(StateGroupType.Character);
            chr.Machine.EnableDefaultState(StateGroupType.AI);
        }
    }

    private void playquest()
    {
        WorldManager.Instance.enabled = true;
        GameObject obj = GameObject.Find("sceneCamera");

        if (obj != null)
        {
            GameObject.Destroy(obj);
        }
    }

    /// <summary>
    /// Destroys the characters created for monster entries after returning them to their default
    /// state, then destroys the hive.
    /// </summary>
    private void DestroyMob()
    {
        // DC Scene 로드 목록을 초기화해줍니다.
        DCSceneLoader.Instance.Reset();

        foreach (Monster monster in WorldManager.Instance.Mobpos.Monsters)
        {
            if (monster == null)
                continue;

            if (monster.ownercharacter != null)
            {
                monster.ownercharacter.Machine.EnableDefaultState(StateGroupType.Character);
                GameObject.Destroy(monster.ownercharacter.gameObject);
                monster.bot = null;
            }
        }

        if (hive != null)
        {
            GameObject.Destroy(hive.gameObject);
        }
    }

	/// <summary>
	/// Monsters and the hive go first, then party objects and manager state. StopAllCoroutines
	/// cancels a pending WaitLoadDone or SpawnEffect.
	/// </summary>
	public override void Exit()
	{
		DestroyMob();
		WorldManager.Instance.StopNavigation();

		Main.Instance.ModeSelectChrInfo = null;

        //로그 넣기 
        MarbleLogTable.Instacne.SendLogEndCharacterStat( WorldManager.Instance.Friendly );  

		foreach (Character chr in WorldManager.Instance.Friendly)
		{
            if (chr == null)
            {
                continue;
            }
			GameObject.Destroy(chr.gameObject);
		}
		
		PartyManager.Instance.RemovePartyMember();
		QuestManager.Instance.QuitQuest();
		QuestManager.Instance.enabled = false;

        PartyManager.Instance.ResetOnceItemList();
        PartyManager.Instance.ResetHPMP();

		MouseInput.Instance.ResetRotation();
        StopAllCoroutines();

        ResetEnviroment();
        m_IsSpawn = false;
	}

	//new state
	public virtual void ReloadState(WorldManager.BattleMod mode)
	{
		WorldManager.Instance.StopFight = true;
		DCSceneLoader.Instance.m_LoadingDoneState = ReloadDone;

		List<Character> deadList = new List<Character>();

		foreach (Character chr in WorldManager.Instance.Friendly)
		{
			if (chr.IsDead || chr.TotalHP <= 0)
			{
				deadList.Add(chr);
				continue;
			}

            chr.Machine.DisableCurrentGameAllState(StateGroupType.Character);      //ex-skill 사용했을 경우 스테이트디자인 사라져서.
            chr.Machine.DisableCurrentGameAllState(StateGroupType.AI);      //ex-skill 사용했을 경우 스테이트디자인 사라져서.
            
			chr.Machine.RemoveReserve();
			RunState runstate = chr.Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
			if (runstate != null)
			{
				runstate.FirstMove = false;
			}
		}

		foreach (Character chr in deadList)
		{
            if (chr == null)
            {
                continue;
            }
			WorldManager.Instance.Friendly.Remove(chr);
			GameObject.Destroy(chr.gameObject);
		}

		DestroyMob();

		// LoadQuestMap still passes LoadDone, and m_IsSpawn being true makes it skip the spawn
		// sequence. The loader's done state is set to ReloadDone.
		LoadQuestMap(GetLoadMapName(false));

		// The mode is reset to quest, then switched to unlimited or tutorial when requested.
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_Quest;
		if (mode == WorldManager.BattleMod.BattleMod_Unlimited) WorldManager.Instance.SetBattleField(WorldManager.BattleMod.BattleMod_Unlimited);
		else if (mode == WorldManager.BattleMod.BattleMod_TutorialMode) WorldManager.Instance.SetBattleField(WorldManager.BattleMod.BattleMod_TutorialMode);
	}

	/// <summary>
	/// Resumes combat, advances quest progress, re-enables default states, and recreates the hero's
	/// navigation object if it is missing.
	/// </summary>
	protected virtual void ReloadDone()
	{
		WorldManager.Instance.StopFight = false;

		QuestManager.Instance.FindNextProgressList();

		foreach (Character chr in WorldManager.Instance.Friendly)
		{
			chr.Machine.EnableDefaultState(StateGroupType.Character);
			chr.Machine.EnableDefaultState(StateGroupType.AI);

            if (chr.Hero && chr.QuestNavComponent == null)
            {
                GameObjGenerator.Instance.CreateQuestNavigationObject(chr);   //히어로
            }

			RunState runstate = chr.Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
			if (runstate != null)
			{
				runstate.FirstMove = false;
			}
		}
	}

    /// <summary>
    /// Derived quests override this to decide when a hero death fails the quest.
    /// </summary>
    public virtual bool CheckQuestFail()
    {
        return true;
    }

    public override void ActionBackButton()
    {
        IngamePlay.Instance.GotoHighMenu();
    }
}
