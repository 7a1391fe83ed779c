using System;
using System.Collections.Generic;
using System.Linq;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// Seizer battles on the shipped towers, fought from the mission tables, and the seizer screens that
// read the tower tables: each runs through the client's own code, with the scene objects its
// prefab or battle scene would hold.
[Collection("Program")]
public class SeizerMissionTests : IDisposable
{
	readonly List<GameObject> m_made = new List<GameObject>();
	readonly List<Component> m_madeParts = new List<Component>();
	readonly List<CharacterDataInfo> m_characters = new List<CharacterDataInfo>();
	readonly WorldManager.BattleMod m_battleField = WorldManager.Instance.BattleField;
	readonly MonsterPosition m_mobpos = WorldManager.Instance.Mobpos;
	static readonly System.Reflection.FieldInfo s_mobpos = typeof(WorldManager).GetField("mobpos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
	readonly long m_leader = User.UserInfo2Game.LeaderCharacterUID;
	readonly List<long> m_questPets = User.UserInfo2Game.QuestPetUID;
	readonly object m_hero = s_mainCharacter.GetValue(WorldManager.Instance);
	static readonly System.Reflection.FieldInfo s_mainCharacter = typeof(WorldManager).GetField("m_mainCharacter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

	public SeizerMissionTests()
	{
		Assert.NotNull(PlatformHelper.Instance);
	}

	public void Dispose()
	{
		Seizer.TowerInfoList.Clear();
		Seizer.SelectTowerID = 0;
		// A found plunder is left holding no pets.
		FoundPlunder(new net.fenreto.dreamc.proto.SeizerTower { towerId = 1, level = 1 });
		User.Characters.RemoveAll(m_characters.Contains);
		User.UserInfo2Game.LeaderCharacterUID = m_leader;
		User.UserInfo2Game.QuestPetUID = m_questPets;
		s_mainCharacter.SetValue(WorldManager.Instance, m_hero);
		s_mobpos.SetValue(WorldManager.Instance, m_mobpos);
		WorldManager.Instance.BattleField = m_battleField;
		foreach (Component part in m_madeParts)
			UnityEngine.Object.DestroyImmediate(part);
		foreach (GameObject go in m_made)
			if (go) UnityEngine.Object.DestroyImmediate(go);
	}

	static PKT_GetSeizerInfoResult Seizer { get { return cPacketManager.Instance.GetSeizerInfoResult(); } }

	static PKT_GetUserInfoResult User { get { return cPacketManager.Instance.GetUserInfoResult(); } }

	GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		m_made.Add(go);
		return go;
	}

	// The player's tower, selected on the map, as the seizer info answer lists it.
	static void SelectTower(int id, int level)
	{
		SeizerTower tower = new SeizerTower();
		tower.PROTOUnmarshall(new net.fenreto.dreamc.proto.SeizerTower { towerId = id, level = level });
		Seizer.TowerInfoList[id] = tower;
		Seizer.SelectTowerID = id;
	}

	// The battle scene a seizer mode enters on the selected tower: the lobby's IngamePlay, the
	// world's quest manager running the tower's quest for the mode, the quest's map with its
	// triggers, the hero, and the mode's battle field; the load's end has the manager deal the
	// mission's cards, as SeizerModeState does.
	SeizerManager Battle(SeizerModeState.SEIZER_MODE mode, WorldManager.BattleMod field)
	{
		if (IngamePlay.Instance == null)
			Make("IngamePlay").AddComponent<IngamePlay>().enabled = false;
		if (WorldManager.Instance.GetComponent<QuestManager>() == null)
		{
			m_madeParts.Add(WorldManager.Instance.gameObject.AddComponent<QuestManager>());
			QuestManager.Instance.enabled = false;
		}
		if (MouseInput.Instance == null)
			Make("PCInput").AddComponent<MouseInput>();
		CharacterDataInfo leader = new CharacterDataInfo { CharacterUID = 41, Index = 101, CharLevel = 1 };
		User.Characters.Add(leader);
		m_characters.Add(leader);
		User.UserInfo2Game.LeaderCharacterUID = 41;
		User.UserInfo2Game.QuestPetUID = new List<long> { 0, 0, 0 };
		GameObject hero = Make("Hero");
		hero.SetActive(false);
		s_mainCharacter.SetValue(WorldManager.Instance, hero.AddComponent<Character>());

		QuestManager quest = QuestManager.Instance;
		quest.selectedquest = QuestTable.GetProperty(SeizerTowerInfoTable.GetTowerInfoProerty(Seizer.SelectTowerID).QuestID(mode));
		quest.ConditionList = quest.selectedquest.ConditionList;
		WorldManager.Instance.Mobpos = MonsterPosition.Load("Ch00/" + quest.selectedquest.Mapname1);	// quest 8x...: chapter 0
		quest.StartQuest();
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_Seizer;
		WorldManager.Instance.SetBattleField(field);

		SeizerManager manager = SingletonMonoBehaviour<SeizerManager>.Instance;
		manager.Init();
		return manager;
	}

	// The card screen's first pick, and the fight that then spawns it (SeizerCardSequence, then
	// the mode's LoadDoneAction).
	static List<Monster> PickAndFight(SeizerManager manager)
	{
		manager.GetSelectCard(0);
		WorldManager.Instance.Mobpos.Monsters.Clear();
		manager.AddSeizerMob();
		return WorldManager.Instance.Mobpos.Monsters;
	}

	// The server's answer to a plunder search: the opponent's tower and the pets set in it.
	static void FoundPlunder(net.fenreto.dreamc.proto.SeizerTower tower, params Pet[] pets)
	{
		Proto_FindPlunderSeizerResult answer = new Proto_FindPlunderSeizerResult { plunderTower = tower };
		answer.plunderTowerPet.AddRange(pets);
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_FindPlunderSeizerResult, PacketTests.Encode(answer));
	}

