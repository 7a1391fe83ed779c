using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// Seizer towers, unlimited mode, PvP and pet battles: each request goes out through the client's own
// method to the game-server stand-in, which answers with defaults, and the answer is taken in by the
// result packet and the handlers the code registers. A mode's success path ends by entering the next
// screen through IngamePlay, which needs the lobby entered; the tests stop short of that.
[Collection("Program")]
public class ModeTests : IDisposable
{
	readonly List<GameObject> m_made = new List<GameObject>();
	readonly List<CharacterDataInfo> m_characters = new List<CharacterDataInfo>();
	readonly List<State> m_states = new List<State>();
	readonly List<Component> m_madeParts = new List<Component>();
	readonly WorldManager.BattleMod m_battleField = WorldManager.Instance.BattleField;
	readonly long m_leader = User.UserInfo2Game.LeaderCharacterUID;
	readonly bool m_stopFight = WorldManager.Instance.StopFight;
	readonly WorldManager.QuestState m_questState = WorldManager.Instance.QuestComplete;
	readonly object m_hero = s_mainCharacter.GetValue(WorldManager.Instance);
	static readonly System.Reflection.FieldInfo s_mainCharacter = typeof(WorldManager).GetField("m_mainCharacter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
	readonly List<long> m_questPets = User.UserInfo2Game.QuestPetUID;

	public ModeTests()
	{
		// The platform helper is up from the program's first scene on; tables ask it for the language.
		Assert.NotNull(PlatformHelper.Instance);
	}

	public void Dispose()
	{
		// As the seizer map's state leaves it on exit.
		SingletonMonoBehaviour<SeizerManager>.Instance.StopCheckProduction();
		SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerMode = false;
		SingletonMonoBehaviour<SeizerManager>.Instance.IsCreateIcon = false;
		Seizer.TowerInfoList.Clear();
		Seizer.SelectTowerID = 0;
		User.Characters.RemoveAll(m_characters.Contains);
		User.UserInfo2Game.LeaderCharacterUID = m_leader;
		s_mainCharacter.SetValue(WorldManager.Instance, m_hero);
		User.UserInfo2Game.QuestPetUID = m_questPets;
		WorldManager.Instance.BattleField = m_battleField;
		WorldManager.Instance.StopFight = m_stopFight;
		WorldManager.Instance.QuestComplete = m_questState;
		foreach (State state in m_states)
		{
			Main.Instance.Machine.RemoveState(state);
			UnityEngine.Object.DestroyImmediate(state);
		}
		foreach (Component part in m_madeParts)
			UnityEngine.Object.DestroyImmediate(part);
		foreach (GameObject go in m_made)
		{
			// A screen's packets stop running its actions before it goes, as its state has it.
			if (go) Array.ForEach(go.GetComponents<GameSeqence>(), screen => screen.RemovePacketAction());
			if (go) UnityEngine.Object.DestroyImmediate(go);
		}
	}

	static PKT_GetSeizerInfoResult Seizer { get { return cPacketManager.Instance.GetSeizerInfoResult(); } }

	static PKT_GetUserInfoResult User { get { return cPacketManager.Instance.GetUserInfoResult(); } }

	static T Packet<T>(ePacketID id) where T : cPacket
	{
		return cPacketManager.Instance.Allocate<T>((uint)id);
	}

	GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		UnityEngine.Object.DontDestroyOnLoad(go);	// the unlimited rounds run long enough for a level change
		m_made.Add(go);
		return go;
	}

	// A game state the player is in while the mode runs, registered as the code registers it.
	T InState<T>(StateType type) where T : State
	{
		bool had = Main.Instance.Machine.GetComponent(typeof(T)) != null;
		T state = Main.Instance.Machine.GetState2<T>(StateGroupType.Game, type);
		if (!had)
			m_states.Add(state);
		return state;
	}

	// The lobby scene's IngamePlay object, which holds the PartyManager, and the battle scene's "World"
	// object with its quest manager. IngamePlay is left disabled: its Start enters the lobby.
	void Scene()
	{
		if (IngamePlay.Instance == null)
			Make("IngamePlay").AddComponent<IngamePlay>().enabled = false;
		if (IngamePlay.Instance.GetComponent<PartyManager>() == null)
			IngamePlay.Instance.gameObject.AddComponent<PartyManager>();
		if (WorldManager.Instance.GetComponent<QuestManager>() == null)
		{
			m_madeParts.Add(WorldManager.Instance.gameObject.AddComponent<QuestManager>());
			QuestManager.Instance.enabled = false;	// as its accessor leaves it until a quest starts
		}
	}

