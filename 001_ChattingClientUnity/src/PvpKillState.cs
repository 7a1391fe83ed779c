/*
 * Runs a team-versus-team PvP match. Enter resets the counters, then either loads the PvP scene
 * with LoadDone as its callback or calls LoadDone directly. LoadDone builds both teams once via
 * SetupPVP, sets the camera and UI, and keeps StopFight on until StartGame runs after the start
 * effect. Each team is a dictionary from Character to its spawn position, which RetryPvp and
 * GetRespawnPosition use. MsgProc counts deaths per team so InitPvpWin or InitPvpLose can end the
 * match and report it through the result effect coroutine. Exit destroys all characters and allows
 * setup to run again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PvpKillState : GameState 
{	
	/// <summary>
	/// Match result. None means undecided, and it is the only value that lets InitPvpWin or
	/// InitPvpLose act. SendFinishMode reports only Win as a victory.
	/// </summary>
	public enum eVictoryState
	{
		None = -1,
		Lose,
		Win,
		Draw
	}
	
	// 각 캐릭터 기록
	protected int m_myteamdeadCount = 0;
	
	/// <summary>
	/// Deaths counted among m_theirTeam members. InitPvpWin ends the match once this reaches
	/// m_theirTeam.Count.
	/// </summary>
	protected int m_otherteamdeadCount = 0;
		
	protected GameObject resulteffect;
	
	private eVictoryState m_victoryState;
	/// <summary>
	/// Returns the live dictionary, not a copy, so callers see the same team map that retries and
	/// respawns use.
	/// </summary>
	public System.Collections.Generic.Dictionary<Character, Vector3> MyTeam
	{
		get { return m_myTeam; }
	}
	/// <summary>
	/// Linear scan over the keys with ==. It returns false for null and for other-team characters.
	/// </summary>
	public bool IsMyTeam(Character chr)
	{
		foreach(Character mychr in m_myTeam.Keys)
		{
			if(chr == mychr)
				return true;
		}
		
		return false;
	}

	public System.Collections.Generic.Dictionary<Character, Vector3> TheirTeam
	{
		get { return m_theirTeam; }
	}
	public eVictoryState VictoryState
	{
		get { return m_victoryState; }
		set { m_victoryState = value; }
	}
	private void Awake()
	{
		Statetype = StateType.Game_PvpKillState;
		UIIndex = 0;
		UIPrefabsName = "GameSquence/PVP_Packet";
		TransParentBack = false;
	}

	public enum DeadSignalState
	{
		DeadSignalState_HeroDead,
		DeadSignalState_ChracterDead
	}
	
	/// <summary>
	/// Calls ClearPVP. Then, for each character in the team dictionaries, it restores the recorded
	/// spawn position, returns the Character state group to its default state and drops queued
	/// damage actions.
	/// </summary>
	public void RetryPvp()
	{
		ClearPVP();
		foreach(Character mychr in m_myTeam.Keys)
		{
			mychr.transform.position = m_myTeam[mychr];
			mychr.Machine.EnableDefaultState(StateGroupType.Character);

			mychr.RemoveDamageAction();
		}
		foreach(Character theirchr in m_theirTeam.Keys)
		{
			theirchr.transform.position = m_theirTeam[theirchr];
			theirchr.Machine.EnableDefaultState(StateGroupType.Character);

			theirchr.RemoveDamageAction();
		}
	}

	/// <summary>
	/// Guards SetupPVP so the teams are built only once per entry. Exit sets it back to false.
	/// </summary>
	protected bool m_setuppvpPlay = false;

	
	
	protected Character m_heroCharacter;
	protected Dictionary<Character, Vector3> m_myTeam = new Dictionary<Character, Vector3>();
	protected Dictionary<Character, Vector3> m_theirTeam = new Dictionary<Character, Vector3>();

	public Character HeroCharacter
	{
		get { return m_heroCharacter; }
	}

	/// <summary>
	/// Hook for subclasses. The base version aims the camera at the local hero created in
	/// InitMyTeam.
	/// </summary>
	protected virtual Character GetCameraTarget()
	{
		return m_heroCharacter;
	}
	
	/// <summary>
	/// Runs once the PvP scene is ready, either as the loader callback or directly from Enter. It
	/// starts a background load of the scene that matches the current battlefield mode, then builds
	/// the teams, aims and updates the camera, and sets focus, condition UI and the packet-sequence
	/// UI. SetupPVP must come before GetCameraTarget, because it creates the hero.
	/// </summary>
	protected virtual void LoadDone(GameObject obj)
	{
		if( WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PVPKillState) )
		{
			DCSceneLoader.Instance.BackGroundJob(DCSceneLoader.PVP_SCENE_NAME);
		}
		else if( WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRanking) )
		{
			DCSceneLoader.Instance.BackGroundJob(DCSceneLoader.SEIZER_RANKING_SCENE_NAME);
		}
		else
		{
			DCSceneLoader.Instance.BackGroundJob( DCSceneLoader.Instance.GetPetBattleScene() );
		}
		
		SetupPVP();
		
		MouseInput.Instance.Target = GetCameraTarget();
		
		MouseInput.Instance.UpdateCam();
		AddWindowFocus(0);
		WindowManager.Instance.SetConditionUI();
		UICamera.InitMouse();
		
		
		SetUIPrefabs<PvpPacketSequence>();
		
		InitEnviroment();
		
		FindCameraPos();		
		
		CAMERWORK_CONTROLER cam = gameObject.GetComponent<CAMERWORK_CONTROLER>();
		
		if(cam == null)
			cam = gameObject.AddComponent<CAMERWORK_CONTROLER>();
		
		// If a camera intro plays, StartEffect becomes its completion callback and combat stays
		// stopped. Otherwise the start effect begins at once. Either way, StopFight is cleared
		// only in StartGame.
		if( cam.IsCameraWork(StartEffect) == true)
		{
			WorldManager.Instance.StopFight = true;
		}
		else
		{
			StartEffect(null);
		}
		
	}
	
	/// <summary>
	/// Plays the mode start effect under GetEffectTrans(), with StartGame passed as the callback
	/// that releases combat.
	/// </summary>
	private void StartEffect(GameObject obj = null)
	{		
		QuestManager.Instance.StartModeEffect(StartGame, GetEffectTrans());
	}
	
	/// <summary>
	/// Only when the scene has a CameraPos object: it sets the default camera offset to
	/// DEFUALTCAMERAPOS with the height scaled by 0.72, so (0, 5, -5) becomes (0, 3.6, -5). That
	/// object becomes the NoneCharacterTarget transform.
	/// </summary>
	private void FindCameraPos()
	{
		GameObject cameraPos = GameObject.Find("CameraPos");
		
		if(cameraPos == null)
			return;
		
		Vector3 pos = DEFUALTCAMERAPOS;
		
		pos.y *= 0.72f;
		
		MouseInput.Instance.DefaultCamPos = pos;
		
		MouseInput.Instance.NoneCharacterTarget = cameraPos.transform;
	}
	
	private Vector3 DEFUALTCAMERAPOS = new Vector3(0.0f, 5.0f, -5.0f);
	
	protected virtual Transform GetEffectTrans()
	{
		return WindowManager.Instance.MainUIWindow.transform;
	}
	
	private void StartGame()
	{
		WorldManager.Instance.StopFight = false;
	}

	/// <summary>
	/// Builds one character from a PvpInfo. The table row at merinfo.m_Index is deep-copied into a
	/// new Monster, whose AI set name gets a "_PVP" suffix. The PvpInfo is deep-copied into
	/// character data with both enchant totals zeroed. The result is placed and rotated at the
	/// marker, registered with WorldManager, given team layers and an HP bar, and added to its team
	/// with the marker position as spawn point. Dictionary.Add throws if a character is added
	/// twice.
	/// </summary>
	private Character SetMember(GameObject position, PvpInfo merinfo, bool myteam)
	{
		int Property = merinfo.m_Index;
		Monster monster = new Monster();
		
		CharacterDataInfo charDataInfo = new CharacterDataInfo();
		
		GameUtil.DeepCopy(Table<CharacterTable, CharacterProperty>.GetProperty(Property), monster);
		
		monster.AISet = string.Format("{0}_PVP", monster.AISet);
		GameUtil.DeepCopy(merinfo, charDataInfo);
		
		nTypesID.s_CharacterEnchant chrEnchant = new nTypesID.s_CharacterEnchant();
		
		chrEnchant.Total = 0;
		
		nTypesID.s_SkillEnchant skillEnchant = new nTypesID.s_SkillEnchant();
		
		skillEnchant.Total = 0;
		
		charDataInfo.Enchant = chrEnchant;
		
		charDataInfo.Skill = skillEnchant;

		monster.Name = "Player";
		
        monster.position = position.transform.position;
        Character chr = GameObjGenerator.Instance.generateCharacter(monster, charDataInfo);
		chr.SnapShot = merinfo.m_strSnapshot;
		chr.Property.Name = merinfo.m_strName;
		
		chr.transform.localRotation = position.transform.localRotation;
		
		WorldManager.Instance.AddCharacter(chr);
		chr.SecureCharacter = true;
		
		SetCharacterLayer(chr, myteam);
			
		chr.SetHPInfoBar(myteam);

		if(myteam)
		{
			chr.PartyMember = true;
			WorldManager.Instance.AddFriendlyCharacter(chr);
			m_myTeam.Add(chr, position.transform.position);
		}
		else
		{
			chr.PartyMember = false;
			m_theirTeam.Add(chr, position.transform.position);
		}
		
		return chr;
	}
	
	/// <summary>
	/// Puts the character hierarchy on the ally or enemy layer and its AICombat object on the
	/// matching range layer. Enemies also get the outline shader, and null does nothing.
	/// </summary>
	protected void SetCharacterLayer(Character chr, bool myteam)
	{
		if(chr == null)
			return;
		
		if(myteam)
		{
			GameUtil.SetGameObjectLayer(chr.gameObject, LayerMask.NameToLayer("CharacterLayer") );
			chr.AICombat.gameObject.layer = LayerMask.NameToLayer("RangeLayer");
		}
		else
		{
			GameUtil.SetGameObjectLayer(chr.gameObject, LayerMask.NameToLayer("EnemyLayer") );	
			chr.AICombat.gameObject.layer = LayerMask.NameToLayer("EnemyRangeLayer");
			chr.SetOutLineShader();
		}
	}
	
	/// <summary>
	/// Scene marker names per slot: index 0 holds the leader, and 1 and 2 hold the two pets.
	/// </summary>
	protected string[] MY_TEAM_POS = new string[] { "P1","P2","P3","P4","P5","P6"};
	protected string[] OTHER_TEAM_POS = new string[] { "E1","E2","E3","E4","E5","E6"};
	
	protected long m_OtherTeamLeader;
	
	/// <summary>
	/// Creates the local hero, makes it WorldManager's main character and places it at P1, turned
	/// 180° about Y from the marker. Its NavAgent is off during the move, and its stats are maxed.
	/// InitMyTeamParty then adds the pets, and every member gets ally layers.
	/// </summary>
	protected virtual void InitMyTeam()
	{
		m_heroCharacter = GameObjGenerator.Instance.CreateHeroObject();
		WorldManager.Instance.MainCharacter = m_heroCharacter;
		
		GameObject position = GameObject.Find(MY_TEAM_POS[0]);
		m_heroCharacter.NavAgent.enabled = false;
		m_heroCharacter.transform.position = position.transform.position;
		m_heroCharacter.transform.rotation = position.transform.rotation * Quaternion.Euler(0, 180, 0);
		m_heroCharacter.MaxStat();
		m_heroCharacter.SetHPInfoBar(true);
		m_heroCharacter.Hero = true;
		m_heroCharacter.NavAgent.enabled = true;
		m_heroCharacter.PartyMember = true;
		
		m_myTeam.Add(m_heroCharacter, position.transform.position);
		
		InitMyTeamParty();
		
		foreach(Character chr in m_myTeam.Keys)
		{
			SetCharacterLayer(chr, true);
		}
	}
	
	/// <summary>
	/// Adds up to two PvP pets from the user info: slot 0 at P2 and slot 1 at P3. Empty slots are
	/// skipped. Pets keep the marker's local rotation, and their equipment attributes are reset
	/// from the pet info.
	/// </summary>
	protected virtual void InitMyTeamParty()
	{
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
	
		for(int i = 0; i < 2; ++i)
		{
			PetInfo info = user.GetPvpPetInfo(i);
			
			if(info == null) continue;
			
			GameObject position = (i == 0) ? GameObject.Find(MY_TEAM_POS[1]) : GameObject.Find(MY_TEAM_POS[2]);
			
			Character pet = PartyManager.Instance.CreatePartyMemeber(m_heroCharacter, info);
			
			pet.transform.position = position.transform.position;
			
			pet.transform.localRotation = position.transform.localRotation;
			
			pet.PartyMember = true;

			pet.ResetEquipAttributeItem(info);
			
			m_myTeam.Add(pet, position.transform.position);
		}
	}
	
	public Character OtherTeamHero
	{
		get;
		set;
	}
	
	/// <summary>
	/// Marks the match lost and reports it at once, without playing the lose effect.
	/// </summary>
	public void SendPvpFail()
	{
		VictoryState = eVictoryState.Lose;
		SendFinishMode();
	}
	
	
	
	/// <summary>
	/// Builds the opposing team from the start-PvP result packet held by cPacketManager. The
	/// opponent leader goes at E1 via SetMember, becomes OtherTeamHero, and its user id is kept.
	/// Then up to two of its pets go at E2 and E3, turned 180° about Y. Null pet info or a failed
	/// pet creation skips that slot, and every member then gets enemy layers.
	/// </summary>
	protected virtual void InitOtherTeam()
	{
		PKT_StartPvpExResult pvpScr = (PKT_StartPvpExResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartPvpExResult);
		
		GameObject position = null;
		
		position = GameObject.Find(OTHER_TEAM_POS[0]);

		OtherTeamHero = SetMember(position, pvpScr.Opponent, false);
		
		m_OtherTeamLeader = pvpScr.Opponent.m_UserUID;
		
		for(int i = 0; i < 2; ++i)
		{
			PetInfo info = pvpScr.Opponent.GetPetInfo(i);
			
			if(info == null) continue;
			
			position = (i==0) ? GameObject.Find(OTHER_TEAM_POS[1]) : GameObject.Find(OTHER_TEAM_POS[2]);

			Character pet = PartyManager.Instance.CreatePartyMemeber(OtherTeamHero, info);
			
			if(pet == null)
				continue;
			
			pet.transform.position = position.transform.position;
			pet.transform.rotation = position.transform.rotation * Quaternion.Euler(0, 180, 0);
			pet.ResetEquipAttributeItem(info);
			
			m_theirTeam.Add(pet, position.transform.position);
			
		}
		
		foreach(Character chr in m_theirTeam.Keys)
		{
			SetCharacterLayer(chr, false);
		}
	}

	private void InitPassiveCondition()
	{
		foreach(Character chr in m_myTeam.Keys)
		{
			chr.InitPassiveConditon();
		}
		
		foreach(Character chr in m_theirTeam.Keys)
		{
			chr.InitPassiveConditon();
		}
		
		// Pet set buffs are computed only for the local team's characters.
		PetManager.HeaderPetSetBuff(m_myTeam.Keys.ToList<Character>(), WorldManager.BattleMod.BattleMod_PetBattle, 0);
		
		// GUILD BUFF APPLY
		GuildManager.Instance.SetGuildBuff();
	}
	
	/// <summary>
	/// Runs once per entry (see m_setuppvpPlay). For each side it ensures a CharacterCollider,
	/// enables the default Character and AI states, adds hero/pet or boss/enemy effects, and then
	/// runs party formation. teamChecker is reused: it is filled with the local team, logged as
	/// start stats, cleared, then refilled with the other team. Passive conditions and buffs come
	/// last, once every character exists.
	/// </summary>
	protected void SetupPVP()
	{
		if(m_setuppvpPlay)
			return;

		m_setuppvpPlay = true;
		
		InitMyTeam();
		
		InitOtherTeam();
		
		List<Character> teamChecker = new List<Character>();
		
		foreach(Character chr in m_myTeam.Keys)
		{
			chr.AdjustAllStateDelegate();
			
			CharacterCollider col = chr.gameObject.GetComponentInChildren<CharacterCollider>();
			
			if( col == null )
				chr.gameObject.AddComponent<CharacterCollider>();
			
			chr.Machine.EnableDefaultState(StateGroupType.Character);
			chr.Machine.EnableDefaultState(StateGroupType.AI);
			teamChecker.Add(chr);

			if(chr.Hero)
			{
	            GameObjGenerator.Instance.CreateHeroEffect(chr);
			}
			else
			{
				GameObjGenerator.Instance.CreatePetEffect(chr);
			}
		}
		
		PartyManager.Instance.PetPartyFomation(teamChecker);
		
		NonePropertyTable<MarbleLogTable>.Instacne.SendLogStartCharacterStat(teamChecker);
		
		teamChecker.Clear();
			
		foreach(Character chr in m_theirTeam.Keys)
		{
			chr.AdjustAllStateDelegate();
			
			CharacterCollider col = chr.gameObject.GetComponentInChildren<CharacterCollider>();
			
			if( col == null )
				chr.gameObject.AddComponent<CharacterCollider>();
				
			chr.Machine.EnableDefaultState(StateGroupType.Character);
			chr.Machine.EnableDefaultState(StateGroupType.AI);
			teamChecker.Add(chr);

			if(chr == OtherTeamHero)
			{
				GameObjGenerator.Instance.CreateBossEffect(chr);				
			}
			else
			{
				GameObjGenerator.Instance.CreateEnemyEffect(chr);
			}
		}
		
		PartyManager.Instance.PetPartyFomation(teamChecker);
		InitPassiveCondition();
	}
	
	/// <summary>
	/// Looks up the recorded spawn point in either team. For any other character it returns false
	/// and leaves target unchanged.
	/// </summary>
	public bool GetRespawnPosition(Character chr, ref Vector3 target)
	{
		if(m_myTeam.ContainsKey(chr))
		{
			target = m_myTeam[chr];
			return true;			
		}
		else if(m_theirTeam.ContainsKey(chr))
		{
			target = m_theirTeam[chr];
			return true;			
		}
		
		return false;
	}
	
	private void SendPvpResult()
	{
	}

	private void ExitPvp()
	{
		IngamePlay.Instance.CanGoBackMenu = true;
		IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
	}
	
	/// <summary>
	/// Acts when the local death count reaches the team size and no result is set yet; with a hero
	/// plus two pets, the third death ends the match. It stops combat and sets QuestComplete to
	/// lose, so MsgProc ignores later signals. It also blocks going back and plays the lose effect,
	/// which sends the result when it finishes.
	/// </summary>
	protected void InitPvpLose()
	{
		if(m_myteamdeadCount < m_myTeam.Count || VictoryState != eVictoryState.None)
			return;
		
		WorldManager.Instance.StopFight = true;
		
		WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_Lose;
		IngamePlay.Instance.CanGoBackMenu = false;
		
		VictoryState = eVictoryState.Lose;
		
		StopCoroutine("ModeStartEffect");
		StartCoroutine("ModeStartEffect", "Resources/UI/Effects/FX_Battle_Lose_01");
	}
	
	/// <summary>
	/// Hides the main UI camera while the effect plays under the condition UI, polling its
	/// Animation every 0.1 s until it stops. It then destroys the effect, waits 0.5 s, restores the
	/// camera and reports the result. It is started by name so StopCoroutine by name can cancel a
	/// running one.
	/// </summary>
	private IEnumerator ModeStartEffect(string name)
	{
		WindowManager.Instance.MainUICamera.enabled = false;
		
		GameObject obj = QuestManager.Instance.CreateEffect(name, WindowManager.Instance.GetConditionUI());
		
		Animation anim = obj.GetComponentInChildren<Animation>();
		
		while(true)
		{
			if(anim.isPlaying == false)
				break;
			
			yield return new WaitForSeconds(0.1f);
		}
		
		Destroy(obj);
		
		yield return new WaitForSeconds(0.5f);
		
		WindowManager.Instance.MainUICamera.enabled = true;
		
		SendFinishMode();
	}

	/// <summary>
	/// Sends true only for Win. Lose, Draw and None all go as false.
	/// </summary>
	protected virtual void SendFinishMode()
	{
		cLinkManager.Instance.SendFinishPvp(VictoryState == eVictoryState.Win);
	}
		
	
	
	/// <summary>
	/// Same threshold rule as InitPvpLose, applied to the other team. Combat stops, and the win
	/// effect is queued through FrameDamageEffect with EVENT_PVPWIN as its callback. Each own
	/// member not in an enabled die state returns to its default state. VictoryState becomes Win
	/// only if at least one such member exists.
	/// </summary>
	protected void InitPvpWin()
	{
		
		if(m_otherteamdeadCount < m_theirTeam.Count || VictoryState != eVictoryState.None)
			return;
		
		WorldManager.Instance.StopFight = true;
		
		WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_Win;
		
		IngamePlay.Instance.CanGoBackMenu = false;
		
		WindowManager.Instance.FrameDamageEffect(2f, EVENT_PVPWIN);
		
		foreach(Character chr in m_myTeam.Keys)
		{
			DeadState dead = chr.Machine.GetState(StateGroupType.Character, StateType.die) as DeadState;
			
			if(dead != null && dead.enabled == true)
			{
			}
			else
			{
				chr.Machine.EnableDefaultState(StateGroupType.Character);
				VictoryState = eVictoryState.Win;
			}
		}
	}
	
	/// <summary>
	/// Once QuestComplete is set, every signal is ignored. HeroDead counts a local death without
	/// reading param. CharacterDead counts the death for whichever team holds the character, or for
	/// neither, and then checks for a win before a loss.
	/// </summary>
	public override void MsgProc(int msg, object param)
	{
		if(WorldManager.Instance.QuestComplete != WorldManager.QuestState.QuestState_None)
			return;
		
		if(msg == (int)DeadSignalState.DeadSignalState_HeroDead)
		{
			m_myteamdeadCount++;
			
			InitPvpLose();
		}	
		else if( msg == (int)DeadSignalState.DeadSignalState_ChracterDead )
		{
			Character chr = param as Character;
			
			// 적 캐릭터 중 누군가 죽음.
			if( m_theirTeam.ContainsKey(chr) == true )
				m_otherteamdeadCount++;
			
			if( m_myTeam.ContainsKey(chr) == true)
				m_myteamdeadCount++;
			
			InitPvpWin();
			
			InitPvpLose();
		}
	}
	
	/// <summary>
	/// FrameDamageEffect callback from InitPvpWin: it restarts the result coroutine with the win
	/// effect.
	/// </summary>
	void EVENT_PVPWIN()
	{
		StopCoroutine("ModeStartEffect");
		StartCoroutine("ModeStartEffect", "Resources/UI/Effects/FX_Battle_Win_01");
			
	}
	
	/// <summary>
	/// Holds combat and resets the counters and quest state. If the PvP scene is not loaded, it
	/// disables friendly NavAgents before ClearWorld, registers LoadDone and requests the scene.
	/// Otherwise condition UIs drop their old mode and LoadDone runs immediately. InitData runs
	/// last, so in the loading path it runs before LoadDone.
	/// </summary>
	public override void Enter()
	{
		WorldManager.Instance.StopFight = true;
		
		UICamera.InitMouse();
		m_myteamdeadCount = 0;
		m_otherteamdeadCount = 0;
		WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_None;
		
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_PVPKillState;
		
	 	if(Main.Instance.LoadedLevelName() != DCSceneLoader.PVP_SCENE_NAME)
		{
			SoundManager.Instance.StopMusic();
			
			foreach(Character chr in WorldManager.Instance.Friendly)
			{
				if(chr == null)
					continue;

				chr.NavAgent.enabled = false;
			}
			
			WorldManager.Instance.ClearWorld();
			DCSceneLoader.Instance.loadingdonecallback = LoadDone;
			DCSceneLoader.Instance.LoadStage = DCSceneLoader.PVP_SCENE_NAME;
		}
		else
		{
			foreach(ConditionUI condition in WindowManager.Instance.ConditionUIs)
			{
				condition.OldMod = WorldManager.BattleMod.BattleMod_None;
			}
			LoadDone(null);
		}
		
		InitData();
	}
	
	/// <summary>
	/// Resets summon and world data. For each listed member it ensures a CharacterCollider and
	/// drops queued damage actions. Resetting VictoryState to None is what lets InitPvpWin and
	/// InitPvpLose decide the next match.
	/// </summary>
	private void InitData()
	{
		WorldManager.Instance.SetSummonCharacter();
		
		WorldManager.Instance.ResetDataInfo();
		
		foreach(Character chr in m_myTeam.Keys)
		{
			chr.AdjustAllStateDelegate();
			
			CharacterCollider col = chr.gameObject.GetComponentInChildren<CharacterCollider>();
			
			if( col == null )
			chr.gameObject.AddComponent<CharacterCollider>();
			
			chr.RemoveDamageAction();
		}
		
		foreach(Character chr in m_theirTeam.Keys)
		{
			chr.AdjustAllStateDelegate();
			
			CharacterCollider col = chr.gameObject.GetComponentInChildren<CharacterCollider>();
			
			if( col == null )
			chr.gameObject.AddComponent<CharacterCollider>();
			
			chr.RemoveDamageAction();
		}
		
		VictoryState = eVictoryState.None;
		
		cLinkManager.Instance.SendClearPacket = false;
	}
	
	/// <summary>
	/// Destroys every Character under WorldManager's object and removes each from its lists. It
	/// then logs end stats for the local team, which must happen before the dictionaries are
	/// cleared because the log reads their keys.
	/// </summary>
	protected void ClearPVP()
	{
		Character[] chrs = WorldManager.Instance.gameObject.GetComponentsInChildren<Character>();
		
		foreach(Character chr in chrs)
		{
			if(chr == null)
				continue;

			WorldManager.Instance.RemoveCharacterList(chr);
			
			Destroy(chr.gameObject);
		}
		
		NonePropertyTable<MarbleLogTable>.Instacne.SendLogEndCharacterStat(m_myTeam.Keys.ToList<Character>());
		m_myTeam.Clear();
		m_theirTeam.Clear();
	}
	
	/// <summary>
	/// Resetting m_setuppvpPlay lets the next entry build the teams again. After ClearPVP, the
	/// triggers and result effect are destroyed and party HP/MP is reset.
	/// </summary>
	public override void Exit()
	{
		WorldManager.Instance.StopNavigation();
		
		m_setuppvpPlay = false;
		
		ClearPVP();
		
		GameObjGenerator.Instance.RemoveTriggers();
		
		Destroy(resulteffect);

		PartyManager.Instance.ResetHPMP();
	}
}