	static Vector3 Trigger(int id)
	{
		return WorldManager.Instance.Mobpos.seizertriggers.Find(t => t.ID == id).position;
	}

	[Fact]
	public void RetakeBattleSpawnsTheTowersMissionRowsOnTheDeployTriggers()
	{
		// The gold mine at level 2 (theme 0) is retaken: its level's boss, two monsters and a
		// guardian come out of the retake tables.
		SelectTower(3, 2);
		List<Monster> spawned = PickAndFight(Battle(SeizerModeState.SEIZER_MODE.RETAKE, WorldManager.BattleMod.BattleMod_SeizerRetake));
		MissionMonsterProperty bossRow = RetakeMissionMonsterTable.MonsterList[(2L << 32) | (long)SeizerMissionMonsterSort.BOSS];
		MissionMonsterProperty monsterRow = RetakeMissionMonsterTable.MonsterList[(2L << 32) | (long)SeizerMissionMonsterSort.MONSTER];
		MissionGuardianProperty guardianRow = RetakeMissionGuardianTable.MonsterList[2];
		Assert.Equal(bossRow.SummonNum + monsterRow.SummonNum + guardianRow.SummonNum, spawned.Count);

		// The first card picked is the boss (its row's first select rate), which brings out every
		// card with it; it stands on the boss trigger, scaled by its row.
		Monster boss = Assert.Single(spawned, m => m.SeizerTeamType == SEIZER_TEAM_TYPE.Boss);
		Assert.Equal(Trigger(101), boss.position);
		Assert.Equal(bossRow.Scale, boss.SeizerMonsterBalance.Scale);
		Assert.Equal(bossRow.MonsterID1, boss.ID);

		// The two monsters each take a monster trigger of the deploy row, never the same one.
		SeizerDeployProperty deploy = SeizerDeployTable<RetakeMissionDeployTable, RetakeMissionDeployProperty>.DeployList[801001];
		Monster[] monsters = spawned.Where(m => m.SeizerTeamType == SEIZER_TEAM_TYPE.Monster).ToArray();
		Assert.Equal(2, monsters.Length);
		Assert.NotEqual(monsters[0].position, monsters[1].position);
		Assert.All(monsters, m => Assert.Contains(m.position, deploy.MonsterTriggerList.Select(Trigger)));

		// The guardian is the level's guardian row, on a guardian trigger.
		Monster guardian = Assert.Single(spawned, m => m.SeizerTeamType == SEIZER_TEAM_TYPE.Guardian);
		Assert.Same(guardianRow, guardian.SeizerGuardianBalance);
		Assert.Contains(guardian.position, deploy.GuardianTriggerList.Select(Trigger));
	}

