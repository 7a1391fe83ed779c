using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Quests from the party screen's start to the fight and its result. The village and battle
// scenes and their prefabs are engine assets: each test builds the objects they would hold.
[Collection("Program")]
public class QuestTests : IDisposable
{
	const int QUEST = 101001;
	const long HERO_UID = 151001;

	readonly List<GameObject> m_made = new List<GameObject>();
	readonly State m_below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
	readonly WorldManager.BattleMod m_field = WorldManager.Instance.BattleField;
	readonly CharacterDataInfo m_hero = new CharacterDataInfo();
	readonly long m_oldLeader;
	readonly List<long> m_oldPets;
	readonly int[] m_oldInven;
	readonly PartyUI2State m_party;
	readonly PartyUI2Window m_window;
	readonly WindowManager m_windows;
	readonly AlramNpcPopup m_alarm;
	readonly UIModalEmptyPet m_emptyPet;

	public QuestTests()
	{
		AddAssets();

		if (GameObject.Find("loadingUI") == null)
		{
			GameObject loading = Make("loadingUI");
			DCSceneLoader loader = loading.AddComponent<DCSceneLoader>();
			loading.AddComponent<UIPanel>();
			loader.m_Tip = NGUITools.AddChild(loading).AddComponent<UILabel>();
			loader.m_PetloadingObject = NGUITools.AddChild(loading);
		}
		if (WorldManager.Instance.GetComponent<QuestManager>() == null)
			WorldManager.Instance.gameObject.AddComponent<QuestManager>();
		UnityEngine.Object.DontDestroyOnLoad(WorldManager.Instance.gameObject);
		if (MouseInput.Instance == null)
			Make("PCInput").AddComponent<MouseInput>();
		if (UnityEngine.Object.FindObjectOfType(typeof(CameraManager)) == null)
		{
			// The battle camera rig: the main camera on a pivot the input moves, and the skill cameras.
			GameObject rig = Make("CAMERAS");
			rig.SetActive(false);
			CameraManager cameras = rig.AddComponent<CameraManager>();
			GameObject camera = NGUITools.AddChild(NGUITools.AddChild(rig));
			camera.name = "Main Camera";
			camera.tag = "MainCamera";
			cameras.m_mainCamera = camera.AddComponent<Camera>();
			cameras.m_effectCamera = NGUITools.AddChild(rig).AddComponent<Camera>();
			cameras.m_effectuiCamera = NGUITools.AddChild(rig).AddComponent<Camera>();
			cameras.m_effectuiSprite = NGUITools.AddChild(rig).AddComponent<UISprite>();
			rig.SetActive(true);
		}
		// The windows: the main one and the modal one, whose dialogs include the NPC alarm popup.
		GameObject manager = Make("WindowManager");
		manager.AddComponent<Camera>();
		m_windows = manager.AddComponent<WindowManager>();
		Window main = SocialTests.SceneWindow(Make("MainUI"));
		main.isdefault = true;
		m_windows.MainUICamera = main.controll[0];
		m_windows.MainUIWindow = main.controll[0].gameObject;
		GameObject modalRoot = Make("ModalUI");
		UIModal modal = modalRoot.AddComponent<UIModal>();
		Window modalWindow = SocialTests.SceneWindow(modalRoot);
		modalWindow.isModal = true;
		GameObject dialogs = modalWindow.controll[0].gameObject;
		m_emptyPet = SocialTests.Dialog(modal, dialogs, ModalType.ModalType_EmptyPet).AddComponent<UIModalEmptyPet>();
		GameObject alarm = SocialTests.Dialog(modal, dialogs, ModalType.ModalType_NpcAlram);
		m_alarm = SocialTests.AlarmPopup(alarm);
		m_windows.windows = new List<Window> { main, modalWindow };
		WindowManager.m_instance = m_windows;
		if (IngamePlay.Instance == null)
			Make("IngamePlay").AddComponent<IngamePlay>().enabled = false;
		if (PartyManager.Instance == null)
			IngamePlay.Instance.gameObject.AddComponent<PartyManager>();
		IngamePlay.Instance.m_mainuiPanel = NGUITools.AddChild(m_windows.MainUIWindow);
		IngamePlay.Instance.InFieldUI = NGUITools.AddChild(m_windows.MainUIWindow);
		// The battle HUD's skill panel.
		GameObject field = NGUITools.AddChild(m_windows.MainUIWindow);
		field.SetActive(false);
		FieldWindowAction skills = field.AddComponent<FieldWindowAction>();
		skills.m_SkillParents = NGUITools.AddChild(field);
		skills.m_Mod = new[] { WorldManager.BattleMod.BattleMod_Quest };
		skills.m_UICamera = new List<UICamera>();
		field.SetActive(true);
		// What the village's state leaves done: the play object bound to the game's state machine.
		IngamePlay.Instance.Initialize();
		if (TopinfoPanel.Instance == null)
		{
			GameObject top = Make("TopinfoPanel");
			top.SetActive(false);
			TopinfoPanel panel = top.AddComponent<TopinfoPanel>();
			panel.enabled = false;
			panel.m_ActivateLabel = new UILabel[] { NGUITools.AddChild(top).AddComponent<UILabel>() };
			top.SetActive(true);
		}

		if (NewTutorialManager.Instance == null)
			SocialTests.IdleTutorial(Make("NewTutorialProcess"));

		// The signed-in player: one character, the leader, and no quest pets.
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		m_hero.CharacterUID = HERO_UID;
		m_hero.Index = 151;
		m_hero.CharLevel = 1;
		user.Characters.Add(m_hero);
		m_oldLeader = user.UserInfo2Game.LeaderCharacterUID;
		user.UserInfo2Game.LeaderCharacterUID = HERO_UID;
		m_oldPets = user.UserInfo2Game.QuestPetUID;
		user.UserInfo2Game.QuestPetUID = new List<long> { 0, 0, 0 };
		m_oldInven = new[] { user.UserInfo2Inven.PetInvenSize, user.UserInfo2Inven.ItemInvenSize };
		user.UserInfo2Inven.PetInvenSize = 30;
		user.UserInfo2Inven.ItemInvenSize = 30;

		// The party screen ("GameSquence/Ready") as its state opens it.
		m_party = IngamePlay.Instance.OnlyAddGameState<PartyUI2State>(StateType.Game_partyui2state);
		GameObject ready = Make("Ready");
		ready.SetActive(false);
		m_window = ready.AddComponent<PartyUI2Window>();
		m_window.m_TabParent = NGUITools.AddChild(ready);
		m_window.m_SlotParent = NGUITools.AddChild(ready);
		m_window.m_FriendPetSelectScrollView = NGUITools.AddChild(ready).AddComponent<FriendPetSelectScrollView>();
		m_window.MyGameState = m_party;
		m_party.MySequence = m_window;
		ready.SetActive(true);
		// The window's Initialize (OnActivateWindow) binds it to its state first of all.
		typeof(PartyUI2Window).GetField("m_state", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_window, m_party);
		StartedProgram.RunUntil(() => false, 2);
	}

	GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		UnityEngine.Object.DontDestroyOnLoad(go);
		m_made.Add(go);
		return go;
	}

	// The prefabs the game loads from its resources: the hero, the monster, effects and small UI
	// pieces, kept under an inactive holder so they never wake.
	static void AddAssets()
	{
		if (s_assets != null)
			return;
		s_assets = new GameObject("QuestAssets");
		s_assets.SetActive(false);
		UnityEngine.Object.DontDestroyOnLoad(s_assets);
		Func<string, GameObject> asset = path =>
		{
			GameObject go = NGUITools.AddChild(s_assets);
			go.name = path.Substring(path.LastIndexOf('/') + 1);
			Resources.AddAsset(path, go);
			return go;
		};
		CharacterPrefab(asset("Quest/QuestHero"));
		CharacterPrefab(asset("Quest/QuestMob"));
		GameObject gauge = asset("UI/hpGauge");
		gauge.AddComponent<statMiniBoard>().barTex = gauge.AddComponent<UISlider>();
		asset("UI/LoadingTimerPanel");
		asset("UI/TransparentBack").AddComponent<UISprite>();
		foreach (string effect in new[] { "FX_Cha_Mark_01", "FX_Cha_Mark_02", "FX_Enemy_Mark_01", "FX_Regen_01", "FX_Star_Drop" })
			asset("Effects/" + effect);
		GameObject outer = asset("Effects/AIOutCombat");
		outer.AddComponent<SphereCollider>().isTrigger = true;
		outer.AddComponent<AIOutCombat>();
		foreach (string effect in new[] { "FX_Mission_Start_01", "FX_Mission_Success_01", "FX_Mission_Failed_01", "FX_Battle_Lose_01" })
			NGUITools.AddChild(asset("UI/Effects/" + effect)).AddComponent<Animation>();
		foreach (string number in new[] { "hitnumber", "characterhitnumber", "partymemberhitnumber" })
		{
			GameObject hit = asset("UI/" + number);
			hit.AddComponent<Animation>();
			hit.AddComponent<AnimationController>();
			hit.AddComponent<DamageNumberController>().m_label = hit.AddComponent<UILabel>();
		}
		GameObject compass = asset("Effects/compass_01");
		compass.AddComponent<QuestNavigation>();
		GameObject particle = NGUITools.AddChild(compass);
		particle.AddComponent<ParticleSystem>();
		particle.AddComponent<ParticleSystemRenderer>();
	}
	static GameObject s_assets;

	// A character prefab as the art holds it: the script, its state machine and states, the model
	// with its animation and the AI range.
	static GameObject CharacterPrefab(GameObject go)
	{
		go.AddComponent<NavMeshAgent>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<CapsuleCollider>();
		StateMachine machine = go.AddComponent<StateMachine>();
		Character chr = go.AddComponent<Character>();
		chr.Machine = machine;
		chr.m_characterproperty = new CharacterProperty();
		go.AddComponent<MoveMachine>();
		GameObject model = NGUITools.AddChild(go);
		model.AddComponent<Animation>();
		AnimationController anim = model.AddComponent<AnimationController>();
		AnimationCallback callback = model.AddComponent<AnimationCallback>();
		foreach (Type t in new[] { typeof(IdleState), typeof(RunState), typeof(AttackState), typeof(SkillState), typeof(DamageState), typeof(DeadState), typeof(KnockbackState), typeof(RotationState) })
		{
			CharacterState s = (CharacterState)go.AddComponent(t);
			s.StateGroupType = StateGroupType.Character;
			s.IsDefault = t == typeof(IdleState);
			s.Owner = chr;
			s.AnimController = anim;
			s.AnimCallBack = callback;
		}
		go.GetComponent<DamageState>().damageSound = "Sound";
		foreach (Type t in new[] { typeof(AIAttackState), typeof(AIAttackWeakState), typeof(AIChaseTargetState) })
			((State)go.AddComponent(t)).StateGroupType = StateGroupType.AI;
		GameObject range = NGUITools.AddChild(go);
		range.AddComponent<SphereCollider>().radius = 2;
		AIInCombat ai = range.AddComponent<AIInCombat>();
		ai.m_owner = chr;
		chr.AICombat = ai;
		return go;
	}

	// The stage screen ("GameSquence/StageSelect") as its state opens it: the difficulty list, the
	// theme tabs (a scroll view spawning a tab per theme) and the map with its stage markers.
	StageSelectSequence StageScreen(StageSelectState state)
	{
		GameObject root = Make("StageSelect");
		root.SetActive(false);
		StageSelectSequence screen = root.AddComponent<StageSelectSequence>();
		Func<GameObject> part = () => NGUITools.AddChild(root);
		screen.m_PopupList = part().AddComponent<CustomUIPopupList>();
		screen.m_PopupList.mLabelColor.Add(Color.white);
		screen.m_LavelSelectLevel = part().AddComponent<UILabel>();
		screen.m_StageMapName = part().AddComponent<UILabel>();
		GameObject tabs = part();
		tabs.AddComponent<UIPanel>();
		tabs.AddComponent<UIScrollView>();
		CustomInfiniteScrollView scroll = tabs.AddComponent<CustomInfiniteScrollView>();
		scroll.m_UIReposition = NGUITools.AddChild(tabs).AddComponent<UIRepositionScript>();
		scroll.m_ChildPrefab = NGUITools.AddChild(s_assets);
		scroll.m_ChildPrefab.AddComponent<ThemeTabItem>().m_LockObject = NGUITools.AddChild(scroll.m_ChildPrefab);
		screen.m_ThemeTabScrollView = part().AddComponent<ThemeTabScrollView>();
		screen.m_ThemeTabScrollView.m_ScrollViewObject = tabs;
		screen.m_StageParent = part();
		screen.m_MapTexture = part().AddComponent<UITexture>();
		screen.m_MapRoadTexture = part().AddComponent<UITexture>();
		screen.m_MapRoadTexture.material = new Material((Shader)null);
		screen.m_LeftBtn = part().AddComponent<UIButton>();
		screen.m_RightBtn = part().AddComponent<UIButton>();
		screen.m_objClearItem = part();
		screen.m_UIRepositionScript = part().AddComponent<UIRepositionScript>();
		screen.m_RewardTitle = part().AddComponent<UILabel>();
		screen.m_UIItemIcon = new UIItemIconStageReward[0];
		screen.m_EventBuffList = new BuffIconInfo[0];
		if (Resources.Load("UI/StageItem", typeof(GameObject)) == null)
		{
			GameObject marker = NGUITools.AddChild(s_assets);
			StageItem item = marker.AddComponent<StageItem>();
			item.m_LabelStageNumber = NGUITools.AddChild(marker).AddComponent<UILabel>();
			item.m_SpriteDoor = NGUITools.AddChild(marker).AddComponent<UISprite>();
			item.m_SpriteMob = NGUITools.AddChild(marker).AddComponent<UISprite>();
			item.m_ClearObject = NGUITools.AddChild(marker);
			item.m_IconObj = NGUITools.AddChild(marker);
			item.m_FirstItem = NGUITools.AddChild(marker);
			item.m_LabelFirstItem = NGUITools.AddChild(marker).AddComponent<UILabel>();
			Resources.AddAsset("UI/StageItem", marker);
		}
		screen.MyGameState = state;
		state.MySequence = screen;
		root.SetActive(true);
		root.SendMessage("OnActivateWindow");
		return screen;
	}

	static Transform Stage(StageSelectSequence screen, int number)
	{
		return screen.m_StageParent.transform.Find("Stage_" + number);
	}

	[Fact]
	public void StageSelectShowsTheThemesWithTheirStagesAndRefusesAStageNotYetOpen()
	{
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		byte[] cleared = user.UserInfo2Game.QuestClearNo;
		user.UserInfo2Game.QuestClearNo = new byte[3];	// nothing cleared: only the first stage is open
		QuestProperty first = Table<QuestTable, QuestProperty>.GetProperty(QUEST);
		StageSelectState state = IngamePlay.Instance.OnlyAddGameState<StageSelectState>(StateType.Game_StageSelectUIState);
		state.Quest = first;
		state.StageTheme = 0;
		try
		{
			StageSelectSequence screen = StageScreen(state);

			// Both themes have stages; the first shows its two, placed by the position table.
			Assert.Equal(new[] { true, true }, new[] { screen.m_ThemeTabScrollView.ThemeDic[0], screen.m_ThemeTabScrollView.ThemeDic[1] });
			Assert.Equal(2, screen.m_StageParent.transform.childCount);
			Assert.Equal(new Vector3(200, 100, 0), Stage(screen, 2).localPosition);
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("StageSelect_Theme_Map1").text, screen.m_StageMapName.text);
			Assert.False(screen.m_LeftBtn.gameObject.activeSelf);
			Assert.True(screen.m_RightBtn.gameObject.activeSelf);

			// The second stage is locked until the first is cleared: choosing it is refused.
			QuestManager.Instance.selectedquest = null;
			Stage(screen, 2).gameObject.SendMessage("OnBtnStage");
			Assert.Null(QuestManager.Instance.selectedquest);
			Stage(screen, 1).gameObject.SendMessage("OnBtnStage");
			Assert.Same(first, QuestManager.Instance.selectedquest);

			// The next theme shows its own stages.
			screen.gameObject.SendMessage("OnBtnRight");
			StartedProgram.RunUntil(() => false, 1);	// the old markers go at the frame's end
			Assert.Equal(1, state.StageTheme);
			Assert.Equal(new Vector3(100, 0, 0), Stage(screen, 2).localPosition);
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("StageSelect_Theme_Map2").text, screen.m_StageMapName.text);
			Assert.True(screen.m_LeftBtn.gameObject.activeSelf);
			Assert.False(screen.m_RightBtn.gameObject.activeSelf);
		}
		finally
		{
			user.UserInfo2Game.QuestClearNo = cleared;
		}
	}

	[Fact]
	public void TheStageScreenShowsTheSameStagesEachTimeItGetsTheFocusBack()
	{
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		byte[] cleared = user.UserInfo2Game.QuestClearNo;
		user.UserInfo2Game.QuestClearNo = new byte[3];
		StageSelectState state = IngamePlay.Instance.OnlyAddGameState<StageSelectState>(StateType.Game_StageSelectUIState);
		state.Quest = Table<QuestTable, QuestProperty>.GetProperty(QUEST);
		state.StageTheme = 0;
		try
		{
			StageSelectSequence screen = StageScreen(state);

			// The window manager activates the screen again each time the focus comes back to it.
			screen.gameObject.SendMessage("OnActivateWindow");
			screen.gameObject.SendMessage("OnActivateWindow");
			StartedProgram.RunUntil(() => false, 1);	// the old markers go at the frame's end

			Assert.Equal(2, screen.m_StageParent.transform.childCount);
			Assert.Equal(new Vector3(200, 100, 0), Stage(screen, 2).localPosition);
		}
		finally
		{
			user.UserInfo2Game.QuestClearNo = cleared;
		}
	}

	public void Dispose()
	{
		StateMachine machine = Main.Instance.Machine;
		try
		{
			if (machine.GetCurrentState(StateGroupType.Game) != m_below)
				machine.PopState(m_below.Statetype);
		}
		catch (Exception e) { Console.WriteLine(e); }
		WorldManager.Instance.BattleField = m_field;
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		user.Characters.Remove(m_hero);
		user.UserInfo2Game.LeaderCharacterUID = m_oldLeader;
		user.UserInfo2Game.QuestPetUID = m_oldPets;
		user.UserInfo2Inven.PetInvenSize = m_oldInven[0];
		user.UserInfo2Inven.ItemInvenSize = m_oldInven[1];
		foreach (GameObject go in m_made)
			UnityEngine.Object.Destroy(go);
		// The battle scene goes with its quest manager; its answer handlers stay with it.
		UnityEngine.Object.Destroy(WorldManager.Instance.GetComponent<QuestManager>());
		StartedProgram.RunUntil(() => false, 2);
		WorldManager.Instance.Friendly.RemoveAll(chr => chr == null);
	}

	static State Current { get { return Main.Instance.Machine.GetCurrentState(StateGroupType.Game); } }

	// The party screen's start button, as the quest the stage screen chose.
	void ClickStart(int activity)
	{
		QuestManager.Instance.selectedquest = Table<QuestTable, QuestProperty>.GetProperty(QUEST);
		cPacketManager.Instance.GetUserInfoResult().UserInfo2Inven.Activity = (ushort)activity;
		m_window.gameObject.SendMessage("OnClickStart");
	}

	static PKT_StartQuest StartPacket { get { return cLinkManager.Instance.GetComponent<PKT_StartQuest>(); } }

	[Fact]
	public void StartingAStageSendsQuestStartAndItsAnswerEntersTheQuest()
	{
		ClickStart(10);
		// No pet is equipped: the empty-pet question comes first, and OK goes on.
		Assert.True(m_emptyPet.gameObject.activeInHierarchy);
		m_emptyPet.gameObject.SendMessage("OnClickOK");

		Assert.Equal(QUEST, StartPacket.payload.questIndex);
		Assert.True(StartedProgram.RunUntil(() => Current is QuestPlayState, 100));
		Assert.True(WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_Quest));
		Assert.Equal(HERO_UID, WorldManager.Instance.MainCharacter.Chrdatainfo.CharacterUID);
		Assert.Same(QuestManager.Instance.selectedquest, QuestManager.Instance.LastQuest);
		Assert.True(StartedProgram.RunUntil(() => !WorldManager.Instance.StopFight, 200));
	}

	[Fact]
	public void TheQuestHeroTakesItsCharacterLevelWithoutWritingItIntoItsClassRow()
	{
		CharacterProperty row = Table<CharacterTable, CharacterProperty>.GetProperty(m_hero.Index);
		int rowLevel = row.Level;

		Character hero = EnterQuest();

		// The hero has its own copy of the class row, at the character's level; the row that later
		// characters of the class are made from keeps its own.
		Assert.Equal(m_hero.CharLevel, hero.Property.Level);
		Assert.Equal(rowLevel, row.Level);
		Assert.NotSame(row, hero.Property);
	}

	[Fact]
	public void InTheQuestAHeroWithAnHPRecoveryRateRegainsHPEachRecoverTime()
	{
		m_hero.CharLevel = 190;	// the hero's level row with a recovery rate of a twentieth of its HP
		Character hero = EnterQuest();
		hero.TotalHP = hero.TotalMaxHP / 2;
		int hp = hero.TotalHP;

		float recoverTime = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.RECOVER_TIME);
		Assert.True(StartedProgram.RunUntil(() => hero.TotalHP > hp, (int)(2 * recoverTime / EngineLoop.FrameTime)));
	}

	[Fact]
	public void AStageThePlayerLacksTheActivityForIsRefusedWithTheStaminaShopAlarm()
	{
		StartPacket.payload.questIndex = 0;

		ClickStart(4);
		StartedProgram.RunUntil(() => false, 5);

		Assert.Equal(0, StartPacket.payload.questIndex);
		Assert.False(Current is QuestPlayState);
		Assert.True(m_alarm.gameObject.activeInHierarchy);
		Assert.Equal("Not enough activity.", m_alarm.m_CommentLabel.text);
	}

	// The quest entered from the party screen, until its fight starts.
	Character EnterQuest()
	{
		ClickStart(10);
		m_emptyPet.gameObject.SendMessage("OnClickOK");
		Assert.True(StartedProgram.RunUntil(() => Current is QuestPlayState, 100));
		Assert.True(StartedProgram.RunUntil(() => !WorldManager.Instance.StopFight, 300));
		return WorldManager.Instance.MainCharacter;
	}

	[Fact]
	public void AQuestEnteredOnItsMapAlreadyLoadedHidesThePartyForTheSpawnEffectBeforeTheFight()
	{
		// The map's scene is already there when the answer comes: its SpawnPlayer marker and its
		// monster positions.
		ClickStart(10);
		m_emptyPet.gameObject.SendMessage("OnClickOK");
		Make("SpawnPlayer");
		WorldManager.Instance.Mobpos = MonsterPosition.Load("Ch00/QuestField01");
		Assert.True(StartedProgram.RunUntil(() => Current is QuestPlayState, 100));

		// The party comes in through the spawn effect, and only then does the fight start.
		Character hero = WorldManager.Instance.MainCharacter;
		bool hidden = false;
		Assert.True(StartedProgram.RunUntil(() => (hidden |= !hero.gameObject.activeSelf) && !WorldManager.Instance.StopFight, 300));
	}

	// As the engine's physics would: a body enters a trigger sphere.
	static void Enter(Component trigger, Component body)
	{
		trigger.gameObject.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
	}

	// The map's monster: its spawn bot comes within the hero's sight and becomes the monster.
	static Character MeetTheMonster()
	{
		Monster spawn = WorldManager.Instance.Mobpos.Monsters.Find(m => m.ID == 2001);
		Assert.True(StartedProgram.RunUntil(() => spawn.bot != null, 30));
		Enter(MouseInput.Instance.Botmanager, spawn.bot.transform);
		return spawn.ownercharacter;
	}

	// The attack clip's hit event spawns the hit sphere, which then touches the victim.
	static void Hit(Character attacker, Character victim)
	{
		attacker.MyAnimationCallBack.SpawnTriShape("QuestHit");
		Enter(Array.Find((TriggerShape[])UnityEngine.Object.FindObjectsOfType(typeof(TriggerShape)), x => x.Owner == attacker && !x.IsContainVisitor(victim)), victim);
	}

	static bool Is(Character chr, StateGroupType group, StateType type)
	{
		return chr.Machine.IsEnable(group, type);
	}

	// The hero closes on the monster (its agent would walk it there) and hits on each attack until it dies.
	static void Fight(Character hero, Character mob)
	{
		Enter(hero.AICombat, mob);
		bool chased = false;
		Assert.True(StartedProgram.RunUntil(() => (chased |= Is(hero, StateGroupType.AI, StateType.AI_Chase)) && Is(hero, StateGroupType.Character, StateType.run), 60));
		hero.transform.position = mob.transform.position - new Vector3(0, 0, 1.5f);
		for (int i = 0; i < 5 && !mob.IsDead; i++)
		{
			Assert.True(StartedProgram.RunUntil(() => Is(hero, StateGroupType.Character, StateType.attack), 60));
			Hit(hero, mob);
		}
	}

	[Fact]
	public void InTheFightTheHeroChasesAndAttacksAndItsHitsKillTheMonsterCountedByTheWorld()
	{
		Character hero = EnterQuest();
		Character mob = MeetTheMonster();
		Assert.True(Is(mob, StateGroupType.Character, StateType.stand) && Is(mob, StateGroupType.AI, StateType.AI_Control));

		Enter(hero.AICombat, mob);
		bool chased = false;
		Assert.True(StartedProgram.RunUntil(() => (chased |= Is(hero, StateGroupType.AI, StateType.AI_Chase)) && Is(hero, StateGroupType.Character, StateType.run), 60));
		hero.transform.position = mob.transform.position - new Vector3(0, 0, 1.5f);
		Assert.True(StartedProgram.RunUntil(() => Is(hero, StateGroupType.AI, StateType.AI_AttackWeakState) && Is(hero, StateGroupType.Character, StateType.attack), 60));

		Hit(hero, mob);
		Assert.True(Is(mob, StateGroupType.Character, StateType.damage));
		Assert.InRange(mob.TotalHP, 1, 79);
		Assert.Equal(0, WorldManager.Instance.KillCount);

		Assert.True(StartedProgram.RunUntil(() => Is(hero, StateGroupType.Character, StateType.attack), 60));
		Hit(hero, mob);
		Assert.True(Is(mob, StateGroupType.Character, StateType.die));
		Assert.Equal(1, WorldManager.Instance.KillCount);
		Assert.Equal(20f, QuestManager.Instance.AccumExp);
		Assert.Equal(10, QuestManager.Instance.AccumGold);
	}

	[Fact]
	public void ABurningTriggerHitsTheMonsterStayingInItAgainEachPeriod()
	{
		Character hero = EnterQuest();
		Character mob = MeetTheMonster();

		hero.MyAnimationCallBack.SpawnTriShape("QuestBurn");
		TriggerShape burn = Array.Find((TriggerShape[])UnityEngine.Object.FindObjectsOfType(typeof(TriggerShape)), x => x.Owner == hero && x.Property.Name == "QuestBurn");
		Enter(burn, mob);
		int hp = mob.TotalHP;
		Assert.InRange(hp, 1, 79);

		// Still inside once its period has passed, the monster is hit again.
		float next = Time.time + burn.Property.Periodic;
		Assert.True(StartedProgram.RunUntil(() => Time.time >= next, 30));
		burn.gameObject.SendMessage("OnTriggerStay", mob.GetComponent<Collider>());
		Assert.True(mob.TotalHP < hp);
	}

	[Fact]
	public void AClearedQuestSendsQuestClearWithTheCountsAndItsAnswerGoesToTheResult()
	{
		Character hero = EnterQuest();
		Fight(hero, MeetTheMonster());
		PKT_FinishQuest finish = cLinkManager.Instance.GetComponent<PKT_FinishQuest>();
		finish.payload.questIndex = 0;

		// The kill-all condition is met: the win effect plays, then the clear goes out.
		Assert.True(StartedProgram.RunUntil(() => finish.payload.questIndex == QUEST, 1000));
		Assert.True(finish.payload.isQuestClear);
		Assert.Equal(1, finish.payload.totalMobKillCount);
		Assert.Equal(0, finish.payload.totalBossMobKillCount);
		Assert.Equal(20, finish.payload.exp);
		Assert.Equal(10, finish.payload.gold);
		Assert.Equal(HERO_UID, finish.payload.characterUID);
		// The answer opens the result screen, whose window prefab is an engine asset.
		Assert.True(StartedProgram.RunUntil(() => Main.Instance.Machine.m_gameSequenceList.Last.Value is QuestResultUIState, 50));
	}

	[Fact]
	public void AResultRewardMissingFromTheItemTableIsHiddenAndItsStarEventPassesOver()
	{
		QuestResultAnimation reveal = RewardReveal();

		// The result names an item the item table lacks, as the unlimited mode's result hands it on.
		reveal.InitSetUI(QuestResultAnimation.AnimationType.Type1, "Reward", 999999, 1);
		Assert.False(reveal.m_RewardItem_1.m_ResultItem.activeSelf);
		// The clip's star event passes the hidden slot.
		typeof(QuestResultAnimation).GetMethod("SetStarAnimation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reveal, null);
	}

	[Fact]
	public void ATwoRewardResultWhoseFirstRewardIsAConsumablePlaysTheFollowUpClipAtItsStarEvent()
	{
		QuestResultAnimation reveal = RewardReveal();

		// A two-reward result whose first reward is a consumable, a gem pack.
		reveal.InitSetUI(QuestResultAnimation.AnimationType.Type2, "Reward", 1003, 5, 1201, 2);
		Assert.Equal("Gem pack 5", reveal.m_RewardItem_1.m_Name.text);
		// The gem pack gets no star drop, so its star event goes straight on to the follow-up clip.
		reveal.SendMessage("SetStarAnimation");
		Assert.True(reveal.m_Animation.IsPlaying("Star"));
	}

	// The reward reveal as its effect prefab holds it: the labels, two reward slots and its clips.
	QuestResultAnimation RewardReveal()
	{
		GameObject effect = Make("FX_QuestResult_01");
		effect.SetActive(false);
		QuestResultAnimation reveal = effect.AddComponent<QuestResultAnimation>();
		reveal.m_Title = NGUITools.AddChild(effect).AddComponent<UILabel>();
		reveal.m_TouchLabel = NGUITools.AddChild(effect).AddComponent<UILabel>();
		// A slot: its item icon (pet, equipment and plain item faces), name, star, area and type marks.
		Func<QuestResultAnimation.ResultItem> slot = () =>
		{
			GameObject go = NGUITools.AddChild(effect);
			Func<GameObject> part = () => NGUITools.AddChild(go);
			UIItemIcon icon = part().AddComponent<UIItemIcon>();
			icon.m_PetUI = new UIItemIcon.PetUI { m_Obj = part() };
			icon.m_ItemUI = new UIItemIcon.ItemUI { m_Obj = part(), m_ItemIcon = part().AddComponent<UISprite>() };
			icon.m_EquipItemUI = new UIItemIcon.EquipItemUI { m_Obj = part() };
			return new QuestResultAnimation.ResultItem { m_ResultItem = go, m_ItemIcon = icon, m_Name = part().AddComponent<UILabel>(),
				m_Star = part().AddComponent<UISprite>(), m_AreaSprite = part().AddComponent<UISprite>(),
				m_TypeSprite = part().AddComponent<UISprite>(), m_Reposition = go.AddComponent<UIRepositionScript>() };
		};
		reveal.m_RewardItem_1 = slot();
		reveal.m_RewardItem_2 = slot();
		reveal.m_Animation = effect.AddComponent<Animation>();
		foreach (string clip in new[] { "One", "Two", "Star" })
			reveal.m_Animation.AddClip(new AnimationClip { name = clip }, clip, 0, 10);
		effect.SetActive(true);
		return reveal;
	}

	[Fact]
	public void AQuestWhoseHeroFallsSendsQuestClearAsFailed()
	{
		Character hero = EnterQuest();
		Character mob = MeetTheMonster();
		PKT_FinishQuest finish = cLinkManager.Instance.GetComponent<PKT_FinishQuest>();
		finish.payload.questIndex = 0;
		// The hero comes within the monster's range: the monster turns on it and attacks.
		hero.transform.position = mob.transform.position - new Vector3(0, 0, 1.5f);
		Enter(mob.AICombat, hero);
		Assert.True(StartedProgram.RunUntil(() => Is(mob, StateGroupType.AI, StateType.AI_Attack) && Is(mob, StateGroupType.Character, StateType.attack), 60));

		// Worn down to its last point, the hero falls to the hit.
		hero.TotalHP = 1;
		Hit(mob, hero);
		Assert.True(Is(hero, StateGroupType.Character, StateType.die));

		Assert.True(StartedProgram.RunUntil(() => finish.payload.questIndex == QUEST, 1000));
		Assert.False(finish.payload.isQuestClear);
		Assert.Equal(0, finish.payload.totalMobKillCount);
	}
}
