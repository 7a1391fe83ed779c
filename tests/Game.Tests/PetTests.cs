using System;
using System.Collections.Generic;
using System.Reflection;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// The pet screens and answers, with the shipped pet tables: pets 301 and 302 (3 stars), 303
// (4 stars) and 311 (301 awakened). Each screen is built as its scene holds it, in the lobby's
// IngamePlay and window manager; the player's pets, materials and gold are put back afterwards.
[Collection("Program")]
public class PetTests : IDisposable
{
	readonly List<GameObject> m_made = new List<GameObject>();
	readonly List<PetInfo> m_pets = new List<PetInfo>();
	readonly List<PetMaterialItemInfo> m_materials = new List<PetMaterialItemInfo>();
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
		User.PetInventory.RemoveAll(m_pets.Contains);
		User.PetMaterialItemInven.RemoveAll(m_materials.Contains);
		User.Gold = m_gold;
		User.UserInfo2Inven.PetInvenSize = m_petInvenSize;
		foreach (GameObject go in m_made)
		{
			if (go) Array.ForEach(go.GetComponentsInChildren<GameSeqence>(true), screen => screen.RemovePacketAction());
			if (go) UnityEngine.Object.DestroyImmediate(go);
		}
		WindowManager.m_instance = m_windows;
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

	// The awakening screen's prefab ("GameSquence/Pet_Awakening") as the game loads it: root /
	// camera / panel with the screen, its two pet cards, skills, stats and four material slots,
	// under an inactive holder so that as an asset it runs nothing.
	void AwakenPrefab()
	{
		GameObject holder = Make("Assets");
		holder.SetActive(false);
		GameObject camera = NGUITools.AddChild(NGUITools.AddChild(holder));
		camera.AddComponent<Camera>();
		camera.AddComponent<UICamera>();
		GameObject panel = NGUITools.AddChild(camera);
		panel.AddComponent<UIPanel>();
		PetAwakenSequence screen = panel.AddComponent<PetAwakenSequence>();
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
		ResourceManager.Instance.m_resourceMap["resources/ui/gamesquence/pet_awakening"] = holder.transform.GetChild(0).gameObject;
	}

	PetAwakenSequence OpenAwaken(PetInfo pet)
	{
		IngamePlay.Instance.GotoPetAwaken(pet);
		StartedProgram.RunUntil(() => false, 1);	// the screen starts on its first frame
		GameState state = (GameState)Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		Assert.IsType<PetAwakenState>(state);
		m_made.Add(((PetAwakenSequence)state.MySequence).gameObject);
		return (PetAwakenSequence)state.MySequence;
	}