	[Fact]
	public void PlunderBattleMakesTheFoundTowersPetsItsCardsWithItsGuardianAndGuardTower()
	{
		// The found tower (level 3, one guard) holds two pets: the first is the boss card, sized
		// by the plunder war row, the second the monster card.
		SelectTower(1, 1);
		FoundPlunder(new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 3, guardCount = 1 }, new Pet { petIndex = 301, level = 5 }, new Pet { petIndex = 302, level = 6 });
		SeizerManager manager = Battle(SeizerModeState.SEIZER_MODE.PLUNDER, WorldManager.BattleMod.BattleMod_SeizerPlunder);
		PlunderMissionWarProperty war = (PlunderMissionWarProperty)PlunderMissionWarTable.GetWarProperty(3, PetBattleWinsReviseProperty.TEAM_TYPE.OTHER_TEAM);
		Assert.Equal(2, manager.TotalSelectCard);

		// The monster card is picked first (a plunder boss has no select rate): the second pet
		// comes out on the boss trigger, then the level's guardian and the tower's guard tower.
		List<Monster> spawned = PickAndFight(manager);
		Monster pet = Assert.Single(spawned, m => m.SeizerTeamType == SEIZER_TEAM_TYPE.Monster);
		Assert.Equal(new[] { 302, 6 }, new[] { pet.SeizerPlunderPet.PetIndex, (int)pet.SeizerPlunderPet.Level });
		Assert.Equal(war.MonsterSize, pet.SeizerMonsterBalance.Scale);
		Monster guardian = Assert.Single(spawned, m => m.SeizerTeamType == SEIZER_TEAM_TYPE.Guardian);
		Assert.Same(PlunderMissionGuardianTable.MonsterList[3], guardian.SeizerGuardianBalance);
		Monster tower = Assert.Single(spawned, m => m.SeizerTeamType == SEIZER_TEAM_TYPE.TOWER);
		Assert.Equal(NonePropertyTable<SeizerTowerBattleTable>.Instacne.GetProperty(3).TOWERID, tower.ID);
		Assert.Equal(Trigger(21), tower.position);

		// The boss card is left for the next pick.
		MissionMonsterProperty boss = Assert.Single(manager.CardMonsterList);
		Assert.Equal(new[] { 301f, war.BossSize }, new[] { (float)boss.LastSelectID, boss.Scale });

