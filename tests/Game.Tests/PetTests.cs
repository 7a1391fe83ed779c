using System;
using System.Collections.Generic;
using System.Reflection;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// The pet screens and answers, with the shipped pet tables: pets 301 and 302 (3 stars), 303
// (4 stars) and 311 (301 awakened). Each screen is built as its scene holds it, in the lobby's
// IngamePlay and window manager; its screens are closed and the player's pets, materials and gold
// are put back afterwards.
[Collection("Program")]
public class PetTests : IDisposable
{
	readonly List<GameObject> m_made = new List<GameObject>();
	readonly List<PetInfo> m_pets = new List<PetInfo>();
	readonly List<PetMaterialItemInfo> m_materials = new List<PetMaterialItemInfo>();
	readonly List<string> m_cached = new List<string>();
	readonly List<StateType> m_added = new List<StateType>();
	State m_before;
	readonly uint m_gold = User.Gold;
	readonly int m_petInvenSize = User.UserInfo2Inven.PetInvenSize;
	readonly WindowManager m_windows = WindowManager.m_instance;
	UIModal m_modal;

	static PKT_GetUserInfoResult User { get { return cPacketManager.Instance.GetUserInfoResult(); } }

	static T Packet<T>(ePacketID id) where T : cPacket
	{
		return cPacketManager.Instance.Allocate<T>((uint)id);
	}

	static string Message(string name)
	{
		return Table<InGameMessageTable, GameMessage>.GetProperty(name).text;
	}

	public void Dispose()
	{
		// The screens a test opened are left and the states they added taken off the state machine.
		if (m_before != null && Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != m_before)
			Main.Instance.Machine.PopState(m_before.Statetype);
		foreach (StateType type in m_added)
		{
			State added = Main.Instance.Machine.GetState(StateGroupType.Game, type);
			Main.Instance.Machine.RemoveState(added);
			UnityEngine.Object.DestroyImmediate(added);
		}
		User.PetInventory.RemoveAll(m_pets.Contains);
		User.UserInfo2Game.QuestPetUID.RemoveAll(uid => m_pets.Exists(pet => pet.PetUID == uid));
		User.PetMaterialItemInven.RemoveAll(m_materials.Contains);
		User.Gold = m_gold;
		User.UserInfo2Inven.PetInvenSize = m_petInvenSize;
		foreach (GameObject go in m_made)
		{
			if (go) Array.ForEach(go.GetComponentsInChildren<GameSeqence>(true), screen => screen.RemovePacketAction());
			if (go) UnityEngine.Object.DestroyImmediate(go);
		}
		WindowManager.m_instance = m_windows;
		m_cached.ForEach(key => ResourceManager.Instance.m_resourceMap.Remove(key));
	}

	GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		UnityEngine.Object.DontDestroyOnLoad(go);	// a level load another test started may end while frames run
		m_made.Add(go);
		return go;
	}

	// A pet of the player's inventory.
	PetInfo Pet(long uid, int index, int level = 1, int enchant = 0)
	{
		PetInfo pet = new PetInfo();
		pet.PetUID = uid;
		pet.PetIndex = index;
		pet.Level = (ushort)level;
		pet.EnchantLevel = enchant;
		User.PetInventory.Add(pet);
		m_pets.Add(pet);
		return pet;
	}

	void Material(int index, int count)
	{
		PetMaterialItemInfo material = new PetMaterialItemInfo();
		material.Index = index;
		material.Count = count;
		User.PetMaterialItemInven.Add(material);
		m_materials.Add(material);
	}

	// The lobby: IngamePlay (switched off, so its own start does not run) bound to the game's
	// state machine with its main UI root, the tutorial panel, and the window manager whose modal
	// window holds one dialog per modal type, each with a message label.
	void Lobby()
	{
		m_before = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		if (IngamePlay.Instance == null)
			Make("IngamePlay").AddComponent<IngamePlay>().enabled = false;
		typeof(IngamePlay).GetField("m_stmachine", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(IngamePlay.Instance, Main.Instance.Machine);
		if (IngamePlay.Instance.m_MainUI == null)
			IngamePlay.Instance.m_MainUI = Make("MainUI");
		if (NewTutorialPanel.Instance == null)
			Make("TutorialPanel").AddComponent<NewTutorialPanel>();

		WindowManager windows = Make("WindowManager").AddComponent<WindowManager>();
		windows.MainUICamera = windows.gameObject.AddComponent<UICamera>();
		GameObject root = Make("ModalWindow");
		m_modal = root.AddComponent<UIModal>();
		GameObject camera = NGUITools.AddChild(root);
		camera.AddComponent<Camera>();
		windows.windows.Add(new Window { isModal = true, controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		foreach (ModalType type in Enum.GetValues(typeof(ModalType)))
		{
			GameObject dialog = NGUITools.AddChild(root);
			dialog.name = type.ToString();
			NGUITools.AddChild(dialog).AddComponent<UILabel>().name = "Label_Text";
			dialog.SetActive(false);
			m_modal.m_ModalList.Add(dialog);
		}
		WindowManager.m_instance = windows;

		// The loading overlay shown while an answer is awaited.
		m_cached.Add("resources/ui/loadingtimerpanel");
		ResourceManager.Instance.m_resourceMap[m_cached[m_cached.Count - 1]] = NGUITools.AddChild(Make("Loading"));
		m_made[m_made.Count - 1].SetActive(false);
	}

	// The message the dialog of this type shows, or null while it is closed.
	string Shown(ModalType type)
	{
		GameObject dialog = m_modal.GetModal(type);
		return dialog.activeSelf ? dialog.GetComponentInChildren<UILabel>().text : null;
	}

	[Fact]
	public void PetBookAnswerMarksWhichPetsWereSeenAndOwned()
	{
		// Entry 1 seen and owned, entry 2 only seen; entries past the answer's bytes neither.
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetPetBookResult, PacketTests.Encode(new Proto_GetPetBookResult { petBook = new UserInfoPetBook { collectInfo = new byte[] { 3, 1 } } }));
		PKT_GetPetBookResult book = Packet<PKT_GetPetBookResult>(ePacketID.PKT_GetPetBookResult);
		Assert.Equal(Table<PetLibraryTable, PetLibraryProperty>.DataList.Length, book.PetBookList.Count);
		Assert.Equal(new[] { true, true }, new[] { book.PetBookDic[1].m_Have, book.PetBookDic[1].m_Master });
		Assert.Equal(new[] { true, false }, new[] { book.PetBookDic[2].m_Have, book.PetBookDic[2].m_Master });
		Assert.Equal(new[] { false, false }, new[] { book.PetBookDic[3].m_Have, book.PetBookDic[3].m_Master });
		Assert.Equal(302, book.PetBookDic[2].m_PetProperty.ID);

		// A refused answer leaves an empty book.
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetPetBookResult, PacketTests.Encode(new Proto_GetPetBookResult { resultCode = 1 }));
		Assert.Empty(book.PetBookList);
		Assert.Empty(book.PetBookDic);
	}

	[Fact]
	public void PetBookAnswerWithoutABookListsNoPetAsSeen()
	{
		// A player who has seen no pet gets a successful answer that carries no book.
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetPetBookResult, PacketTests.Encode(new Proto_GetPetBookResult()));
		PKT_GetPetBookResult book = Packet<PKT_GetPetBookResult>(ePacketID.PKT_GetPetBookResult);
		Assert.Equal(Table<PetLibraryTable, PetLibraryProperty>.DataList.Length, book.PetBookList.Count);
		Assert.DoesNotContain(book.PetBookList, item => item.m_Have || item.m_Master);
	}

	static T Part<T>(GameObject parent) where T : Component
	{
		return NGUITools.AddChild(parent).AddComponent<T>();
	}

	// A pet card of a screen: the card, its icon, star, back, level and enchant marks.
	static PetIconItemBase PetCard(GameObject parent)
	{
		PetIconItemBase card = Part<PetIconItemBase>(parent);
		card.m_InfoObject = NGUITools.AddChild(card.gameObject);
		card.m_PetIcon = Part<UISprite>(card.gameObject);
		card.m_SpriteStar = Part<UISprite>(card.gameObject);
		card.m_IconBack = Part<UISprite>(card.gameObject);
		card.m_LabelLevel = Part<UILabel>(card.gameObject);
		card.m_EnchantObj = NGUITools.AddChild(card.gameObject);
		card.m_LabelEnchant = Part<UILabel>(card.m_EnchantObj);
		return card;
	}

	static UIInvenSkill SkillIcon(GameObject parent)
	{
		UIInvenSkill skill = Part<UIInvenSkill>(parent);
		skill.m_Icon = Part<UISprite>(skill.gameObject);
		skill.m_LabelSkillName = Part<UILabel>(skill.gameObject);
		return skill;
	}

	// A screen's prefab ("GameSquence/<name>") as the game loads it: root / camera / panel with the
	// screen, under an inactive holder so that as an asset it runs nothing.
	T ScreenPrefab<T>(string name) where T : GameSeqence
	{
		GameObject holder = Make("Assets");
		holder.SetActive(false);
		GameObject camera = NGUITools.AddChild(NGUITools.AddChild(holder));
		camera.AddComponent<Camera>();
		camera.AddComponent<UICamera>();
		GameObject panel = NGUITools.AddChild(camera);
		panel.AddComponent<UIPanel>();
		m_cached.Add("resources/ui/gamesquence/" + name.ToLower());
		ResourceManager.Instance.m_resourceMap[m_cached[m_cached.Count - 1]] = holder.transform.GetChild(0).gameObject;
		return panel.AddComponent<T>();
	}

	// Opens a screen from the lobby the way its button does, and takes the screen off its state
	// once it has started.
	T Open<T>(StateType type, Action open) where T : GameSeqence
	{
		if (Main.Instance.Machine.GetState(StateGroupType.Game, type) == null)
			m_added.Add(type);
		open();
		StartedProgram.RunUntil(() => false, 1);	// the screen starts on its first frame
		GameState state = (GameState)Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		Assert.Equal(type, state.Statetype);
		m_made.Add(state.MySequence.gameObject);
		return (T)state.MySequence;
	}

	// The awakening screen's prefab: its two pet cards, skills, stats and four material slots.
	void AwakenPrefab()
	{
		PetAwakenSequence screen = ScreenPrefab<PetAwakenSequence>("Pet_Awakening");
		GameObject panel = screen.gameObject;
		screen.m_MainPet = PetCard(panel);
		screen.m_ResultPet = PetCard(panel);
		screen.m_BaseSkill = SkillIcon(panel);
		screen.m_AwakenSkill = SkillIcon(panel);
		screen.m_GoldUIReposition = screen.m_MatReposition = Part<UIRepositionScript>(panel);
		screen.m_CurrentPetHP = Part<UILabel>(panel);
		screen.m_CurrentPetAttack = Part<UILabel>(panel);
		screen.m_CurrentPetDefence = Part<UILabel>(panel);
		screen.m_AwakenPetHP = Part<UILabel>(panel);
		screen.m_AwakenPetAttack = Part<UILabel>(panel);
		screen.m_AwakenPetDefence = Part<UILabel>(panel);
		for (int i = 0; i < screen.m_MaterialItem.Length; i++)
		{
			PetAwakenMaterial slot = Part<PetAwakenMaterial>(panel);
			slot.m_MaterialIcon = Part<UISprite>(slot.gameObject);
			slot.m_MaterialCount = Part<UILabel>(slot.gameObject);
			screen.m_MaterialItem[i] = slot;
		}
	}

	[Fact]
	public void AwakeningNeedsBothMaterialsAndItsAnswerHoldsTheAwakenedPet()
	{
		Lobby();
		AwakenPrefab();
		int sent = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_PetAwaken, () => sent++);
		PetInfo pet = Pet(901, 301, 10, 5);
		Material(1101, 3);
		User.Gold = 1000;

		// The recipe asks 3 of the first material and 2 of the second; the player has none of
		// the second, so awakening is refused.
		PetAwakenSequence screen = Open<PetAwakenSequence>(StateType.Game_PetAwakenUIState, () => IngamePlay.Instance.GotoPetAwaken(pet));
		Assert.EndsWith("/3", screen.m_MaterialItem[0].m_MaterialCount.text);
		Assert.EndsWith("/2", screen.m_MaterialItem[1].m_MaterialCount.text);
		Assert.False(screen.m_MaterialItem[2].gameObject.activeSelf);
		Assert.Equal(311, screen.m_ResultPet.Info.PetIndex);
		screen.SendMessage("OnBtnAwaken");
		Assert.Equal(Message("PET_AWAKENO4"), Shown(ModalType.ModalType_NewOK));
		IngamePlay.Instance.GameReturnBack();

		// With both materials the request goes out for the pet.
		Material(1102, 2);
		screen = Open<PetAwakenSequence>(StateType.Game_PetAwakenUIState, () => IngamePlay.Instance.GotoPetAwaken(pet));
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_PetAwakenResult, (p, j) => { answered = true; return 0; });
		screen.SendMessage("OnBtnAwaken");
		IngamePlay.Instance.GameReturnBack();
		Assert.True(StartedProgram.RunUntil(() => answered));
		Assert.Equal(1, sent);
		Assert.Equal(901L, Packet<PKT_PetAwaken>(ePacketID.PKT_PetAwaken).MainPet.PetUID);

		// The server's answer holds the awakened pet, which takes the pet's place.
		Proto_PetAwakenResult answer = new Proto_PetAwakenResult();
		answer.notifyList.Add(Modified(901, 311, 1, 0));
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_PetAwakenResult, PacketTests.Encode(answer));
		Assert.Equal(311, pet.PetIndex);
	}

	[Fact]
	public void AnswersHoldingTwoPetsAndTwoTowerPetsAreTakenIn()
	{
		// The pet inventory's answer lists both pets; the pet screens sort it by the pets' stars.
		Proto_GetPetInventoryResult pets = new Proto_GetPetInventoryResult { userUid = 42 };
		pets.petInventory.Add(new Pet { petUID = 931, petIndex = 301, level = 1 });
		pets.petInventory.Add(new Pet { petUID = 932, petIndex = 303, level = 1 });
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetPetInventoryResult, PacketTests.Encode(pets));
		List<PetInfo> inventory = Packet<PKT_GetPetInventoryResult>(ePacketID.PKT_GetPetInventoryResult).PetInventory;
		PetManager.Sort(PetManager.SORTTYPE.GRADEDOWN, ref inventory, null);
		Assert.Equal(new[] { 303, 301 }, inventory.ConvertAll(p => p.PetIndex));

		// The seizer answer's tower works with two pets in it: its production counts each pet's
		// stars (the shipped production row gives them no bonus, so it stays at its maximum).
		Proto_GetSeizerInfoResult seizer = new Proto_GetSeizerInfoResult();
		seizer.towerInfoList.Add(new net.fenreto.dreamc.proto.SeizerTower { towerId = 3, level = 1, productDate = 10 * 60 * 1000 });
		seizer.seizerTowerPetList.Add(new net.fenreto.dreamc.proto.SeizerTowerPet { towerId = 3, arrayIndex = 0, petUID = 931, petIndex = 301 });
		seizer.seizerTowerPetList.Add(new net.fenreto.dreamc.proto.SeizerTowerPet { towerId = 3, arrayIndex = 1, petUID = 932, petIndex = 303 });
		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();
		try
		{
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetSeizerInfoResult, PacketTests.Encode(seizer));
			Assert.Equal(2, info.GetTowerPetDic(3).Count);
			Assert.Equal(100, info.TowerInfoList[3].ProgressProduction);
		}
		finally
		{
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetSeizerInfoResult, PacketTests.Encode(new Proto_GetSeizerInfoResult()));
		}
	}

	// The pet list of the pet screens, with its count label and its scroll view (a panel whose
	// rows are made from the row prefab under its grid), showing the player's pets.
	PetIconScrollView PetList()
	{
		GameObject go = Make("PetList");
		go.SetActive(false);
		PetIconScrollView list = PetListPart(go);
		go.SetActive(true);
		list.PetInven = new List<PetInfo>(User.PetInventory);
		StartedProgram.RunUntil(() => false, 1);
		return list;
	}

	// The extension dialog of the modal window, with its sizes, price and texts.
	UIPopupPetInvenExtend ExtendDialog()
	{
		GameObject dialog = m_modal.GetModal(ModalType.ModalType_InvenExpantion);
		UIPopupPetInvenExtend extend = dialog.AddComponent<UIPopupPetInvenExtend>();
		extend.m_LabelCurrentInven = Part<UILabel>(dialog);
		extend.m_LabelExtendInven = Part<UILabel>(dialog);
		extend.m_LabelInvenDescription = Part<UILabel>(dialog);
		extend.m_LabelPrice = Part<UILabel>(dialog);
		extend.m_SubjectLabel = Part<UILabel>(dialog);
		extend.m_ContentsLabel = Part<UILabel>(dialog);
		extend.m_PriceIcon = Part<UISprite>(dialog);
		extend.m_GoldReposition = Part<UIRepositionScript>(dialog);
		return extend;
	}

	[Fact]
	public void PetInventoryIsExtendedRowByRowUpToItsLargestSize()
	{
		Lobby();
		UIPopupPetInvenExtend extend = ExtendDialog();
		PetIconScrollView list = PetList();
		int sent = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_PetInvenExtension, () => sent++);
		uint gem = User.Gem;
		User.Gold = 500;
		User.Gem = 0;
		try
		{
			// At 30 slots the first row offers 10 more for gold, which the player has.
			User.UserInfo2Inven.PetInvenSize = 30;
			list.SendMessage("OnBtnInvenExtend");
			Assert.True(extend.gameObject.activeSelf);
			Assert.Equal(new[] { "30", "40", Message("PET_INVENTORY_EXTENDSION") }, new[] { extend.m_LabelCurrentInven.text, extend.m_LabelExtendInven.text, extend.m_SubjectLabel.text });
			Assert.Equal("Icon_Gold", extend.m_PriceIcon.spriteName);
			bool answered = false;
			cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_PetInvenExtensionResult, (p, j) => { answered = true; return 0; });
			extend.SendMessage("OnBtnBuy");
			Assert.True(StartedProgram.RunUntil(() => answered));
			Assert.Equal(1, sent);

			// The answer's new size offers the next row, priced in gems the player lacks.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_PetInvenExtensionResult, PacketTests.Encode(new Proto_PetInvenExtensionResult { petInvenSize = 40 }));
			Assert.Equal(40, User.UserInfo2Inven.PetInvenSize);
			Assert.Equal("40", extend.m_LabelCurrentInven.text);
			Assert.Equal("Icon_Gem", extend.m_PriceIcon.spriteName);
			extend.SendMessage("OnBtnBuy");
			Assert.Equal(1, sent);

			// Past the last row the inventory is at its largest.
			User.UserInfo2Inven.PetInvenSize = 50;
			list.SendMessage("OnBtnInvenExtend");
			Assert.Equal(Message("MAXPetInvenExtension"), Shown(ModalType.ModalType_NewOK));
		}
		finally
		{
			User.Gem = gem;
		}
	}

	// A pet screen's prefab: besides the screen, the two model places (a slot of the screen's is
	// put over each) and the cameras that see the models.
	T PetScreenPrefab<T>(string name, out GameObject places, out Camera nameCamera, out Camera viewCamera) where T : GameSeqence
	{
		T screen = ScreenPrefab<T>(name);
		GameObject root = screen.transform.parent.parent.gameObject;
		places = NGUITools.AddChild(root);
		NGUITools.AddChild(places);
		NGUITools.AddChild(places);
		nameCamera = Part<Camera>(root);
		viewCamera = Part<Camera>(root);
		return screen;
	}

	// The pet list of a pet screen: its count label and its scroll view (a panel whose rows are
	// made from the row prefab under its grid).
	static PetIconScrollView PetListPart(GameObject parent)
	{
		GameObject go = NGUITools.AddChild(parent);
		GameObject scroll = NGUITools.AddChild(go);
		scroll.AddComponent<UIPanel>();
		scroll.AddComponent<UIScrollView>();
		CustomInfiniteScrollView rows = scroll.AddComponent<CustomInfiniteScrollView>();
		rows.m_UIReposition = Part<UIRepositionScript>(scroll);
		rows.m_ChildPrefab = NGUITools.AddChild(go);
		PetIconScrollView list = go.AddComponent<PetIconScrollView>();
		list.m_ScrollViewObject = scroll;
		list.m_LabelInvenCount = Part<UILabel>(go);
		return list;
	}

	// The slot a pet screen puts over each model place: the card with the pet's level and name, the
	// area, type and lead marks, the arrow, the empty-slot effect and the unequip button.
	static GameObject PetSlotPrefab(GameObject parent)
	{
		GameObject go = NGUITools.AddChild(parent);
		PetEquipSlot slot = go.AddComponent<PetEquipSlot>();
		slot.m_Arrow = NGUITools.AddChild(go);
		slot.m_UnEquipBtn = NGUITools.AddChild(go);
		slot.m_SlotEffect = NGUITools.AddChild(go);
		slot.m_TypeReposition = Part<UIRepositionScript>(go);
		slot.m_PetAreaType = Part<UISprite>(go);
		slot.m_PetType = Part<UISprite>(go);
		slot.m_PetHeader = Part<UISprite>(go);
		PetCardBack card = slot.m_CardBG = Part<PetCardBack>(go);
		card.m_NamePos = NGUITools.AddChild(card.gameObject);
		card.m_CardBG = Part<UISprite>(card.gameObject);
		card.m_OtherBackCard = Part<UISprite>(card.gameObject);
		card.m_LevelName = Part<PetLevelNameExp>(card.gameObject);
		card.m_LevelName.m_LabelLavel = Part<UILabel>(card.m_LevelName.gameObject);
		card.m_LevelName.m_LabelName = Part<UILabel>(card.m_LevelName.gameObject);
		card.m_LevelName.m_SpriteStar = Part<UISprite>(card.m_LevelName.gameObject);
		return go;
	}

	// The pets' models as their bundle leaves them in the resource cache (the character table's
	// prefab of each pet): the character with its state machine, agent and body.
	void PetModels()
	{
		GameObject holder = Make("PetModels");
		holder.SetActive(false);
		foreach (int index in new[] { 301, 302, 303, 311 })
		{
			GameObject go = NGUITools.AddChild(holder);
			go.AddComponent<NavMeshAgent>();
			go.AddComponent<Rigidbody>();
			go.AddComponent<CapsuleCollider>();
			go.AddComponent<Character>().Machine = go.AddComponent<StateMachine>();
			m_cached.Add(("Resources/" + Table<CharacterTable, CharacterProperty>.GetProperty(index).prefab).ToLower());
			ResourceManager.Instance.m_resourceMap[m_cached[m_cached.Count - 1]] = go;
		}
	}

	// The upgrade screen's prefab ("GameSquence/Pet_Enchant"): the current and next enchant and
	// stats, the price, the enchant gauge, the material count, title, skill note and event timer.
	void UpgradePrefab()
	{
		GameObject places;
		Camera nameCamera, viewCamera;
		PetUpgradeSequence screen = PetScreenPrefab<PetUpgradeSequence>("Pet_Enchant", out places, out nameCamera, out viewCamera);
		GameObject panel = screen.gameObject;
		screen.m_PetModelParent = places;
		screen.m_CharacterNameCamera = nameCamera;
		screen.m_CharacterViewCamera = viewCamera;
		screen.m_PetSlotItem = PetSlotPrefab(places.transform.parent.gameObject);
		screen.m_PetIconScrollView = PetListPart(panel);
		for (int i = 0; i < 2; i++)
		{
			screen.m_EnchantLevel[i] = Part<UILabel>(panel);
			screen.m_PetHP[i] = Part<UILabel>(panel);
			screen.m_PetAttack[i] = Part<UILabel>(panel);
			screen.m_PetDefence[i] = Part<UILabel>(panel);
		}
		screen.m_PriceGold = Part<UILabel>(panel);
		screen.m_NextEnchant = NGUITools.AddChild(panel);
		screen.m_GaugeBar = Part<AddGaugeBar>(panel);
		screen.m_GaugeBar.m_GaugeLabel = Part<UILabel>(panel);
		screen.m_GaugeBar.m_Gauge = new[] { Part<UISlider>(panel), Part<UISlider>(panel) };
		screen.m_LabelInvenNopet = Part<UILabel>(panel);
		screen.m_LabelMaterialPet = Part<UILabel>(panel);
		screen.m_SKILLLabel = Part<UILabel>(panel);
		screen.m_Stat_None = NGUITools.AddChild(panel);
		screen.m_GoldReposition = Part<UIRepositionScript>(panel);
		screen.m_Title = Part<UILabel>(panel);
		screen.m_EventTimer = Part<AlphaTimerUI>(panel);
	}

	// The game server's notices of a changed and a removed pet.
	static NotifyInfo Modified(long uid, int index, int level, int enchant)
	{
		return new NotifyInfo { notifyType = NotifyType.MODIFY_PET, payload = PacketTests.Encode(new NotifyModifyPet { pet = new Pet { petUID = uid, petIndex = index, level = level, enchantLevel = enchant } }) };
	}

	static NotifyInfo Removed(long uid)
	{
		return new NotifyInfo { notifyType = NotifyType.REMOVE_PET, payload = PacketTests.Encode(new NotifyRemovePet { petUID = uid }) };
	}

	// What the program prints while the action runs (the platform's game logs among it).
	static string Printed(Action action)
	{
		System.IO.TextWriter console = Console.Out;
		System.IO.StringWriter printed = new System.IO.StringWriter();
		Console.SetOut(printed);
		try { action(); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}

	[Fact]
	public void UpgradeFromItsScreenTakesTwoMaterialsUpToTheMaximumEnchantAndSendsThem()
	{
		Lobby();
		PetModels();
		UpgradePrefab();
		PetManagementTable limits = NonePropertyTable<PetManagementTable>.Instacne;
		PetInfo main = Pet(941, 301, 10, limits.PET_MAXENCHANT - 1);
		PetInfo[] materials = { Pet(942, 301), Pet(943, 302), Pet(944, 303), Pet(945, 302) };
		int sent = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_PetEnchant, () => sent++);

		// A pet one enchant below the maximum opens the enchant side of the screen.
		PetUpgradeSequence screen = Open<PetUpgradeSequence>(StateType.Game_PetUpgradeUIState, () => IngamePlay.Instance.GotoPetEnchant(main, PetManager.IsEnchantPossiblePet(main)));
		Assert.Equal(new[] { "+4", Message("PET_ENCHANT_TITLE_01") }, new[] { screen.m_EnchantLevel[0].text, screen.m_Title.text });

		// Enchanting without a material is refused.
		screen.SendMessage("OnBtnEnchant");
		Assert.Equal(Message("PET_NOT_MATERIAL"), Shown(ModalType.ModalType_NewOK));

		// Two pets of the main pet's stars fill the enchant to its maximum, priced per material; a
		// pet of more stars is asked about first, and a third material is refused.
		screen.SendMessage("OnBtnPetSelect", materials[0]);
		screen.SendMessage("OnBtnPetSelect", materials[2]);
		Assert.Equal(Message("PET_ENCHANT_MATERIALO1"), Shown(ModalType.ModalType_NewOKNO));
		screen.SendMessage("OnBtnPetSelect", materials[1]);
		int price = PetEnchantInfoTable.GetEnchantProperty(3, limits.PET_MAXENCHANT - 1).NeedGold * 2;
		Assert.Equal(string.Format(Message("PET_MATERIALPET"), 2, limits.PET_ENCHANTMATMAX), screen.m_LabelMaterialPet.text);
		Assert.Equal(new[] { "+" + limits.PET_MAXENCHANT, Message("PET_ENCHANT_TITLE_02") }, new[] { screen.m_EnchantLevel[1].text, screen.m_Title.text });
		screen.SendMessage("OnBtnPetSelect", materials[3]);
		Assert.Equal(Message("PET_ENCHANT_MAX_NOEQUIP"), Shown(ModalType.ModalType_NewOK));

		// Without the price nothing is sent; with it the main pet and both materials go out.
		User.Gold = (uint)price - 1;
		screen.SendMessage("OnBtnEnchant");
		Assert.Equal(0, sent);
		User.Gold = (uint)price;
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_PetEnchantResult, (p, j) => { answered = true; return 0; });
		screen.SendMessage("OnBtnEnchant");
		IngamePlay.Instance.GameReturnBack();
		Assert.True(StartedProgram.RunUntil(() => answered));
		Assert.Equal(1, sent);
		Proto_PetEnchant request = (Proto_PetEnchant)Packet<PKT_PetEnchant>(ePacketID.PKT_PetEnchant).getPayload();
		Assert.Equal(941L, request.mainPetUID);
		Assert.Equal(new long[] { 942, 943 }, request.materialPetUID);

		// The server's answer raises the pet to its maximum and takes the materials; the enchant
		// goes to the game log.
		Proto_PetEnchantResult answer = new Proto_PetEnchantResult { isSuccess = true };
		answer.notifyList.AddRange(new[] { Modified(941, 301, 10, limits.PET_MAXENCHANT), Removed(942), Removed(943) });
		string log = Printed(() => cPacketManager.Instance.Receive((uint)ePacketID.PKT_PetEnchantResult, PacketTests.Encode(answer)));
		Assert.Equal(limits.PET_MAXENCHANT, main.EnchantLevel);
		Assert.DoesNotContain(materials[0], User.PetInventory);
		MarbleLogProperty row = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(e_MarbleLog.PetEnchant);
		Assert.Contains("NMLog " + row.LogID + "/" + row.LogDetailID, log);
	}

	[Fact]
	public void UpgradeAtTheMaximumEnchantRaisesTheSkillFromTheSameKindOfPetUpToItsMaximum()
	{
		Lobby();
		PetModels();
		UpgradePrefab();
		PetManagementTable limits = NonePropertyTable<PetManagementTable>.Instacne;
		PetInfo main = Pet(951, 301, 10, limits.PET_MAXENCHANT);
		main.SkillLevel = new[] { (byte)(limits.PET_MAXSKILLENCHANT - 2) };	// one below the maximum skill

		// A pet at the maximum enchant opens the skill side of the screen.
		PetUpgradeSequence screen = Open<PetUpgradeSequence>(StateType.Game_PetUpgradeUIState, () => IngamePlay.Instance.GotoPetEnchant(main, PetManager.IsEnchantPossiblePet(main)));
		Assert.Equal("MAX", screen.m_EnchantLevel[0].text);
		Assert.True(screen.m_SKILLLabel.gameObject.activeSelf);

		// Another kind of pet is refused, and one of the quest team is offered to be taken out first;
		// the same kind (311 is 301 awakened) is taken, at the price of the last enchant; a second
		// one would pass the maximum skill.
		screen.SendMessage("OnBtnPetSelect", Pet(952, 302));
		Assert.Equal(Message("PET_ENCHANT_SAME_PET"), Shown(ModalType.ModalType_NewOK));
		UIPopupPetUnEquip unequip = UnEquipDialog();
		PetInfo inTeam = Pet(955, 311);
		User.UserInfo2Game.QuestPetUID.Add(inTeam.PetUID);
		screen.SendMessage("OnBtnPetSelect", inTeam);
		Assert.Equal(Message("UIPOPUP_UNEQUIP_MESSAGE_PET_ENCHANT"), unequip.m_LabelMessage.text);
		screen.SendMessage("OnBtnPetSelect", Pet(953, 311));
		Assert.Equal(string.Format(Message("PET_MATERIALPET"), 1, limits.PET_ENCHANTMATMAX), screen.m_LabelMaterialPet.text);
		Assert.Contains(PetEnchantInfoTable.GetEnchantProperty(3, limits.PET_MAXENCHANT - 1).NeedGold.ToString(), screen.m_PriceGold.text);
		screen.SendMessage("OnBtnPetSelect", Pet(954, 301));
		Assert.Equal(Message("PET_ENCHANT_SKILL_MAX_MAT"), Shown(ModalType.ModalType_NewOK));

		// With the skill at its maximum too, the pet's upgrade button refuses.
		main.SkillLevel = new[] { (byte)(limits.PET_MAXSKILLENCHANT - 1) };
		Assert.Equal(PetUpgradeState.Upgrade_Type.NONE, PetManager.IsEnchantPossiblePet(main));
		Assert.Equal(Message("PET_UPGRADNO1"), Shown(ModalType.ModalType_NewOK));
	}

	[Fact]
	public void ASkillMaterialTakenOffCanBeTakenAgain()
	{
		Lobby();
		PetModels();
		UpgradePrefab();
		PetManagementTable limits = NonePropertyTable<PetManagementTable>.Instacne;
		PetInfo main = Pet(961, 301, 10, limits.PET_MAXENCHANT);
		main.SkillLevel = new[] { (byte)(limits.PET_MAXSKILLENCHANT - 2) };	// room for one more skill level
		PetInfo material = Pet(962, 311);
		PetUpgradeSequence screen = Open<PetUpgradeSequence>(StateType.Game_PetUpgradeUIState, () => IngamePlay.Instance.GotoPetEnchant(main, PetManager.IsEnchantPossiblePet(main)));

		// Taking the one material off and on again leaves it chosen, with no refusal.
		screen.SendMessage("OnBtnPetSelect", material);
		screen.SendMessage("OnBtnPetSelect", material);
		Assert.Equal(string.Format(Message("PET_MATERIALPET"), 0, limits.PET_ENCHANTMATMAX), screen.m_LabelMaterialPet.text);
		screen.SendMessage("OnBtnPetSelect", material);
		Assert.Null(Shown(ModalType.ModalType_NewOK));
		Assert.Equal(string.Format(Message("PET_MATERIALPET"), 1, limits.PET_ENCHANTMATMAX), screen.m_LabelMaterialPet.text);
	}

	// The combine screen's prefab ("GameSquence/Pet_Combine"): the price, the result pet's card and
	// stats.
	void CombinePrefab()
	{
		GameObject places;
		Camera nameCamera, viewCamera;
		PetCombineSequence screen = PetScreenPrefab<PetCombineSequence>("Pet_Combine", out places, out nameCamera, out viewCamera);
		GameObject panel = screen.gameObject;
		screen.m_PetModelParent = places;
		screen.m_CharacterNameCamera = nameCamera;
		screen.m_CharacterViewCamera = viewCamera;
		screen.m_PetSlotItem = PetSlotPrefab(places.transform.parent.gameObject);
		screen.m_PetIconScrollView = PetListPart(panel);
		screen.m_LabelInvenNopet = Part<UILabel>(panel);
		screen.m_GoldUIReposition = Part<UIRepositionScript>(panel);
		screen.m_PriceGold = Part<UILabel>(panel);
		screen.m_CombineProb = Part<UILabel>(panel);
		screen.m_Stat = NGUITools.AddChild(panel);
		screen.m_ResultPet = PetCard(panel);
		screen.m_ResultPetAttack = Part<UILabel>(panel);
		screen.m_ResultPetDefence = Part<UILabel>(panel);
		screen.m_ResultPetHP = Part<UILabel>(panel);
		screen.m_ResultPetUIPosition = Part<UIRepositionScript>(panel);
	}

	[Fact]
	public void CombineFromItsScreenTakesAFullyGrownMaterialOfTheSameStarsForItsPrice()
	{
		Lobby();
		PetModels();
		CombinePrefab();
		PetInfo main = Pet(911, 302, 10, 5);
		PetInfo grown = Pet(912, 301, 10, 5), young = Pet(913, 301, 9, 5), other = Pet(914, 303, 10, 5);
		int sent = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_PetCombine, () => sent++);

		// The fixed combine of pet 302 gives 303; only the fully grown pet of its stars is listed.
		PetCombineSequence screen = Open<PetCombineSequence>(StateType.Game_PetCombineUIState, () => IngamePlay.Instance.GotoPetCombine(main, PetCombineState.Combine_Type.FixedCombine));
		Assert.Equal(Table<PetTable, PetProperty>.GetProperty(303).Attack.ToString(), screen.m_ResultPetAttack.text);
		Assert.Equal(new List<PetInfo> { grown }, screen.m_PetIconScrollView.PetInven);

		// Without a material, with one not grown or of other stars, the combine is refused.
		screen.SendMessage("OnBtnCombine");
		Assert.Equal(Message("PET_NOT_MATERIAL"), Shown(ModalType.ModalType_NewOK));
		screen.SendMessage("OnBtnPetSelect", young);
		Assert.Equal(Message("PET_COMBINENO1"), Shown(ModalType.ModalType_NewOK));
		screen.SendMessage("OnBtnPetSelect", other);
		Assert.Equal(Message("PET_COMBINENO4"), Shown(ModalType.ModalType_NewOK));

		// The grown pet is taken at the price of the main pet's stars, which the player must pay.
		screen.SendMessage("OnBtnPetSelect", grown);
		int price = PetCombinedPriceTable.GetPrice(3);
		Assert.Contains(price.ToString(), screen.m_PriceGold.text);
		User.Gold = (uint)price - 1;
		screen.SendMessage("OnBtnCombine");
		Assert.Null(Shown(ModalType.ModalType_NewOKNO));

		// With the gold the combine is asked about and goes out on OK.
		User.Gold = (uint)price;
		screen.SendMessage("OnBtnCombine");
		Assert.Equal(Message("PET_FIXED_COMBINE_EXPLANTION"), Shown(ModalType.ModalType_NewOKNO));
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_PetCombineResult, (p, j) => { answered = true; return 0; });
		m_modal.SendMessage("OnOK");
		IngamePlay.Instance.GameReturnBack();
		Assert.True(StartedProgram.RunUntil(() => answered));
		Assert.Equal(1, sent);
		Proto_PetCombine request = (Proto_PetCombine)Packet<PKT_PetCombine>(ePacketID.PKT_PetCombine).getPayload();
		Assert.Equal(new object[] { 911L, 912L, true }, new object[] { request.petUID, request.petMaterialUID, request.isFixedEvolution });

		// The server's answer turns the main pet into 303 and takes the material.
		Proto_PetCombineResult answer = new Proto_PetCombineResult();
		answer.notifyList.AddRange(new[] { Modified(911, 303, 1, 0), Removed(912) });
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_PetCombineResult, PacketTests.Encode(answer));
		Assert.Equal(303, main.PetIndex);
		Assert.DoesNotContain(grown, User.PetInventory);
	}

	[Fact]
	public void CombineScreenFocusedAgainKeepsItsTwoSlots()
	{
		Lobby();
		PetModels();
		CombinePrefab();
		PetInfo main = Pet(921, 302, 10, 5), grown = Pet(922, 301, 10, 5);
		PetCombineSequence screen = Open<PetCombineSequence>(StateType.Game_PetCombineUIState, () => IngamePlay.Instance.GotoPetCombine(main, PetCombineState.Combine_Type.FixedCombine));

		// Focused again (as after a window over it closes), the screen builds itself anew on the
		// slots it has and goes on to take a material.
		screen.SendMessage("OnActivateWindow");
		Assert.Equal(2, screen.GetComponentsInChildren<PetEquipSlot>(true).Length);
		screen.SendMessage("OnBtnPetSelect", grown);
		Assert.Contains(PetCombinedPriceTable.GetPrice(3).ToString(), screen.m_PriceGold.text);
	}

	// The unequip dialog of the modal window: where the pet is used, the message and the button.
	UIPopupPetUnEquip UnEquipDialog()
	{
		GameObject dialog = m_modal.GetModal(ModalType.ModalType_PetUnEquip);
		UIPopupPetUnEquip popup = dialog.AddComponent<UIPopupPetUnEquip>();
		popup.m_LabelPetMode = Part<UILabel>(dialog);
		popup.m_LabelMessage = Part<UILabel>(dialog);
		popup.m_LabelBtn = Part<UILabel>(dialog);
		return popup;
	}

	// The leader effect dialog of the modal window: its effect list (a scroll view whose rows are
	// made from the row prefab: effect name, buff icon and name, selection marks and five pet area
	// marks) and its empty note.
	UIPopupHeaderPetEffect LeaderEffectDialog()
	{
		GameObject dialog = m_modal.GetModal(ModalType.ModalType_HeaderPetEffect);
		UIPopupHeaderPetEffect popup = dialog.AddComponent<UIPopupHeaderPetEffect>();
		GameObject go = NGUITools.AddChild(dialog);
		GameObject scroll = NGUITools.AddChild(go);
		scroll.AddComponent<UIPanel>();
		scroll.AddComponent<UIScrollView>();
		CustomInfiniteScrollView rows = scroll.AddComponent<CustomInfiniteScrollView>();
		rows.m_UIReposition = Part<UIRepositionScript>(scroll);
		rows.m_ChildPrefab = NGUITools.AddChild(go);
		HeaderPetEffectItem row = rows.m_ChildPrefab.AddComponent<HeaderPetEffectItem>();
		row.m_EffectName = Part<UILabel>(row.gameObject);
		row.m_DCName = Part<UILabel>(row.gameObject);
		row.m_DCSprite = Part<UISprite>(row.gameObject);
		row.m_SelectBack = NGUITools.AddChild(row.gameObject);
		row.m_SelectObj = NGUITools.AddChild(row.gameObject);
		for (int i = 0; i < row.m_PetAreaType.Length; i++)
		{
			GameObject mark = NGUITools.AddChild(row.gameObject);
			row.m_PetAreaType[i] = new PetAreaType { m_Object = mark, m_SpriteType = Part<UISprite>(mark), m_SpriteDisable = Part<UISprite>(mark) };
		}
		popup.m_LeaderEffectScrollview = go.AddComponent<HeaderPetEffectScrollView>();
		popup.m_LeaderEffectScrollview.m_ScrollViewObject = scroll;
		popup.m_LeaderEffectScrollview.m_EmptyEffect = Part<UILabel>(go);
		return popup;
	}

	[Fact]
	public void ALeadPetsEffectShowsItsConditionsAndTheBuffOfItsDamageCondition()
	{
		Lobby();
		UIPopupHeaderPetEffect popup = LeaderEffectDialog();

		// Pet A's effect asks for a pet of each of two areas and shows the icon of its buff's action.
		PetManager.ShowHeaderPetEffect(301);
		HeaderPetEffectProperty effect = HeaderPetEffectTable.GetHeaderPetEffect(301)[0];
		DamageActionInfo buff = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(effect.DamageConditionID).ActionInfoList[0];
		HeaderPetEffectItem row = popup.m_LeaderEffectScrollview.ScrollView.m_UIReposition.GetComponentInChildren<HeaderPetEffectItem>();
		Assert.Equal(effect.EffectName, row.m_DCName.text);
		Assert.Equal(BuffIconTable.GetBuffIconProperty(buff.Action).BuffIconName, row.m_DCSprite.spriteName);
		Assert.Equal(new[] { true, true, false }, Array.ConvertAll(row.m_PetAreaType, a => a.m_Object.activeSelf)[0..3]);
		Assert.False(popup.m_LeaderEffectScrollview.m_EmptyEffect.gameObject.activeSelf);

		// Pet B leads nothing: the list is empty and says so.
		PetManager.ShowHeaderPetEffect(302);
		Assert.True(popup.m_LeaderEffectScrollview.m_EmptyEffect.gameObject.activeSelf);
	}
}