	// The lobby's window manager with its modal window: one dialog per modal type, each with a message label.
	UIModal Modals()
	{
		WindowManager windows = Make("WindowManager").AddComponent<WindowManager>();
		windows.MainUICamera = windows.gameObject.AddComponent<UICamera>();
		GameObject root = Make("ModalWindow");
		UIModal modal = root.AddComponent<UIModal>();
		GameObject camera = new GameObject("ModalCamera");
		camera.transform.parent = root.transform;
		camera.AddComponent<Camera>();
		windows.windows.Add(new Window { isModal = true, controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		foreach (ModalType type in Enum.GetValues(typeof(ModalType)))
		{
			GameObject dialog = new GameObject(type.ToString());
			dialog.transform.parent = root.transform;
			GameObject label = new GameObject("Label_Text");
			label.transform.parent = dialog.transform;
			label.AddComponent<UILabel>();
			dialog.SetActive(false);
			modal.m_ModalList.Add(dialog);
		}
		return modal;
	}

	static string Shown(UIModal modal, ModalType type)
	{
		GameObject dialog = modal.GetModal(type);
		return dialog.activeSelf ? dialog.GetComponentInChildren<UILabel>().text : null;
	}

	// A tower of the player's as the seizer info answer lists it, selected on the map.
	static SeizerTower SelectTower(int id, int level, long productDate)
	{
		SeizerTower tower = new SeizerTower();
		tower.PROTOUnmarshall(new net.fenreto.dreamc.proto.SeizerTower { towerId = id, level = level, productDate = productDate });
		Seizer.TowerInfoList[id] = tower;
		Seizer.SelectTowerID = id;
		return tower;
	}

	// The player's character chosen for seizer battles.
	void SelectCharacter(long uid, ushort index)
	{
		CharacterDataInfo character = new CharacterDataInfo();
		character.CharacterUID = uid;
		character.Index = index;
		character.CharLevel = 1;
		User.Characters.Add(character);
		m_characters.Add(character);
		Seizer.SelectCharacterUID = uid;
	}

	// A label or sprite with the material its font or atlas gives it.
	static T Widget<T>(GameObject parent) where T : UIWidget
	{
		T widget = NGUITools.AddChild(parent).AddComponent<T>();
		widget.material = new Material((Shader)null);
		return widget;
	}

	static UILabel Label(GameObject parent)
	{
		return Widget<UILabel>(parent);
	}

	static UISprite Sprite(GameObject parent)
	{
		return Widget<UISprite>(parent);
	}

	// The seizer map as its prefab holds it (the map and road textures, the tower layer, the four
	// tower-state buttons and the labels its start writes), with the tower icon prefab it places
	// and the effects the icons play; the map state's entry leaves the manager in seizer mode.
	SeizerMainSequence SeizerMap()
	{
		Scene();
		TowerIcon();
		LoadingOverlay();
		Effect("Effects/FX_Occupy_Produce_01");
		Effect("Effects/FX_Occupy_Develop_01");
		SingletonMonoBehaviour<SeizerManager>.Instance.InSeizerMode = true;
		SeizerMainState state = InState<SeizerMainState>(StateType.Game_SeizerMainState);
		GameObject go = Make("Seiger_WordMode");
		go.SetActive(false);
		SeizerMainSequence map = go.AddComponent<SeizerMainSequence>();
		map.m_usericonList = new SeizerUserIcon[0];
		map.m_mapTrans = NGUITools.AddChild(go).AddComponent<UITexture>().transform;
		map.m_roadObject = NGUITools.AddChild(go);
		map.m_roadObject.AddComponent<UITexture>().material = new Material((Shader)null);
		map.m_TowerMapTrans = NGUITools.AddChild(go).transform;
		map.m_seizerMapNameLabel = Label(go);
		map.m_towerstateInfos = new SeizerMainSequence.TowerStateInfo[4];
		for (int i = 0; i < 4; i++)
			map.m_towerstateInfos[i] = new SeizerMainSequence.TowerStateInfo { TowerObject = NGUITools.AddChild(go), Label = Label(go) };
		map.m_GuildSupportedParent = NGUITools.AddChild(go);
		map.m_GuildSupportedLabel = Label(go);
		map.m_ObjGuardTower = NGUITools.AddChild(go);
		map.m_GuardTowerCount = Label(go);
		map.m_seizerPointLabel = Label(go);
		map.m_seizerMedal = Sprite(go);
		map.m_developLimitLabel = Label(go);
		map.m_seizerLimitLabel = Label(go);
		go.SetActive(true);
		StartedProgram.RunUntil(() => false, 2);
		state.MySequence = map;
		return map;
	}

	// The tower icon prefab: its sprites, labels, gauge and markers.
	static void TowerIcon()
	{
		if (Resources.Load("UI/GameSquence/TowerObject", typeof(GameObject)) != null)
			return;
		GameObject go = NGUITools.AddChild(Holder());
		SeizerTowerIcon icon = go.AddComponent<SeizerTowerIcon>();
		icon.m_BackSprite = Sprite(go);
		icon.m_ResourceObject = NGUITools.AddChild(go);
		icon.m_IconSprite = Sprite(go);
		icon.m_TowerName = Label(go);
		icon.m_Gauge = NGUITools.AddChild(go).AddComponent<Gauge>();
		icon.m_Gauge.barTex = icon.m_Gauge.gameObject.AddComponent<UISlider>();
		icon.m_GaugeKindSprite = Sprite(go);
		icon.m_TowerResourceBackSprite = Sprite(go);
		icon.m_productfullObject = NGUITools.AddChild(go);
		icon.m_productfullObject.AddComponent<Animation>();
		icon.m_attacktowerObject = NGUITools.AddChild(go);
		icon.m_attacktowerObject.AddComponent<Animation>();
		icon.m_Star = Sprite(go);
		icon.m_SelectObject = NGUITools.AddChild(go);
		icon.m_EquipPetCount = Label(go);
		icon.m_TowerNameBackSprite = Sprite(go);
		icon.m_PetIconItembase = NGUITools.AddChild(go).AddComponent<PetIconItemBase>();
		icon.m_ObjPromote = NGUITools.AddChild(go);
		icon.m_sptPromoteStar = Sprite(go);
		icon.m_lbPromoteTitle = Label(go);
		icon.m_lbPromoteLevel = Label(go);
		Resources.AddAsset("UI/GameSquence/TowerObject", go);
	}

	// The seizer info answer listing the player's towers, as the server sends it.
	static void SeizerInfo(params net.fenreto.dreamc.proto.SeizerTower[] towers)
	{
		Proto_GetSeizerInfoResult answer = new Proto_GetSeizerInfoResult();
		answer.towerInfoList.AddRange(towers);
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetSeizerInfoResult, PacketTests.Encode(answer));
	}

	static SeizerTowerIcon Icon(SeizerMainSequence map, int tower)
	{
		Transform placed = map.m_TowerMapTrans.Find("TOWER_" + tower);
		return placed == null ? null : placed.GetComponentInChildren<SeizerTowerIcon>();
	}

	[Fact]
	public void SeizerMapHoldsThePlayersTowers()
	{
		// The map's info is asked for; the stand-in's answer lists no towers, and the list is the
		// server's.
		Seizer.TowerInfoList[9] = new SeizerTower();
		Assert.True(StartedProgram.Answered(ePacketID.PKT_GetSeizerInfoResult, () => cLinkManager.Instance.GetSeizerInfo()));
		Assert.Empty(Seizer.TowerInfoList);

		// An answer listing the castle at level 2 and the gold mine at level 5; each produces by its
		// level's row.
		SeizerInfo(new net.fenreto.dreamc.proto.SeizerTower { towerId = 1, level = 2, state = 100 }, new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 5, state = 100 });
		Assert.Equal(new[] { 1, 3 }, new List<int>(Seizer.TowerInfoList.Keys).ToArray());
		Assert.Equal(new[] { 20, 200, 50, 500 }, new[] { Seizer.TowerInfoList[1].ProductionPoint, Seizer.TowerInfoList[1].ProductionMax, Seizer.TowerInfoList[3].ProductionPoint, Seizer.TowerInfoList[3].ProductionMax });

		// The map places the first map's towers, each held one with its name and level; the tower
		// placed on the next map is left off.
		SeizerMainSequence map = SeizerMap();
		Assert.Equal(new[] { "Castle", "Mithril Mine", "Gold Mine" }, new[] { Icon(map, 1).m_TowerName.text, Icon(map, 2).m_TowerName.text, Icon(map, 3).m_TowerName.text });
		Assert.Equal(new[] { "Star_02", "", "Star_05" }, new[] { Icon(map, 1).m_Star.spriteName, Icon(map, 2).m_Star.spriteName, Icon(map, 3).m_Star.spriteName });
		Assert.Null(Icon(map, 4));
	}

	[Fact]
	public void TowerPetIsSetAndProductCollected()
	{
		// Ten minutes of production at 10 a minute, up to the level's maximum of 100.
		SeizerTower tower = SelectTower(3, 1, 10 * 60 * 1000);
		Assert.Equal(100, tower.ProgressProduction);

		// The tower's pet screen sends the tower, the pet and its slot.
		Assert.True(StartedProgram.Answered(ePacketID.PKT_SetSeizerPetResult, () => cLinkManager.Instance.SetSeizerPet(false, (long)Seizer.SelectTowerID, 55L, 1, 0, 0, 0)));
		Proto_SetSeizerPet set = (Proto_SetSeizerPet)Packet<PKT_SetSeizerPet>(ePacketID.PKT_SetSeizerPet).getPayload();
		Assert.Equal(new long[] { 3, 0, 55, 1 }, new long[] { set.towerId, set.characterUid, set.petUid, set.arrayIndex });

		// Collecting sends what the tower produced and keeps it, in exchange units, for the result popup.
		Assert.True(StartedProgram.Answered(ePacketID.PKT_GetSeizerTowerProductResult, () => cLinkManager.Instance.GetSeizerTowerProduct()));
		Proto_GetSeizerTowerProduct product = (Proto_GetSeizerTowerProduct)Packet<PKT_GetSeizerTowerProduct>(ePacketID.PKT_GetSeizerTowerProduct).getPayload();
		Assert.Equal(new[] { 3 }, product.towerId);
		Assert.Equal(new[] { 100 }, product.towerResource);
		Assert.Equal(20, SeizerManager.Instance.OldProcutSavePoint[3]);
	}

	// A notification as the server puts it in a result's notifyList.
	static NotifyInfo Notification(NotifyType type, object payload)
	{
		return new NotifyInfo { notifyType = type, payload = PacketTests.Encode(payload) };
	}