		// A tower holding a single pet deals the boss card alone.
		FoundPlunder(new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 3, guardCount = 1 }, new Pet { petIndex = 301, level = 5 });
		manager.Init();
		Assert.Equal(SeizerMissionMonsterSort.BOSS, Assert.Single(manager.CardMonsterList).Sort);
	}

	[Fact]
	public void TheCardBoardLetsOnlyTheCardsNotYetPickedBeClicked()
	{
		// The plunder's two cards, the monster card already picked in the fight before, and the
		// card board as its prefab holds it (two cards with their colliders, the shuffle clip).
		SelectTower(1, 1);
		FoundPlunder(new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 3, guardCount = 1 }, new Pet { petIndex = 301, level = 5 }, new Pet { petIndex = 302, level = 6 });
		SeizerManager manager = Battle(SeizerModeState.SEIZER_MODE.PLUNDER, WorldManager.BattleMod.BattleMod_SeizerPlunder);
		PickAndFight(manager);
		WindowManager windows = Make("WindowManager").AddComponent<WindowManager>();
		windows.windows.Add(new Window { controll = new List<UICamera>(), panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		GameObject go = Make("SEIGER_CardBoard");
		go.SetActive(false);
		SeizerCardSequence board = go.AddComponent<SeizerCardSequence>();
		board.MyGameState = Make("SeizerCardState").AddComponent<SeizerCardState>();
		board.m_LabelTip = NGUITools.AddChild(go).AddComponent<UILabel>();
		board.m_FindBossLabel = NGUITools.AddChild(go).AddComponent<UILabel>();
		board.m_CardMixAnimation = NGUITools.AddChild(go).AddComponent<Animation>();
		board.m_CardMixAnimation.AddClip(new AnimationClip(), "SEIGER_Card_Ani_02", 0, 1);
		board.m_CardInfoList = new SeizerCardInfo[2];
		for (int i = 0; i < 2; i++)
		{
			SeizerCardInfo card = NGUITools.AddChild(go).AddComponent<SeizerCardInfo>();
			card.m_Collider = card.gameObject.AddComponent<BoxCollider>();
			card.m_CountLabel = NGUITools.AddChild(card.gameObject).AddComponent<UILabel>();
			card.m_CardObjects = new GameObject[0];
			board.m_CardInfoList[i] = card;
		}
		go.SetActive(true);
		go.SendMessage("OnActivateWindow");

		// The picked card stays shut; the one left is open to the player's click.
		int picked = manager.SelectInfoList.Keys.Single();
		Assert.Equal(new[] { false, true }, new[] { board.m_CardInfoList[picked].m_Collider.enabled, board.m_CardInfoList[1 - picked].m_Collider.enabled });
	}

	// The lobby's window manager with its modal window, whose seizer description dialog holds the
	// tab list (a scroll view of tab rows) and one page of labels per tab, as its prefab does.
	SeizerDescriptionModal DescriptionDialog(int pages, int labels)
	{
		WindowManager windows = Make("WindowManager").AddComponent<WindowManager>();
		windows.MainUICamera = windows.gameObject.AddComponent<UICamera>();
		GameObject root = Make("ModalWindow");
		UIModal modal = root.AddComponent<UIModal>();
		GameObject camera = NGUITools.AddChild(root);
		camera.name = "ModalCamera";
		camera.AddComponent<Camera>();
		windows.windows.Add(new Window { isModal = true, controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		GameObject dialog = NGUITools.AddChild(root);
		dialog.SetActive(false);
		for (int i = 0; i < (int)ModalType.ModalType_SeizerDescription; i++)
			modal.m_ModalList.Add(null);
		modal.m_ModalList.Add(dialog);

		GameObject tab = Make("SeizerDescriptionItem");
		tab.SetActive(false);
		SeizerDescriptionItem item = tab.AddComponent<SeizerDescriptionItem>();
		item.m_tabonObject = NGUITools.AddChild(tab);
		item.m_taboffObject = NGUITools.AddChild(tab);
		item.m_tabselectObject = NGUITools.AddChild(tab);
		item.m_tabName = NGUITools.AddChild(tab).AddComponent<UILabel>();
		GameObject scroll = NGUITools.AddChild(dialog);
		scroll.AddComponent<UIPanel>();
		scroll.AddComponent<UIScrollView>();
		CustomInfiniteScrollView rows = scroll.AddComponent<CustomInfiniteScrollView>();
		rows.m_UIReposition = NGUITools.AddChild(scroll).AddComponent<UIRepositionScript>();
		rows.m_ChildPrefab = tab;
		SeizerDescriptionModal description = dialog.AddComponent<SeizerDescriptionModal>();
		description.m_scrollView = dialog.AddComponent<SeizerDescriptionScrollView>();
		description.m_scrollView.m_ScrollViewObject = scroll;
		description.m_PageObject = new GameObject[pages];
		for (int i = 0; i < pages; i++)
		{
			description.m_PageObject[i] = NGUITools.AddChild(dialog);
			for (int j = 0; j < labels; j++)
				NGUITools.AddChild(description.m_PageObject[i]).AddComponent<UILabel>();
		}
		return description;
	}

	static SeizerDescriptionItem Tab(SeizerDescriptionModal dialog, int index)
	{
		return dialog.m_scrollView.m_ScrollViewObject.GetComponentsInChildren<SeizerDescriptionItem>().Single(t => t.name == index.ToString("D4"));
	}

	static string[] Shown(GameObject page)
	{
		return page.GetComponentsInChildren<UILabel>(true).Select(l => l.gameObject.activeSelf ? l.text : null).ToArray();
	}

	[Fact]
	public void SeizerDescriptionPopupShowsATabPerRowAndTheChosenTabsTexts()
	{
		SeizerDescriptionModal dialog = DescriptionDialog(2, 3);
		SeizerDescriptionProperty[] rows = Table<SeizerDescriptionTable, SeizerDescriptionProperty>.DataList;

		// The map's description button (SeizerMainSequence.OnClickSeizerDescription) opens it.
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SeizerDescription);
		modal.GetModalList<SeizerDescriptionModal>(ModalType.ModalType_SeizerDescription).Init();
		EngineLoop.RunFrame();	// the tab rows the reset replaced are gone by the next frame

		// A tab for each row, named by it, the first chosen: its page shows the row's texts and
		// hides the label its row leaves empty.
		Assert.Equal(new[] { rows[0].TabName, rows[1].TabName }, new[] { Tab(dialog, 0).m_tabName.text, Tab(dialog, 1).m_tabName.text });
		Assert.Equal(new[] { true, false }, new[] { Tab(dialog, 0).m_tabonObject.activeSelf, Tab(dialog, 1).m_tabonObject.activeSelf });
		Assert.Equal(new[] { rows[0].Description, rows[0].Description2, null }, Shown(dialog.m_PageObject[0]));
		Assert.False(dialog.m_PageObject[1].activeSelf);

		// Clicking the second tab shows its page with its one text.
		Tab(dialog, 1).SendMessage("OnClick");
		EngineLoop.RunFrame();
		Assert.Equal(new[] { false, true }, new[] { dialog.m_PageObject[0].activeSelf, dialog.m_PageObject[1].activeSelf });
		Assert.Equal(new[] { rows[1].Description, null, null }, Shown(dialog.m_PageObject[1]));
		Assert.True(Tab(dialog, 1).m_tabonObject.activeSelf);
	}

	[Fact]
	public void TheProductionScreensSixthAndEighthButtonsDescribeTheResourcesTheirSlotsCount()
	{
		// The player holds three runes and no guard books; the production window as its prefab
		// holds it: eight name, count and gauge slots and the description popup.
		MaterialItemInfo runes = new MaterialItemInfo();
		runes.Index = 1311;
		runes.Count = 3;
		User.MaterialItemInven.Add(runes);
		try
		{
			GameObject go = Make("SEIGER_Production");
			go.SetActive(false);
			SeizerProductionSequence screen = go.AddComponent<SeizerProductionSequence>();
			screen.MyGameState = Make("SeizerProductionState").AddComponent<SeizerProductionState>();
			screen.m_resourceName = new UILabel[8];
			screen.m_resourceLabel = new UILabel[8];
			screen.m_Gauge = new UISlider[8];
			for (int i = 0; i < 8; i++)
			{
				screen.m_resourceName[i] = NGUITools.AddChild(go).AddComponent<UILabel>();
				screen.m_resourceLabel[i] = NGUITools.AddChild(go).AddComponent<UILabel>();
				screen.m_Gauge[i] = NGUITools.AddChild(go).AddComponent<UISlider>();
			}
			screen.m_DescObj = NGUITools.AddChild(go);
			screen.m_DescBG = screen.m_DescObj.AddComponent<UISprite>();
			screen.m_DescLabel = NGUITools.AddChild(screen.m_DescObj).AddComponent<UILabel>();
			go.SetActive(true);
			go.SendMessage("OnActivateWindow");

			// The sixth button describes the guard books its slot counts, the eighth the runes.
			go.SendMessage("OnBtnClick6", go);
			Assert.Equal(new[] { "0 / 100", Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_DEFENCE").text }, new[] { screen.m_resourceLabel[5].text, screen.m_DescLabel.text });
			go.SendMessage("OnBtnClick6", go);
			go.SendMessage("OnBtnClick8", go);
			Assert.Equal(new[] { "3 / 100", Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_RUNE").text }, new[] { screen.m_resourceLabel[7].text, screen.m_DescLabel.text });
		}
		finally
		{
			User.MaterialItemInven.Remove(runes);
		}
	}
}