	[Fact]
	public void AwakeningNeedsBothMaterialsAndItsAnswerHoldsTheAwakenedPet()
	{
		Lobby();
		AwakenPrefab();
		State before = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		bool had = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_PetAwakenUIState) != null;
		int sent = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_PetAwaken, () => sent++);
		PetInfo pet = Pet(901, 301, 10, 5);
		Material(1101, 3);
		User.Gold = 1000;
		try
		{
			// The recipe asks 3 of the first material and 2 of the second; the player has none of
			// the second, so awakening is refused.
			PetAwakenSequence screen = OpenAwaken(pet);
			Assert.EndsWith("/3", screen.m_MaterialItem[0].m_MaterialCount.text);
			Assert.EndsWith("/2", screen.m_MaterialItem[1].m_MaterialCount.text);
			Assert.False(screen.m_MaterialItem[2].gameObject.activeSelf);
			Assert.Equal(311, screen.m_ResultPet.Info.PetIndex);
			screen.SendMessage("OnBtnAwaken");
			Assert.Equal(Message("PET_AWAKENO4"), Shown(ModalType.ModalType_NewOK));
			IngamePlay.Instance.GameReturnBack();

			// With both materials the request goes out for the pet.
			Material(1102, 2);
			screen = OpenAwaken(pet);
			bool answered = false;
			cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_PetAwakenResult, (p, j) => { answered = true; return 0; });
			screen.SendMessage("OnBtnAwaken");
			IngamePlay.Instance.GameReturnBack();
			Assert.True(StartedProgram.RunUntil(() => answered));
			Assert.Equal(1, sent);
			Assert.Equal(901L, Packet<PKT_PetAwaken>(ePacketID.PKT_PetAwaken).MainPet.PetUID);

			// The server's answer holds the awakened pet, which takes the pet's place.
			NotifyInfo awakened = new NotifyInfo { notifyType = NotifyType.MODIFY_PET, payload = PacketTests.Encode(new NotifyModifyPet { pet = new Pet { petUID = 901, petIndex = 311, level = 1 } }) };
			Proto_PetAwakenResult answer = new Proto_PetAwakenResult();
			answer.notifyList.Add(awakened);
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_PetAwakenResult, PacketTests.Encode(answer));
			Assert.Equal(311, pet.PetIndex);
		}
		finally
		{
			if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != before)
				Main.Instance.Machine.PopState(before.Statetype);
			ResourceManager.Instance.m_resourceMap.Remove("resources/ui/gamesquence/pet_awakening");
			State added = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_PetAwakenUIState);
			if (!had && added != null)
			{
				Main.Instance.Machine.RemoveState(added);
				UnityEngine.Object.DestroyImmediate(added);
			}
		}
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

	[Fact]
	public void CombineTakesOnlyAFullyGrownMaterialOfTheSameStarsAndItsPrice()
	{
		Lobby();
		PetInfo main = Pet(911, 302, 10, 5);

		// A material of the same stars at maximum level and enchant is taken.
		Assert.True(PetManager.IsCombinePossibleMaterialPet(main, Pet(912, 301, 10, 5), true));
		Assert.Null(Shown(ModalType.ModalType_NewOK));

		// One below the maximum level, or of other stars, is refused with the reason.
		Assert.False(PetManager.IsCombinePossibleMaterialPet(main, Pet(913, 301, 9, 5), true));
		Assert.Equal(Message("PET_COMBINENO1"), Shown(ModalType.ModalType_NewOK));
		Assert.False(PetManager.IsCombinePossibleMaterialPet(main, Pet(914, 303, 10, 5), true));
		Assert.Equal(Message("PET_COMBINENO4"), Shown(ModalType.ModalType_NewOK));

		// The combine button asks for a material first, then the price of the main pet's stars.
		int price = PetCombinedPriceTable.GetPrice(Table<PetTable, PetProperty>.GetProperty(main.PetIndex).Star);
		Assert.False(PetManager.IsMaterialPet(null, price));
		Assert.Equal(Message("PET_NOT_MATERIAL"), Shown(ModalType.ModalType_NewOK));
		User.Gold = (uint)price - 1;
		Assert.False(PetManager.IsMaterialPet(main, price));
		User.Gold = (uint)price;
		Assert.True(PetManager.IsMaterialPet(main, price));
	}

	// The pet list of the pet screens, with its count label and its scroll view (a panel whose
	// rows are made from the row prefab under its grid), showing the player's pets.
	PetIconScrollView PetList()
	{
		GameObject go = Make("PetList");
		go.SetActive(false);
		GameObject scroll = NGUITools.AddChild(go);
		scroll.AddComponent<UIPanel>();
		scroll.AddComponent<UIScrollView>();
		CustomInfiniteScrollView rows = scroll.AddComponent<CustomInfiniteScrollView>();
		rows.m_UIReposition = Part<UIRepositionScript>(scroll);
		rows.m_ChildPrefab = NGUITools.AddChild(go);
		PetIconScrollView list = go.AddComponent<PetIconScrollView>();
		list.m_ScrollViewObject = scroll;
		list.m_LabelInvenCount = Part<UILabel>(go);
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

	[Fact]
	public void UpgradeStopsAtTheMaximumEnchantAndSkillAndChecksItsMaterials()
	{
		Lobby();
		PetManagementTable limits = NonePropertyTable<PetManagementTable>.Instacne;
		PetInfo main = Pet(941, 301, 10, limits.PET_MAXENCHANT - 1);
		Assert.Equal(PetUpgradeState.Upgrade_Type.ENCHANT_SKILL, PetManager.IsEnchantPossiblePet(main));

		// For an enchant, a material of more stars is asked about first.
		Assert.False(PetManager.IsEnchantPossibleMaterialPet(main, Pet(942, 303), true, null, PetUpgradeState.Upgrade_Type.ENCHANT));
		Assert.Equal(Message("PET_ENCHANT_MATERIALO1"), Shown(ModalType.ModalType_NewOKNO));

		// At the maximum enchant only the skill rises, and only from the same kind of pet (311 is
		// 301 awakened).
		main.EnchantLevel = limits.PET_MAXENCHANT;
		Assert.Equal(PetUpgradeState.Upgrade_Type.SKILL, PetManager.IsEnchantPossiblePet(main));
		Assert.True(PetManager.IsEnchantPossibleMaterialPet(main, Pet(943, 311), true, null, PetUpgradeState.Upgrade_Type.SKILL));
		Assert.False(PetManager.IsEnchantPossibleMaterialPet(main, Pet(944, 302), true, null, PetUpgradeState.Upgrade_Type.SKILL));
		Assert.Equal(Message("PET_ENCHANT_MATERIALO2"), Shown(ModalType.ModalType_NewOK));

		// With the skill at its maximum too, the upgrade is refused.
		main.SkillLevel = new[] { (byte)(limits.PET_MAXSKILLENCHANT - 1) };
		Assert.Equal(PetUpgradeState.Upgrade_Type.NONE, PetManager.IsEnchantPossiblePet(main));
		Assert.Equal(Message("PET_UPGRADNO1"), Shown(ModalType.ModalType_NewOK));
	}
}