	[Fact]
	public void TowerIsUpgradedUpToItsMaxLevelAndNoFurther()
	{
		UIModal modal = Modals();
		SeizerInfo(new net.fenreto.dreamc.proto.SeizerTower { towerId = 1, level = 1, state = 100 }, new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 1, state = 100 });
		SeizerMainSequence map = SeizerMap();
		SeizerManager manager = SingletonMonoBehaviour<SeizerManager>.Instance;
		SeizerTower tower = Seizer.TowerInfoList[3];
		Seizer.SelectTowerID = 3;
		int max = SeizerTowerInfoTable.GetTowerInfoProerty(3).MaxLevel;
		for (int level = 1; level < max; level++)
		{
			// The tower's menu offers the upgrade, and the upgrade screen sends it; the answer keeps
			// the level the tower had, for the upgrade log.
			manager.InitCheck((TOWER_STATE)tower.State, 3, tower.Level);
			Assert.True(manager.CheckButtonTower(SEIZER_MENU.Upgrade));
			Assert.True(StartedProgram.Answered(ePacketID.PKT_UpgradeSeizerTowerResult, () => cLinkManager.Instance.StartUpgradeSeizer(false)));
			Assert.Equal(level, Packet<PKT_UpgradeSeizerTowerResult>(ePacketID.PKT_UpgradeSeizerTowerResult).OldSeizerTowerLevel);

			// The server's answer carries the tower upgrading with no time left, and the map
			// finishes it: a level up, producing by the next level's row.
			Proto_UpgradeSeizerTowerResult answer = new Proto_UpgradeSeizerTowerResult();
			answer.notifyList.Add(Notification(NotifyType.ADD_SEIZER_TOWER, new NotifyAddSeizerTowerInfo { towerInfo = new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = level, state = (int)TOWER_STATE.UPGRADE } }));
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_UpgradeSeizerTowerResult, PacketTests.Encode(answer));
			Assert.Equal(level + 1, tower.Level);
			Assert.Equal(SeizerProductionTable.GetSeizerProductionProperty(SEIZER_RESOURCE_TYPE.GOLD, SEIZER_TOWER_TYPE.MY_SEIZE, level + 1).ProductMax, tower.ProductionMax);
		}

		// At its last level the menu offers no upgrade, and the upgrade button is refused.
		manager.InitCheck((TOWER_STATE)tower.State, 3, tower.Level);
		Assert.False(manager.CheckButtonTower(SEIZER_MENU.Upgrade));
		map.OnClickMenu(SEIZER_MENU.Upgrade);
		Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERTOWERINFO_UPGRADE_ERROR").text, Shown(modal, ModalType.ModalType_NewOK));
	}

	[Fact]
	public void AnUpgradingTowerIsCountedOnceAmongTheOwnedTowers()
	{
		Modals();
		// Two owned towers; the answer to an upgrade moves the gold mine from producing to
		// upgrading, and the map's owned count still counts it once.
		SeizerInfo(new net.fenreto.dreamc.proto.SeizerTower { towerId = 1, level = 1, state = 100 }, new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 1, state = 100 });
		SeizerMainSequence map = SeizerMap();
		Seizer.SelectTowerID = 3;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_UpgradeSeizerTowerResult, () => cLinkManager.Instance.StartUpgradeSeizer(false)));
		Proto_UpgradeSeizerTowerResult answer = new Proto_UpgradeSeizerTowerResult();
		answer.notifyList.Add(Notification(NotifyType.ADD_SEIZER_TOWER, new NotifyAddSeizerTowerInfo { towerInfo = new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 1, state = (int)TOWER_STATE.UPGRADE } }));
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_UpgradeSeizerTowerResult, PacketTests.Encode(answer));
		Assert.Equal(2, Seizer.GetSeizerPossibleTotalCount());
		int limit = SeizerMedalTable.MedalList[User.UserInfo2Seizer.MarkGrade].LimitOwn;
		Assert.Equal(string.Format("[{0}]{1}/{2}[-]", GameUtil.COLOR_WHITE, 2, limit), map.m_seizerLimitLabel.text);
	}

	[Fact]
	public void PlunderIsFoundStartedAndFinishedWithItsTokens()
	{
		Scene();
		SelectCharacter(21, 101);
		// The ready screen picked a guild friend into the party, as its SetFriendPet does.
		BuddyInfo friend = new BuddyInfo { PetIndex = 301, PetLevel = 5, UserUID = 7100071 };
		PartyManager.Instance.SeizerMemberList.Clear();
		PartyManager.Instance.SeizerMemberList.Add(friend);
		// A found plunder always carries the opponent's tower; the stand-in's empty answer leaves
		// the tower put here in place, as if the server had sent it.
		PKT_FindPlunderSeizerResult found = Packet<PKT_FindPlunderSeizerResult>(ePacketID.PKT_FindPlunderSeizerResult);
		((Proto_FindPlunderSeizerResult)found.getPayload()).plunderTower = new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 1 };
		Assert.True(StartedProgram.Answered(ePacketID.PKT_FindPlunderSeizerResult, () => cLinkManager.Instance.FindPlunderSeizer(true)));
		Assert.Equal(21L, ((Proto_FindPlunderSeizer)Packet<PKT_FindPlunderSeizer>(ePacketID.PKT_FindPlunderSeizer).getPayload()).characterUid);

		// Each step hands the server's token of the step before back to it.
		((Proto_FindPlunderSeizerResult)found.getPayload()).token = 77;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_StartPlunderSeizerResult, () => cLinkManager.Instance.StartPlunderSeizer()));
		Assert.Equal(77L, ((Proto_StartPlunderSeizer)Packet<PKT_StartPlunderSeizer>(ePacketID.PKT_StartPlunderSeizer).getPayload()).token);
		Assert.Equal(7100071L, ((Proto_StartPlunderSeizer)Packet<PKT_StartPlunderSeizer>(ePacketID.PKT_StartPlunderSeizer).getPayload()).party);	// the friend comes along

		((Proto_StartPlunderSeizerResult)Packet<PKT_StartPlunderSeizerResult>(ePacketID.PKT_StartPlunderSeizerResult).getPayload()).token = 88;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_FinishPlunderSeizerResult, () => cLinkManager.Instance.FinishPlunderSeizer(3, true)));
		PKT_FinishPlunderSeizer finish = Packet<PKT_FinishPlunderSeizer>(ePacketID.PKT_FinishPlunderSeizer);
		Proto_FinishPlunderSeizer sent = (Proto_FinishPlunderSeizer)finish.getPayload();
		Assert.True(sent.isWin);
		Assert.Equal(3, sent.formPetLiveState);
		Assert.Equal(88L, sent.token);
		Assert.Equal(101, finish.CharIndex);
		// The friend's pet was never called in the battle (the quest starts with it unused), so the
		// finish reports no party pet and no reuse time.
		Assert.False(QuestManager.Instance.IsFriendPetUse);
		Assert.Equal(0L, sent.party);
		Assert.Equal(0, sent.dummyUseSec);
		PartyManager.Instance.SeizerMemberList.Clear();
	}

	[Fact]
	public void RankBattleIsFoundStartedAndFinishedWithItsTokens()
	{
		Scene();
		SelectCharacter(21, 201);
		SelectTower(3, 1, 0);
		Assert.True(StartedProgram.Answered(ePacketID.PKT_FindRankBattleSeizerResult, () => cLinkManager.Instance.FindRankBattleSeizer()));
		Proto_FindRankBattleSeizer find = (Proto_FindRankBattleSeizer)Packet<PKT_FindRankBattleSeizer>(ePacketID.PKT_FindRankBattleSeizer).getPayload();
		Assert.Equal(21L, find.characterUid);
		Assert.Equal(3, find.towerId);

		((Proto_FindRankBattleSeizerResult)Packet<PKT_FindRankBattleSeizerResult>(ePacketID.PKT_FindRankBattleSeizerResult).getPayload()).token = 66;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_StartRankBattleSeizerResult, () => cLinkManager.Instance.StartRankBattleSeizer()));
		Assert.Equal(66L, ((Proto_StartRankBattleSeizer)Packet<PKT_StartRankBattleSeizer>(ePacketID.PKT_StartRankBattleSeizer).getPayload()).token);

		// The rank battle is fought in its own state, which gives the formation sent with the result.
		InState<SeizerRankingModeState>(StateType.Game_SeizerRankingModeState);
		((Proto_StartRankBattleSeizerResult)Packet<PKT_StartRankBattleSeizerResult>(ePacketID.PKT_StartRankBattleSeizerResult).getPayload()).token = 67;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_FinishRankBattleSeizerResult, () => cLinkManager.Instance.FinishRankBattleSeizer(2, false)));
		PKT_FinishRankBattleSeizer finish = Packet<PKT_FinishRankBattleSeizer>(ePacketID.PKT_FinishRankBattleSeizer);
		Proto_FinishRankBattleSeizer sent = (Proto_FinishRankBattleSeizer)finish.getPayload();
		Assert.False(sent.isWin);
		Assert.Equal(2, sent.formPetLiveState);
		Assert.Equal(67L, sent.token);
		Assert.Equal(201, finish.CharIndex);
	}

	[Fact]
	public void UnlimitedStartsAndItsFinishSendsRoundPointsAndToken()
	{
		Scene();
		UIModal modal = Modals();
		WindowManager.Instance.MainUIWindow = Make("MainUI");	// the win effect plays over it
		Effect("UI/Effects/FX_Battle_Win_01");
		PvpModeState pvpMode = InState<PvpModeState>(StateType.Game_PvpModeState);
		pvpMode.IsSendUnlimitedInfo = true;
		PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.Unlimited;
		PlatformHelper.Instance.secUnlimitedEnergy.SetValue(5);

		// The start asks first; its OK sends the start, and the answer has the mode's screens ask anew.
		PartyManager.Instance.UnlimitedStart(null);
		Assert.Equal("Start for 5 energy?", Shown(modal, ModalType.ModalType_NewOKNO));
		modal.SendMessage("OnOK");
		Assert.True(StartedProgram.RunUntil(() => !pvpMode.IsSendUnlimitedInfo));
		Proto_StartUnlimited start = (Proto_StartUnlimited)Packet<PKT_StartUnlimited>(ePacketID.PKT_StartUnlimited).getPayload();
		Assert.False(start.isUseGem);
		Assert.False(start.isRoundJump);

		// The battle scene after the mode's map loads: its monsters, the round panel, and the unlimited
		// quest started as the mode's state starts it; the load's end begins the first round.
		((Proto_StartUnlimitedResult)Packet<PKT_StartUnlimitedResult>(ePacketID.PKT_StartUnlimitedResult).getPayload()).token = 55;
		WorldManager.Instance.Mobpos = MonsterPosition.Load("Ch00/QuestField01");
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_Quest | WorldManager.BattleMod.BattleMod_Unlimited;
		WorldManager.Instance.StopFight = false;
		RoundPanel();
		LoadingScreen();
		UnlimitedManager unlimited = UnlimitedManager.Instance;
		m_made.Add(unlimited.gameObject);
		unlimited.Init();
		QuestManager quest = QuestManager.Instance;
		SelectCharacter(31, 901);
		User.UserInfo2Game.LeaderCharacterUID = 31;
		User.UserInfo2Game.QuestPetUID = new List<long> { 0, 0, 0 };
		quest.selectedquest = QuestTable.GetUnlimitedProperty();
		quest.ConditionList = quest.selectedquest.ConditionList;
		quest.StartQuest();
		unlimited.UnlimitedPreLoad();
		unlimited.IsUnlimitedModeStart = true;
		quest.FindNextProgressList();
		Assert.True(StartedProgram.RunUntil(() => unlimited.IsStart));
		Assert.Equal(1, unlimited.CurrentRound);
		Assert.Equal(100, unlimited.AccumTargetPoint);

		// (The hero the mode's state creates stands on the field; only its score bonus is read.)
		GameObject hero = Make("Hero");
		hero.SetActive(false);
		s_mainCharacter.SetValue(WorldManager.Instance, hero.AddComponent<Character>());

		// The round spawns its spawn row's monsters on the field at the map's group spawn, one each
		// spawn time up to the row's count, each carrying the balance row of its type, round and group.
		SpawnGroupProperty row = SpawnGroupTable.GetUnlimitedRandomMonster(1);
		Predicate<Monster> spawned = mob => mob.DistanceNotInfluence;
		Assert.True(StartedProgram.RunUntil(() => WorldManager.Instance.Mobpos.Monsters.FindAll(spawned).Count == row.Count1, 200));
		StartedProgram.RunUntil(() => false, 60);	// another spawn time: no more
		List<Monster> mobs = WorldManager.Instance.Mobpos.Monsters.FindAll(spawned);
		Assert.Equal(row.Count1, mobs.Count);
		UnlimitedBalanceProperty balance = UnlimitedBalanceTable.GetBalanceProperty(row.TYPE1, 1, row.GROUP_ID);
		Assert.NotNull(balance);
		Assert.All(mobs, mob => Assert.Same(balance, mob.UnlimitedBalaceInfo));
		Assert.All(mobs, mob => Assert.NotNull(mob.bot));
		m_made.AddRange(mobs.ConvertAll(mob => mob.bot));

		// The spawned monsters stand idle; with the hero walked off farther than 16 units they are
		// kept all the same (their distance has no influence), not destroyed and made anew each frame.
		Assert.All(mobs, mob => Assert.False(mob.IsMoving || mob.Active));
		List<GameObject> bots = mobs.ConvertAll(mob => mob.bot);
		hero.transform.position = new Vector3(0, 0, 30);
		StartedProgram.RunUntil(() => false, 3);
		Assert.Equal(bots, mobs.ConvertAll(mob => mob.bot));
		hero.transform.position = Vector3.zero;

		// A spawned monster dies before the hero: its points, the time left and the clear reach the
		// target, the round is cleared and the next begins.
		int remain = UnlimitedPanel.Instance.RemainTime;
		Kill(quest);
		Assert.True(StartedProgram.RunUntil(() => unlimited.CurrentRound == 2 && unlimited.IsStart && !WorldManager.Instance.StopFight, 200));
		Assert.Equal(5, unlimited.AccumGold);
		Assert.Equal(100 + 200 + remain, unlimited.AccumPoint);

		// Round 3's target is set from its own row, so one kill falls short of it and the round goes
		// on; the next kill clears it.
		Kill(quest);
		Assert.True(StartedProgram.RunUntil(() => unlimited.CurrentRound == 3 && unlimited.IsStart && !WorldManager.Instance.StopFight, 200));
		Assert.Equal(unlimited.AccumPoint + UnlimitedBattleRewardTable.GetRewardProperty(3).TargetAddPoint, unlimited.AccumTargetPoint);
		Kill(quest);
		StartedProgram.RunUntil(() => false, 5);
		Assert.Equal(3, unlimited.CurrentRound);
		Kill(quest);
		Assert.True(StartedProgram.RunUntil(() => unlimited.CurrentRound == 4 && unlimited.IsStart && !WorldManager.Instance.StopFight, 200));

		// Round 4 is the last (UNLIMITED_MAX_ROUND): its clear wins the mode instead of starting a
		// round, and the win's effect ends by sending the finish with the round reached, the points
		// and gold, and the start's token; the battle's quest manager takes the answer (and goes on
		// to the result screen, which needs the lobby).
		IngamePlay.Instance.IsReviewQuest = 0;
		Kill(quest);
		Assert.True(unlimited.IsRoundClear);
		Assert.True(StartedProgram.RunUntil(() => IngamePlay.Instance.IsReviewQuest == 1, 1000));
		Assert.Equal(4, unlimited.CurrentRound);
		Proto_FinishUnlimited finish = (Proto_FinishUnlimited)Packet<PKT_FinishUnlimited>(ePacketID.PKT_FinishUnlimited).getPayload();
		Assert.Equal(new long[] { 4, unlimited.AccumPoint, 5 * 5, 55 }, new long[] { finish.finishRound, finish.point, finish.mobKillGold, finish.token });
	}

	// A spawned monster of the round dies before the hero, and the quest checks its points.
	void Kill(QuestManager quest)
	{
		GameObject mob = Make("Mob");
		mob.SetActive(false);
		DeadState dead = mob.AddComponent<DeadState>();
		dead.Owner = mob.AddComponent<Character>();
		WorldManager.Instance.Mobpos.Monsters.Add(new Monster { ownercharacter = dead.Owner, bot = Make("Bot"), Spawn_Type = SPAWN_GROUP_TYPE.NORMAL });
		quest.TestQuestCondition(dead);
	}

	// The loading overlay prefab a finish request shows.
	static void LoadingOverlay()
	{
		if (Resources.Load("UI/LoadingTimerPanel", typeof(GameObject)) == null)
		{
			GameObject loading = new GameObject("LoadingTimerPanel");
			loading.SetActive(false);
			UnityEngine.Object.DontDestroyOnLoad(loading);
			Resources.AddAsset("UI/LoadingTimerPanel", loading);
		}
	}

	// An effect prefab with its one animation.
	static void Effect(string path)
	{
		if (Resources.Load(path, typeof(GameObject)) != null)
			return;
		GameObject effect = NGUITools.AddChild(Holder());
		NGUITools.AddChild(effect).AddComponent<Animation>();
		Resources.AddAsset(path, effect);
	}

	// The loading screen kept across scenes, its map load finished.
	void LoadingScreen()
	{
		GameObject loading = Make("loadingUI");
		loading.AddComponent<UIPanel>();
		loading.AddComponent<DCSceneLoader>();
		typeof(DCSceneLoader).GetField("m_sceneloadComplete", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DCSceneLoader.Instance, true);
	}

	// The battle HUD's round panel, as the unlimited scene holds it, and the loading overlay.
	static void RoundPanel()
	{
		LoadingOverlay();
		if (UnlimitedPanel.Instance != null)
			return;
		GameObject go = new GameObject("UnlimitedPanel");
		UnityEngine.Object.DontDestroyOnLoad(go);
		go.SetActive(false);
		UnlimitedPanel panel = go.AddComponent<UnlimitedPanel>();
		panel.m_UserInfoParent = NGUITools.AddChild(go);
		panel.m_StartLabelParent = NGUITools.AddChild(go);
		panel.m_RoundParent = NGUITools.AddChild(go);
		panel.m_LabelRound = NGUITools.AddChild(go).AddComponent<UILabel>();
		panel.m_GameCountLabel = NGUITools.AddChild(go).AddComponent<UILabel>();
		panel.m_DestTimeLabel = NGUITools.AddChild(go).AddComponent<UILabel>();
		panel.m_RoundAnimation = go.AddComponent<Animation>();
		go.SetActive(true);
	}

	[Fact]
	public void PvpStartsAgainstTheOpponentTheListFound()
	{
		Scene();
		// The battle list's answer names the opponent, and its handler starts the PvP against them
		// (here paid with gems).
		PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.PVP_GEM;
		PKT_GetPvpBattleListResult list = Packet<PKT_GetPvpBattleListResult>(ePacketID.PKT_GetPvpBattleListResult);
		list.m_BattleInfo.UserUID = 5;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_StartPvpExResult, () => PartyManager.Instance.StartPvp(list)));
		Proto_StartPvpEx start = (Proto_StartPvpEx)Packet<PKT_StartPvpEx>(ePacketID.PKT_StartPvpEx).getPayload();
		Assert.Equal(5L, start.opponentUserId);
		Assert.True(start.isUseGem);
	}

	[Fact]
	public void PvpStartNeedsItsEnergy()
	{
		Scene();
		UIModal modal = Modals();
		PvpBattleModeSequence screen = Make("PvpBattleMode").AddComponent<PvpBattleModeSequence>();
		PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.PVP;
		int energy = PlatformHelper.Instance.secPvpEnergy.GetValue();
		bool listed = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetPvpBattleListResult, (p, j) => { listed = true; return 0; });
		try
		{
			// Without energy the start button offers gems, and no battle list is asked for.
			PlatformHelper.Instance.secPvpEnergy.SetValue(0);
			screen.SendMessage("OnClickStart");
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("CheckPvpPlayGem").text, Shown(modal, ModalType.ModalType_NewOKNO));
			StartedProgram.RunUntil(() => false, 5);
			Assert.False(listed);

			// With the start's energy the battle list is asked for.
			modal.GetModal(ModalType.ModalType_NewOKNO).SetActive(false);
			PlatformHelper.Instance.secPvpEnergy.SetValue((int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_1vs1_START_ENERGY));
			screen.SendMessage("OnClickStart");
			Assert.True(StartedProgram.RunUntil(() => listed));
			Assert.Null(Shown(modal, ModalType.ModalType_NewOKNO));
		}
		finally
		{
			PlatformHelper.Instance.secPvpEnergy.SetValue(energy);
		}
	}

	// What a PvP battle scene holds: the HUD panel its effects play on and the battle's packet screen;
	// IngamePlay is bound to the game's state machine as the village leaves it.
	void PvpScene()
	{
		GameObject hud = Make("PvpHud");
		hud.SetActive(false);
		hud.AddComponent<ConditionUIPanel>().m_Mod = new[] { WorldManager.BattleMod.BattleMod_PVPKillState };
		hud.SetActive(true);
		Make("PVP_Packet").AddComponent<PvpPacketSequence>();
		typeof(IngamePlay).GetField("m_stmachine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(IngamePlay.Instance, Main.Instance.Machine);
		IngamePlay.Instance.m_MainUI = Make("MainUI");
		if (NewTutorialPanel.Instance == null)
			Make("TutorialPanel").AddComponent<NewTutorialPanel>();
		LoadingOverlay();
		Effect("UI/Effects/FX_Battle_Lose_01");
		if (Resources.Load("UI/TransparentBack", typeof(GameObject)) == null)
			Resources.AddAsset("UI/TransparentBack", NGUITools.AddChild(Holder()).AddComponent<UISprite>().gameObject);
		if (Resources.Load("UI/GameSquence/PVP_ResultUI", typeof(GameObject)) != null)
			return;
		// The result screen, whose win and lose parts carry the streak labels.
		PVPResultUISequence screen = ScreenPrefab<PVPResultUISequence>("UI/GameSquence/PVP_ResultUI");
		GameObject panel = screen.gameObject;
		screen.m_WinObjectInfo = new PVPResultUISequence.WINOBJECTINFO { m_Object = NGUITools.AddChild(panel) };
		screen.m_WinObjectInfo.m_WinLabel = NGUITools.AddChild(screen.m_WinObjectInfo.m_Object).AddComponent<UILabel>();
		screen.m_WinObjectInfo.m_MaxWinLabel = NGUITools.AddChild(screen.m_WinObjectInfo.m_Object).AddComponent<UILabel>();
		screen.m_LoseObjectInfo = new PVPResultUISequence.LOSEOBJECTINFO { m_Object = NGUITools.AddChild(panel) };
		screen.m_LoseObjectInfo.m_WinLabel = NGUITools.AddChild(screen.m_LoseObjectInfo.m_Object).AddComponent<UILabel>();
	}

	// An inactive holder for prefabs, so they never wake.
	static GameObject Holder()
	{
		GameObject holder = new GameObject("Assets");
		holder.SetActive(false);
		UnityEngine.Object.DontDestroyOnLoad(holder);
		return holder;
	}

	// A screen's prefab as its state loads it: the camera, its panel and the screen on the panel.
	static T ScreenPrefab<T>(string path) where T : GameSeqence
	{
		GameObject prefab = NGUITools.AddChild(Holder());
		GameObject camera = NGUITools.AddChild(prefab);
		camera.AddComponent<Camera>();
		camera.AddComponent<UICamera>();
		GameObject panel = NGUITools.AddChild(camera);
		panel.AddComponent<UIPanel>();
		Resources.AddAsset(path, prefab);
		return panel.AddComponent<T>();
	}

	[Fact]
	public void PvpFinishSendsTheOutcomeAndTokenAndItsAnswerShowsTheResult()
	{
		Scene();
		UIModal modal = Modals();
		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		PvpScene();
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_PVPKillState;
		WorldManager.Instance.QuestComplete = WorldManager.QuestState.QuestState_None;
		PvpKillState pvp = InState<PvpKillState>(StateType.Game_PvpKillState);
		pvp.VictoryState = PvpKillState.eVictoryState.None;	// as its entry leaves it
		((Proto_StartPvpExResult)Packet<PKT_StartPvpExResult>(ePacketID.PKT_StartPvpExResult).getPayload()).token = 99;
		PKT_FinishPvp finish = Packet<PKT_FinishPvp>(ePacketID.PKT_FinishPvp);
		finish.payload.win = true;
		StartedProgram.RunUntil(() => false, 2);

		try
		{
			// The hero falls: the lose effect plays, then the finish goes out with the start's token,
			// and its answer opens the result screen on the loss.
			pvp.MsgProc((int)PvpKillState.DeadSignalState.DeadSignalState_HeroDead, null);
			Assert.True(StartedProgram.RunUntil(() => Main.Instance.Machine.GetCurrentState(StateGroupType.Game) is PVPResultState, 300));
			Assert.False(finish.payload.win);
			Assert.Equal(99L, finish.payload.token);
			PVPResultUISequence screen = (PVPResultUISequence)((GameState)Main.Instance.Machine.GetCurrentState(StateGroupType.Game)).MySequence;
			Assert.False(screen.m_WinObjectInfo.m_Object.activeSelf);
			Assert.True(screen.m_LoseObjectInfo.m_Object.activeSelf);
			Assert.Equal("0", screen.m_LoseObjectInfo.m_WinLabel.text);

			// A won answer shows the win with the streak and the best one.
			Main.Instance.Machine.PopState(below.Statetype);
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_FinishPvpResult, PacketTests.Encode(new Proto_FinishPvpResult { win = true, winningStreak = 3, maxWinningStreak = 5 }));
			screen = (PVPResultUISequence)((GameState)Main.Instance.Machine.GetCurrentState(StateGroupType.Game)).MySequence;
			Assert.True(screen.m_WinObjectInfo.m_Object.activeSelf);
			Assert.False(screen.m_LoseObjectInfo.m_Object.activeSelf);
			Assert.Equal(new[] { "3", "5" }, new[] { screen.m_WinObjectInfo.m_WinLabel.text, screen.m_WinObjectInfo.m_MaxWinLabel.text });
			// From there another match is asked for; the server's refusal shows the code's message.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_StartPvpExResult, PacketTests.Encode(new Proto_StartPvpExResult { resultCode = 2 }));
			Assert.Equal("No challenges are left today.", Shown(modal, ModalType.ModalType_NewOK));
			// A refused clear of the last start (its result code is an int) shows its message too.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_PvpStartInfoClearResult, PacketTests.Encode(new Proto_PvpStartInfoClearResult { resultCode = 3 }));
			Assert.Equal(Table<PacketResultMessageTable, PacketResultMessage>.GetProperty("PvpStartInfoClear.FAILURE_NOT_ENOUGH_GAM").text, Shown(modal, ModalType.ModalType_OK));

			// A refused finish shows its message and opens no result.
			Main.Instance.Machine.PopState(below.Statetype);
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_FinishPvpResult, PacketTests.Encode(new Proto_FinishPvpResult { resultCode = 1 }));
			Assert.NotNull(Shown(modal, ModalType.ModalType_NewOK));
			Assert.Same(below, Main.Instance.Machine.GetCurrentState(StateGroupType.Game));
		}
		finally
		{
			if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != below)
				Main.Instance.Machine.PopState(below.Statetype);
		}
	}

	[Fact]
	public void PetBattleStartsAndAWonFinishShowsItsResult()
	{
		Scene();
		UIModal modal = Modals();
		PetBattleModeState petMode = InState<PetBattleModeState>(StateType.Game_PetBattleModeState);
		petMode.IsSendRankingInfo = true;
		PartyManager.Instance.StartPetPvp();
		Assert.True(StartedProgram.RunUntil(() => !petMode.IsSendRankingInfo));

		// The battle's packet screen takes the finish; with no outcome yet (the stand-in's answer is
		// not a win) the last game's outcome is the answer's and no result opens.
		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		PetBattleScene();
		PetBattlePlayState play = InState<PetBattlePlayState>(StateType.Game_PetBattlePlayState);
		play.VictoryState = PvpKillState.eVictoryState.None;
		cPacketManager.Instance.GetPetPvpInfoResult().IsLastGameWin = true;
		((Proto_StartPetPvpResult)Packet<PKT_StartPetPvpResult>(ePacketID.PKT_StartPetPvpResult).getPayload()).token = 44;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_FinishPetPvpResult, () => cLinkManager.Instance.SendFinishPetPvp(true, 10)));
		Proto_FinishPetPvp finish = (Proto_FinishPetPvp)Packet<PKT_FinishPetPvp>(ePacketID.PKT_FinishPetPvp).getPayload();
		Assert.Equal(new long[] { 1, 10, 44 }, new long[] { finish.isWin ? 1 : 0, finish.point, finish.token });
		Assert.False(cPacketManager.Instance.GetPetPvpInfoResult().IsLastGameWin);
		Assert.Same(below, Main.Instance.Machine.GetCurrentState(StateGroupType.Game));

		PKT_GetPetPvpInfoResult info = cPacketManager.Instance.GetPetPvpInfoResult();
		int rank = info.Rank;
		try
		{
			// The battle won, a won answer opens the result screen on the win, with the new rank and
			// the places gained since the mode's info.
			play.VictoryState = PvpKillState.eVictoryState.Win;
			info.Rank = 7;
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_FinishPetPvpResult, PacketTests.Encode(new Proto_FinishPetPvpResult { win = true, totalPoint = 30, totalRanking = 4 }));
			PetBattleResultInfoSequence screen = (PetBattleResultInfoSequence)((GameState)Main.Instance.Machine.GetCurrentState(StateGroupType.Game)).MySequence;
			Assert.True(screen.m_winObject.activeSelf);
			Assert.False(screen.m_loseObject.activeSelf);
			Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK").text, 4), screen.m_CurrentRanking.text);
			Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK_UP").text, 3), screen.m_RankingUpDown.text);

			// A win that reaches PETBATTLE_MAX_WIN first tells so; its OK opens the result.
			Main.Instance.Machine.PopState(below.Statetype);
			int maxWin = (int)PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.PETBATTLE_MAX_WIN);
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_FinishPetPvpResult, PacketTests.Encode(new Proto_FinishPetPvpResult { win = true, totalPoint = maxWin, totalRanking = 4 }));
			Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_WINAMX").text, maxWin), Shown(modal, ModalType.ModalType_NewOK));
			Assert.Same(below, Main.Instance.Machine.GetCurrentState(StateGroupType.Game));
			modal.SendMessage("OnOK");
			Assert.IsType<PetBattleResultInfoState>(Main.Instance.Machine.GetCurrentState(StateGroupType.Game));
		}
		finally
		{
			info.Rank = rank;
			if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != below)
				Main.Instance.Machine.PopState(below.Statetype);
		}
	}

	// What a pet battle scene holds: its packet screen, the top bar the result hides, and the result
	// screen's prefab with its win and lose parts and labels.
	void PetBattleScene()
	{
		Make("PVP_Packet").AddComponent<PvpPacketSequence>();
		typeof(IngamePlay).GetField("m_stmachine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(IngamePlay.Instance, Main.Instance.Machine);
		IngamePlay.Instance.m_MainUI = Make("MainUI");
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_PetBattle;
		if (TopinfoPanel.Instance == null)
		{
			GameObject top = Make("TopinfoPanel");
			top.SetActive(false);
			top.AddComponent<TopinfoPanel>().enabled = false;
			top.SetActive(true);
		}
		if (Resources.Load("UI/GameSquence/PetBattleResultUI", typeof(GameObject)) != null)
			return;
		PetBattleResultInfoSequence screen = ScreenPrefab<PetBattleResultInfoSequence>("UI/GameSquence/PetBattleResultUI");
		screen.m_winObject = NGUITools.AddChild(screen.gameObject);
		screen.m_loseObject = NGUITools.AddChild(screen.gameObject);
		screen.m_TitleSprite = NGUITools.AddChild(screen.gameObject).AddComponent<UISprite>();
		screen.m_CurrentRanking = NGUITools.AddChild(screen.gameObject).AddComponent<UILabel>();
		screen.m_RankingUpDown = NGUITools.AddChild(screen.gameObject).AddComponent<UILabel>();
		screen.m_CurrentPointLabel = NGUITools.AddChild(screen.gameObject).AddComponent<UILabel>();
		screen.m_GetPointLabel = NGUITools.AddChild(screen.gameObject).AddComponent<UILabel>();
		screen.m_HeartPointLabel = NGUITools.AddChild(screen.gameObject).AddComponent<UILabel>();
		screen.m_Point = NGUITools.AddChild(screen.gameObject).AddComponent<UILabel>();
		screen.m_Point_String = NGUITools.AddChild(screen.gameObject).AddComponent<UILabel>();
	}

	static string Message(string name)
	{
		return Table<InGameMessageTable, GameMessage>.GetProperty(name).text;
	}

	// A reward row: the row's script with a label or sprite for each of its parts.
	static T RewardRow<T>(GameObject parent) where T : InfiniteObjectInfo
	{
		GameObject row = NGUITools.AddChild(parent);
		T info = row.AddComponent<T>();
		foreach (System.Reflection.FieldInfo part in typeof(T).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
			part.SetValue(info, NGUITools.AddChild(row).AddComponent(part.FieldType));
		return info;
	}

	// A tab of the modal window's reward popup: its toggle, and its page with the list, a panel
	// whose rows are made from the row prefab as they come into view.
	static T RewardTab<T, TRow>(UIPopupRankReward popup) where T : CustomInfiniteScrollViewMono<TRow> where TRow : InfiniteObjectInfo
	{
		NGUITools.AddChild(popup.m_TabParent).AddComponent<UIToggle>();
		GameObject page = NGUITools.AddChild(popup.m_TabUIParent);
		GameObject view = NGUITools.AddChild(page);
		view.AddComponent<UIPanel>();
		view.AddComponent<UIScrollView>();
		CustomInfiniteScrollView rows = view.AddComponent<CustomInfiniteScrollView>();
		rows.m_UIReposition = NGUITools.AddChild(view).AddComponent<UIRepositionScript>();
		rows.m_ChildPrefab = RewardRow<TRow>(Holder()).gameObject;
		T list = page.AddComponent<T>();
		list.m_ScrollViewObject = view;
		return list;
	}

	static TRow[] Rows<TRow>(CustomInfiniteScrollView list) where TRow : InfiniteObjectInfo
	{
		Assert.Equal(2, list.ChildList.Count);
		return new[] { list.ChildList[0].GetComponent<TRow>(), list.ChildList[1].GetComponent<TRow>() };
	}

	[Fact]
	public void PetBattleRewardPopupListsItsRankAndJoinRewards()
	{
		UIModal modal = Modals();
		GameObject dialog = modal.GetModal(ModalType.ModalType_BattleReward);
		UIPopupRankReward popup = dialog.AddComponent<UIPopupRankReward>();
		popup.m_TabParent = NGUITools.AddChild(dialog);
		popup.m_TabUIParent = NGUITools.AddChild(dialog);
		popup.m_RankRewardScrollView = RewardTab<PetBattleRankRewardScrollView, PetBattleRewardInfo>(popup);
		popup.m_JoinRewardScrollView = RewardTab<PetBattleJoinRewardScrollView, RewardInfo>(popup);
		PetBattleRewardProperty[] ranks = Table<PetBattleRewardTable, PetBattleRewardProperty>.DataList;
		PetJointRewardProperty[] joins = Table<PetBattleJoinRewardTable, PetJointRewardProperty>.DataList;

		// The pet battle screen's reward button opens the popup on its rank tab, one row a reward:
		// a single grade, then a range of top percents.
		WindowManager.Instance.DoModal(ModalType.ModalType_BattleReward);
		popup.InitSet(UIPopupRankReward.TYPE.PETBATTLE);
		PetBattleRewardInfo[] rank = Rows<PetBattleRewardInfo>(popup.m_RankRewardScrollView.ScrollView);
		Assert.Equal(new[] { ranks[0].MinValue + Message("PETBATTLE_GRADE"), ranks[0].MEDAL_NAME, ranks[0].Amount1.ToString() }, new[] { rank[0].m_RankLabel.text, rank[0].m_MedalLabel.text, rank[0].m_ItemCount.text });
		Assert.Equal(new[] { ranks[1].MinValue + "~" + ranks[1].MaxValue + Message("PETBATTLE_PET"), ranks[1].MEDAL_NAME, ranks[1].Amount1.ToString() }, new[] { rank[1].m_RankLabel.text, rank[1].m_MedalLabel.text, rank[1].m_ItemCount.text });

		// The join tab shows the join rewards: from a count on, then for a range of counts.
		popup.SendMessage("OnBtnTab2");
		Assert.Equal(new[] { false, true }, new[] { popup.m_TabUIParent.transform.GetChild(0).gameObject.activeSelf, popup.m_TabUIParent.transform.GetChild(1).gameObject.activeSelf });
		RewardInfo[] join = Rows<RewardInfo>(popup.m_JoinRewardScrollView.ScrollView);
		Assert.Equal(Message("REWARD_JOIN_TITLE"), join[0].m_JoinTitleLabel.text);
		Assert.Equal(new[] { joins[0].Min.ToString(), joins[0].Text, joins[0].Amount1.ToString() }, new[] { join[0].m_JoinCountLabel.text, join[0].m_RewardLabel.text, join[0].m_ItemCount.text });
		Assert.Equal(new[] { joins[1].Min + "~" + joins[1].Max, joins[1].Text, joins[1].Amount1.ToString() }, new[] { join[1].m_JoinCountLabel.text, join[1].m_RewardLabel.text, join[1].m_ItemCount.text });
	}

	// A list of the PvP and unlimited screens: a panel over a grid of three ready-made rows.
	T GridList<T, TRow>() where T : InfiniteScrollViewMono<TRow> where TRow : InfiniteObjectInfo
	{
		GameObject go = Make(typeof(T).Name);
		go.SetActive(false);
		GameObject view = NGUITools.AddChild(go);
		InfiniteScrollView scroll = view.AddComponent<InfiniteScrollView>();
		scroll.m_Grid = NGUITools.AddChild(view);
		for (int i = 0; i < 3; i++)
			RewardRow<TRow>(scroll.m_Grid);
		T list = go.AddComponent<T>();
		list.m_ScrollViewObject = view;
		go.SetActive(true);
		list.Initialize();
		return list;
	}

	static TRow[] GridRows<TRow>(InfiniteScrollViewMono<TRow> list) where TRow : InfiniteObjectInfo
	{
		return list.ScrollView.m_Grid.GetComponentsInChildren<TRow>(true);
	}

	[Fact]
	public void PvpAndUnlimitedRewardListsShowTwoRewardsAndSwitchOffTheRest()
	{
		// The PvP join rewards and the unlimited join and rank rewards: the table's two rewards fill
		// the first two rows, from a count or grade on and then for a range; the third row is
		// switched off unfilled.
		RewardInfo[] pvp = GridRows(GridList<RewardScrollView, RewardInfo>());
		PvPJointRewardProperty[] pvpRows = Table<PvPJointRewardTable, PvPJointRewardProperty>.DataList;
		Assert.Equal(new[] { pvpRows[0].Min.ToString(), pvpRows[0].Text, pvpRows[1].Min + "~" + pvpRows[1].Max, pvpRows[1].Text }, new[] { pvp[0].m_JoinCountLabel.text, pvp[0].m_RewardLabel.text, pvp[1].m_JoinCountLabel.text, pvp[1].m_RewardLabel.text });

		RewardInfo[] join = GridRows(GridList<UnlimitedJoinRewardScrollView, RewardInfo>());
		UnlimitedJointRewardProperty[] joinRows = Table<UnlimitedJoinRewardTable, UnlimitedJointRewardProperty>.DataList;
		Assert.Equal(new[] { joinRows[0].Min.ToString(), joinRows[0].Text, joinRows[1].Min + "~" + joinRows[1].Max, joinRows[1].Text }, new[] { join[0].m_JoinCountLabel.text, join[0].m_RewardLabel.text, join[1].m_JoinCountLabel.text, join[1].m_RewardLabel.text });

		PetBattleRewardInfo[] rank = GridRows(GridList<UnlimitedRankRewardScrollView, PetBattleRewardInfo>());
		UnlimitedRewardProperty[] rankRows = Table<UnlimitedRewardTable, UnlimitedRewardProperty>.DataList;
		Assert.Equal(new[] { rankRows[0].MinValue + Message("PETBATTLE_GRADE"), rankRows[0].REWARD_NAME, rankRows[1].MinValue + "~" + rankRows[1].MaxValue + Message("PETBATTLE_PET"), rankRows[1].REWARD_NAME }, new[] { rank[0].m_RankLabel.text, rank[0].m_RewardText.text, rank[1].m_RankLabel.text, rank[1].m_RewardText.text });

		Assert.Equal(new[] { false, false, false }, new[] { pvp[2].gameObject.activeSelf, join[2].gameObject.activeSelf, rank[2].gameObject.activeSelf });
		Assert.True(string.IsNullOrEmpty(pvp[2].m_JoinCountLabel.text) && string.IsNullOrEmpty(join[2].m_JoinCountLabel.text) && string.IsNullOrEmpty(rank[2].m_RankLabel.text));
	}

	[Fact]
	public void ModesAreRefusedWithoutPetsEnergyOrAnOpponent()
	{
		Scene();
		UIModal modal = Modals();
		int starts = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_StartUnlimited, () => starts++);
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_StartPvpEx, () => starts++);

		// No pets in the pet battle party: the player is sent to equip some.
		IngamePlay.Instance.GotoPetBattleMode();
		Assert.Equal("Equip pets for the pet battle first.", Shown(modal, ModalType.ModalType_NewOKNO));

		// No unlimited energy: gems are offered instead of a start.
		PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.Unlimited;
		PlatformHelper.Instance.secUnlimitedEnergy.SetValue(0);
		PartyManager.Instance.UnlimitedStart(null);
		modal.SendMessage("OnOK");
		Assert.Equal("Not enough energy. Use gems?", Shown(modal, ModalType.ModalType_NewOKNO));

		// The battle list loads without an opponent: no PvP starts.
		Assert.True(StartedProgram.Answered(ePacketID.PKT_GetPvpBattleListResult, () => PartyManager.Instance.StartPvpPlay()));
		Assert.Equal("No opponent was found.", Shown(modal, ModalType.ModalType_LoginModalOKCancel));
		StartedProgram.RunUntil(() => false, 5);
		Assert.Equal(0, starts);
	}

	[Fact]
	public void AnUpgradeFailureForATowerNotHeldShowsItsMessage()
	{
		UIModal modal = Modals();
		SeizerInfo(new net.fenreto.dreamc.proto.SeizerTower { towerId = 1, level = 1, state = 100 });
		SeizerMap();
		// An upgrade is sent for the gold mine, which the cached list does not hold (the stand-in's
		// empty answer is taken in first); the server answers that it cannot be upgraded.
		Seizer.SelectTowerID = 3;
		StartedProgram.Answered(ePacketID.PKT_UpgradeSeizerTowerResult, () => cLinkManager.Instance.StartUpgradeSeizer(false));
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_UpgradeSeizerTowerResult, PacketTests.Encode(new Proto_UpgradeSeizerTowerResult { resultCode = (int)PKT_UpgradeSeizerTowerResult.e_ResultCode.FAILURE_NOT_UPGRADE_TOWER }));
		Assert.Equal(Table<PacketResultMessageTable, PacketResultMessage>.GetProperty("UpgradeSeizerTower.FAILURE_NOT_UPGRADE_TOWER").text, Shown(modal, ModalType.ModalType_NewOK));
	}

	// A slot of a party formation: its pet card, character icon and selection mark.
	static PartyAdminPetItem PartySlot(GameObject parent)
	{
		PartyAdminPetItem slot = NGUITools.AddChild(parent).AddComponent<PartyAdminPetItem>();
		slot.m_PetIcon = NGUITools.AddChild(slot.gameObject).AddComponent<PetIconItemInParty>();
		slot.m_PetIcon.m_InfoObject = NGUITools.AddChild(slot.m_PetIcon.gameObject);
		slot.m_PetIcon.m_IconBack = Sprite(slot.m_PetIcon.gameObject);
		slot.m_CharacterIcon = Sprite(slot.gameObject);
		slot.m_SelectObject = NGUITools.AddChild(slot.gameObject);
		return slot;
	}

	// The tower battle party editor as its prefab holds it: the pet list, three character items,
	// four formations of five slots with their toggles, the helper pet and the lead pet effect.
	SeizerTowerPartyAdminSeqence PartyAdmin()
	{
		GameObject go = Make("SeizerTowerPartyAdmin");
		go.SetActive(false);
		SeizerTowerPartyAdminSeqence screen = go.AddComponent<SeizerTowerPartyAdminSeqence>();
		GameObject list = NGUITools.AddChild(go);
		GameObject scroll = NGUITools.AddChild(list);
		scroll.AddComponent<UIPanel>();
		scroll.AddComponent<UIScrollView>();
		CustomInfiniteScrollView rows = scroll.AddComponent<CustomInfiniteScrollView>();
		rows.m_UIReposition = NGUITools.AddChild(scroll).AddComponent<UIRepositionScript>();
		rows.m_ChildPrefab = NGUITools.AddChild(list);
		screen.m_PetIconScrollView = list.AddComponent<PetIconScrollView>();
		screen.m_PetIconScrollView.m_ScrollViewObject = scroll;
		screen.m_PetIconScrollView.m_LabelInvenCount = Label(list);
		screen.m_LabelInvenNopet = Label(go);
		screen.m_PartyAdminCharItem = new PartyAdminCharItem[3];
		for (int i = 0; i < 3; i++)
		{
			PartyAdminCharItem item = screen.m_PartyAdminCharItem[i] = NGUITools.AddChild(go).AddComponent<PartyAdminCharItem>();
			item.m_CharacterIcon = Sprite(item.gameObject);
			item.m_ActiveGauge = NGUITools.AddChild(item.gameObject).AddComponent<Gauge>();
			item.m_ActiveGauge.barTex = item.m_ActiveGauge.gameObject.AddComponent<UISlider>();
		}
		screen.m_PartyAdminFormation = new PartyAdminFormation[4];
		screen.m_FormationToggle = new UIToggle[4];
		for (int i = 0; i < 4; i++)
		{
			screen.m_PartyAdminFormation[i] = NGUITools.AddChild(go).AddComponent<PartyAdminFormation>();
			for (int k = 0; k < 5; k++)
				screen.m_PartyAdminFormation[i].m_Slots[k] = PartySlot(screen.m_PartyAdminFormation[i].gameObject);
			screen.m_FormationToggle[i] = NGUITools.AddChild(go).AddComponent<UIToggle>();
		}
		screen.m_DownArrow = Sprite(go);
		screen.m_PetSlotSprite = Sprite(go);
		screen.m_GuildPet = PartySlot(go);
		screen.m_HeaderPetEffectUI = new HeaderPetEffectUI { m_DCSprite = Sprite(go), m_DCLabel = Label(go), m_OnObj = NGUITools.AddChild(go), m_OffObj = NGUITools.AddChild(go), m_OffLabel = Label(go) };
		go.SetActive(true);
		return screen;
	}

	[Fact]
	public void APetSlotTapWorksAfterAFormationToggleDuringASwap()
	{
		// The first formation of the first character, in its default order (the character at slot 4).
		PlayerPrefs.SetInt("Seizer_Select_Formation", 0);
		for (int i = 0; i < 4; i++)
			PlayerPrefs.DeleteKey("Seizer_Formation_0_" + i);
		Scene();
		SelectCharacter(71L, 101);
		SeizerTowerPartyAdminSeqence screen = PartyAdmin();
		screen.SendMessage("OnActivateWindow");

		// The character is swapped to slot 1, and the second formation's toggle and then the
		// first's are tapped before the slots have glided; the glide then ends.
		screen.OnBtnClickPetItem(4);
		screen.OnBtnClickPetItem(1);
		foreach (int formation in new[] { 1, 0 })
		{
			for (int i = 0; i < 4; i++)
				screen.m_FormationToggle[i].value = i == formation;
			screen.SendMessage("OnBtnClickFormation");
		}
		StartedProgram.RunUntil(() => false, 15);

		// A tap on the character's slot picks it for a swap.
		screen.OnBtnClickPetItem(1);
		Assert.True(screen.m_PartyAdminFormation[0].m_Slots[1].m_SelectObject.activeSelf);
	}
}
