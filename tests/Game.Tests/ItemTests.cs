using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// Pets, items, lottery, lucky chest, shop and inventory extension, each sent to the game-server
// stand-in and its answer taken in by the result packet (the stand-in answers with defaults).
[Collection("Program")]
public class ItemTests
{
	// Buy requests sent: cPacketManager runs the reservation as each one goes out.
	static int s_BuySent;
	static void CountBuy() { s_BuySent++; }

	static PKT_GetUserInfoResult User { get { return cPacketManager.Instance.GetUserInfoResult(); } }

	static T Packet<T>(ePacketID id) where T : cPacket
	{
		return cPacketManager.Instance.Allocate<T>((uint)id);
	}

	static PetInfo Pet(long uid, int index)
	{
		PetInfo pet = new PetInfo();
		pet.PetUID = uid;
		pet.PetIndex = index;
		return pet;
	}

	[Fact]
	public void PetInventoryLoadsAndAPetIsEquippedAndUnequipped()
	{
		PKT_GetPetInventoryResult inventory = Packet<PKT_GetPetInventoryResult>(ePacketID.PKT_GetPetInventoryResult);
		inventory.PetInventory.Add(Pet(9, 1));
		Assert.True(StartedProgram.Answered(ePacketID.PKT_GetPetInventoryResult, () => cLinkManager.Instance.TryGetPetInventory(42L)));
		Assert.Equal(42L, Packet<PKT_GetPetInventory>(ePacketID.PKT_GetPetInventory).UserUid);
		Assert.Empty(inventory.PetInventory);	// the inventory now holds what the server sent

		// Equipping takes the quest header pet from the answer; so does taking it off the quest.
		User.UserInfo2Game.QuestHeaderPetUID = 77;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_PetEquipResult, () => cLinkManager.Instance.SendPetEquip(1, 5L)));
		Proto_PetEquip equip = (Proto_PetEquip)Packet<PKT_PetEquip>(ePacketID.PKT_PetEquip).getPayload();
		Assert.Equal(1, equip.arrayIndex);
		Assert.Equal(5L, equip.petUid);
		Assert.Equal(0L, User.UserInfo2Game.QuestHeaderPetUID);

		User.UserInfo2Game.QuestHeaderPetUID = 77;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_PetUnEquipResult, () => cLinkManager.Instance.SendUnPetEquip(false, 5L, (int)Proto_PetUnequip.UnequipPos.QUEST)));
		Assert.Equal(5L, Packet<PKT_PetUnEquip>(ePacketID.PKT_PetUnEquip).Payload.petUid);
		Assert.Equal(0L, User.UserInfo2Game.QuestHeaderPetUID);
	}

	[Fact]
	public void PetIsEnchantedCombinedAndAwakenedWithMaterials()
	{
		List<PetInfo> pets = new List<PetInfo> { Pet(11, 101), Pet(12, 102), Pet(13, 103) };
		User.PetInventory.AddRange(pets);
		try
		{
			// Each request keeps a copy of the pets it names, taken from the inventory when sent.
			PKT_PetEnchantResult enchanted = Packet<PKT_PetEnchantResult>(ePacketID.PKT_PetEnchantResult);
			enchanted.ResultCode = (byte)PKT_PetEnchantResult.e_ResultCode.FAILURE_UNKNOWN;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_PetEnchantResult, () => cLinkManager.Instance.TryPetEnchant(11L, new List<long> { 12L, 13L })));
			PKT_PetEnchant enchant = Packet<PKT_PetEnchant>(ePacketID.PKT_PetEnchant);
			Assert.Equal(11L, enchant.MainPet.PetUID);
			Assert.Equal(new long[] { 12, 13 }, enchant.MaterialPet.ConvertAll(p => p.PetUID));
			Assert.Equal((byte)PKT_PetEnchantResult.e_ResultCode.SUCCESS, enchanted.ResultCode);

			PKT_PetCombineResult combined = Packet<PKT_PetCombineResult>(ePacketID.PKT_PetCombineResult);
			combined.ResultCode = (byte)PKT_PetCombineResult.e_ResultCode.FAILURE_UNKNOWN;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_PetCombineResult, () => cLinkManager.Instance.TryPetCombine(11L, 12L, true)));
			PKT_PetCombine combine = Packet<PKT_PetCombine>(ePacketID.PKT_PetCombine);
			Assert.Equal(102, combine.MaterialPet.PetIndex);
			Assert.True(combine.IsFixedEvolution);
			Assert.Equal((byte)PKT_PetCombineResult.e_ResultCode.SUCCESS, combined.ResultCode);

			PKT_PetAwakenResult awakened = Packet<PKT_PetAwakenResult>(ePacketID.PKT_PetAwakenResult);
			awakened.ResultCode = (byte)PKT_PetAwakenResult.e_ResultCode.FAILURE_UNKNOWN;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_PetAwakenResult, () => cLinkManager.Instance.TryPetAwaken(11L)));
			Assert.Equal(101, Packet<PKT_PetAwaken>(ePacketID.PKT_PetAwaken).MainPet.PetIndex);
			Assert.Equal((byte)PKT_PetAwakenResult.e_ResultCode.SUCCESS, awakened.ResultCode);
		}
		finally
		{
			User.PetInventory.RemoveAll(pets.Contains);
		}
	}

	[Fact]
	public void ItemIsEquippedAndDeleted()
	{
		// The screen that asks leaves its follow-up with the result, which runs it once on success.
		int followUps = 0;
		PKT_EquipCharacterItemResult.ResultFunc = popup => followUps++;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_EquipCharacterItemResult, () => cLinkManager.Instance.EquipCharacterItemReq(true, 1L, 21L, 2)));
		Assert.Equal(21L, Packet<PKT_EquipCharacterItem>(ePacketID.PKT_EquipCharacterItem).ItemUid);
		Assert.Equal(1, followUps);
		Assert.Null(PKT_EquipCharacterItemResult.ResultFunc);

		Assert.True(StartedProgram.Answered(ePacketID.PKT_SellItemResult, () => cLinkManager.Instance.ItemSellReq(21L)));
		Assert.Equal(21L, ((Proto_DeleteItem)Packet<PKT_SellItem>(ePacketID.PKT_SellItem).getPayload()).itemUid);
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// A shop tile as the shop list fills it from the shop and item tables.
	static UINewShopIcon ShopIcon(int shopId)
	{
		GameObject go = new GameObject("ShopIcon");
		go.SetActive(false);
		UINewShopIcon icon = go.AddComponent<UINewShopIcon>();
		icon.m_BaseInfo = new UINewShopIcon.BaseInfoObj { m_ItemName = go.AddComponent<UILabel>(), m_ItemIcon = go.AddComponent<UISprite>(),
			m_ConsumeIcon = Child(go, "Consume").AddComponent<UISprite>(), m_ConsumePrice = go.AddComponent<UILabel>(), m_BuyBtn = Child(go, "Buy") };
		icon.m_bonusinfoObject = new UINewShopIcon.BonusInfoObj { m_Object = Child(go, "Bonus") };
		icon.m_LotteryObj = new UINewShopIcon.LotteryObj { m_GameObject = Child(go, "Lottery") };
		icon.m_GiftObj = icon.m_GuideBtn = icon.m_GradeItem = Child(go, "Other");
		icon.m_Reposition = icon.m_BuyCountReposition = go.AddComponent<UIRepositionScript>();
		go.SetActive(true);
		ShopItemProperty shop = Table<ShopTable, ShopItemProperty>.GetProperty(shopId);
		icon.SetItem(new ShopInfo(false, Table<ItemMasterTable, MasterItemsProperty>.GetProperty(shop.ItemMasterID), shop));
		return icon;
	}

	// The scene's IngamePlay, WindowManager (with its modal window) and tutorial panel where the world has none; the
	// IngamePlay script stays disabled so it does not start the game. Returns what it made.
	static List<GameObject> SceneRoots()
	{
		List<GameObject> made = new List<GameObject>();
		if (IngamePlay.Instance == null)
		{
			GameObject go = new GameObject("IngamePlay");
			go.AddComponent<IngamePlay>().enabled = false;
			made.Add(go);
		}
		if (WindowManager.Instance == null)
		{
			GameObject go = new GameObject("WindowManager");
			GameObject modal = Child(go, "Modal");
			modal.AddComponent<UIModal>();
			GameObject camera = Child(modal, "ModalCamera");
			Window window = new Window();
			window.isModal = true;
			window.panel = new List<UIPanel>();
			window.subwindow = new List<GameObject>();
			window.controll = new List<UICamera> { camera.AddComponent<UICamera>() };
			WindowManager windows = go.AddComponent<WindowManager>();
			windows.windows.Add(window);
			windows.MainUICamera = go.AddComponent<UICamera>();
			made.Add(go);
		}
		if (NewTutorialPanel.Instance == null)
		{
			GameObject go = new GameObject("TutorialPanel");
			go.AddComponent<NewTutorialPanel>();
			made.Add(go);
		}
		return made;
	}

	[Fact]
	public void ShopSellsForGoldAndSendsACashProductToTheStoreWhichAnswersUnpaid()
	{
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_BuyItem, CountBuy);
		bool verifySent = false;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_Billing_Verify, () => verifySent = true);
		UINewShopIcon goldTile = ShopIcon(1001), cashTile = ShopIcon(1003);
		List<GameObject> roots = SceneRoots();
		Title.LoadingPanel();
		uint gold = User.Gold;
		try
		{
			// The gold product: refused to a player with too little gold, bought by one with enough.
			User.Gold = 499;
			int sent = s_BuySent;
			goldTile.SendMessage("BuyOK");
			Assert.Equal(sent, s_BuySent);
			User.Gold = 800;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_BuyItemResult, () => goldTile.SendMessage("BuyOK")));
			Assert.Equal(1001, Packet<PKT_BuyItem>(ePacketID.PKT_BuyItem).ItemIndex);

			// The cash product is not bought with game money: the game server opens a payment for its
			// store product, and the store (given the payment the server opens) answers unpaid.
			sent = s_BuySent;
			IAPManager iap = SingletonMonoBehaviourWithName<IAPManager>.Instance;
			iap.CreateIAP(true);
			Assert.True(StartedProgram.Answered(ePacketID.PKT_Billing_InitResult, () => cashTile.SendMessage("BuyOK")));
			Assert.Equal(sent, s_BuySent);
			Assert.Equal(3001, ((Proto_BillingInit)Packet<PKT_Billing_Init>(ePacketID.PKT_Billing_Init).getPayload()).marketID);
			Assert.Equal(1003, PlayerPrefs.GetInt("SelectCashID"));
			PKT_Billing_InitResult init = Packet<PKT_Billing_InitResult>(ePacketID.PKT_Billing_InitResult);
			init.payload = new Proto_BillingInitResult { transactionId = "7", productId = "3001", amount = 1, applicationId = "local" };
			iap.OnInitializeFromGameServer(init);
			Assert.True(StartedProgram.RunUntil(() => !WindowManager.LoadingBack.activeSelf));
			Assert.False(verifySent);
		}
		finally
		{
			User.Gold = gold;
			UnityEngine.Object.DestroyImmediate(goldTile.gameObject);
			UnityEngine.Object.DestroyImmediate(cashTile.gameObject);
			foreach (GameObject go in roots)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	[Fact]
	public void ACastItemInTheShopIsDrawnByLottery()
	{
		UINewShopIcon icon = ShopIcon(1002);
		uint gem = User.Gem;
		User.Gem = 300;
		try
		{
			PKT_LotteryResult drawn = Packet<PKT_LotteryResult>(ePacketID.PKT_LotteryResult);
			drawn.ResultCode = (byte)PKT_LotteryResult.e_ResultCode.FAILURE_UNKNOWN;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_LotteryResult, () => icon.SendMessage("BuyOK")));
			Assert.Equal(5001, ((Proto_Lottery)Packet<PKT_Lottery>(ePacketID.PKT_Lottery).getPayload()).itemIndex);
			Assert.Equal((byte)PKT_LotteryResult.e_ResultCode.SUCCESS, drawn.ResultCode);
		}
		finally
		{
			User.Gem = gem;
			UnityEngine.Object.DestroyImmediate(icon.gameObject);
		}
	}

	// A screen as its scene holds it: filled while inactive, so its Awake finds its parts; the script
	// is left disabled, so its Start, which lays out the rest of the screen, does not run.
	static T Screen<T>(List<GameObject> made, Action<T, GameObject> fill) where T : MonoBehaviour
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		T screen = go.AddComponent<T>();
		fill(screen, go);
		screen.enabled = false;
		go.SetActive(true);
		made.Add(go);
		return screen;
	}

	// The answer as the game server sends it, with the new item in its notices.
	static List<NotifyInfo> NewItem(long uid, int index)
	{
		net.fenreto.dreamc.proto.Item item = new net.fenreto.dreamc.proto.Item { itemUid = uid, index = index };
		return new List<NotifyInfo> { new NotifyInfo { notifyType = NotifyType.MODIFY_ITEM, payload = PacketTests.Encode(new NotifyItem { itemInfo = item }) } };
	}

	static UIAnimationState Shown { get { return Main.Instance.Machine.m_gameSequenceList.Last.Value as UIAnimationState; } }

	[Fact]
	public void NewEquipmentFromALuckyChestAndADrawIsTakenInAndShown()
	{
		int opened = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_OpenLuckyChest, () => opened++);
		List<GameObject> made = SceneRoots();
		System.Reflection.FieldInfo machine = typeof(IngamePlay).GetField("m_stmachine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		if (machine.GetValue(IngamePlay.Instance) == null)
			machine.SetValue(IngamePlay.Instance, Main.Instance.Machine);
		GameObject chest = Screen<LuckyChestSequence>(made, (s, go) => s.m_LuckyScrollView = Child(go, "List").AddComponent<LuckyItemScrollView>()).gameObject;
		chest.transform.GetChild(0).gameObject.SetActive(false);
		GameObject shop = Screen<ShopUISequence>(made, (s, go) => s.m_ItemObject = Child(go, "Items").AddComponent<UIShopItemList>().gameObject).gameObject;
		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		int[] kept = { User.UserInfo2Inven.LuckPoint, User.UserInfo2Inven.ItemInvenSize, User.UserInfo2Inven.PetInvenSize };
		User.UserInfo2Inven.ItemInvenSize = User.UserInfo2Inven.PetInvenSize = 30;
		int items = User.ItemInven.Count;
		try
		{
			// The key chest of the chest screen: a player without a key is refused, one with a key opens it.
			LuckyChestProperty keyChest = LuckyChestTable.GetProperty(LuckyChestTable.LuckyChestType.BUTTON).Find(c => c.Key > 0);
			User.UserInfo2Inven.LuckPoint = 50;
			chest.SendMessage("OnChest", keyChest);
			Assert.Equal(0, opened);
			User.UserInfo2Inven.LuckPoint = 150;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_OpenLuckyChestResult, () => chest.SendMessage("OnChest", keyChest)));
			Assert.Equal(1, opened);
			Assert.Equal(keyChest.SlotIndex, ((Proto_OpenLuckyChest)Packet<PKT_OpenLuckyChest>(ePacketID.PKT_OpenLuckyChest).getPayload()).index);
			Main.Instance.Machine.PopState(below.Statetype);

			// The chest brings a sword: it joins the inventory as new, and the screen shows it.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_OpenLuckyChestResult, PacketTests.Encode(new Proto_OpenLuckyChestResult { itemIndex = 21101, itemCount = 1, notifyList = NewItem(501, 21101) }));
			Assert.Equal(UIAnimationState.Type.CASTITEM, Shown.type);
			Assert.Equal(21101u, ((ItemInfo)Shown.ResultInfo).Index);
			Main.Instance.Machine.PopState(below.Statetype);

			// A draw in the shop brings an armor, shown the same way.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_LotteryResult, PacketTests.Encode(new Proto_LotteryResult { itemIndex = 22101, itemCount = 1, notifyList = NewItem(502, 22101) }));
			Assert.Equal(UIAnimationState.Type.CASTITEM, Shown.type);
			Assert.Equal(22101u, ((ItemInfo)Shown.ResultInfo).Index);
			Assert.Equal(new uint[] { 21101, 22101 }, User.ItemInven.GetRange(items, 2).ConvertAll(i => i.Index));
			Assert.True(User.ItemInven.GetRange(items, 2).TrueForAll(i => i.eNew == e_New.New));

			// The same item again (enchanted) is updated in place, not added twice.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_EnchantItemResult, PacketTests.Encode(new Proto_EnchantItemResult { notifyList = NewItem(502, 22102) }));
			Assert.Equal(items + 2, User.ItemInven.Count);
			Assert.Equal(22102u, User.ItemInven.Find(i => i.ItemUid == 502).Index);
		}
		finally
		{
			if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != below)
				Main.Instance.Machine.PopState(below.Statetype);
			User.ItemInven.RemoveAll(i => i.ItemUid == 501 || i.ItemUid == 502);
			User.UserInfo2Inven.LuckPoint = kept[0];
			User.UserInfo2Inven.ItemInvenSize = kept[1];
			User.UserInfo2Inven.PetInvenSize = kept[2];
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	[Fact]
	public void TheUserInfoAskedAgainAtCharacterSelectListsEachItemOnce()
	{
		// The user's info as the login takes it in, and again as character select asks for it.
		GameObject holder = new GameObject("UserInfo");
		PKT_GetUserInfoResult info = holder.AddComponent<PKT_GetUserInfoResult>();
		byte[] answer = PacketTests.Encode(new Proto_GetUserInfoResult { itemInven = { new net.fenreto.dreamc.proto.Item { itemUid = 511, index = 21101 }, new net.fenreto.dreamc.proto.Item { itemUid = 512, index = 22101 } } });
		try
		{
			for (int i = 0; i < 2; i++)
			{
				info.PROTOClear();
				object payload = info.getPayload();
				new GameProtocolSerializer().Deserialize(new System.IO.MemoryStream(answer), payload, payload.GetType());
				info.PROTOUnmarshall();
			}
			Assert.Equal(new long[] { 511, 512 }, info.ItemInven.ConvertAll(i => i.ItemUid));
		}
		finally
		{
			UnityEngine.Object.DestroyImmediate(holder);
		}
	}

	// A window of the main UI as the village scene holds it: a camera with its panel, which carries the screen.
	static Window MainWindow(GameObject go, string name)
	{
		GameObject camera = Child(go, "Camera");
		camera.AddComponent<Camera>();
		UIPanel panel = Child(go, name).AddComponent<UIPanel>();
		return new Window { controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel> { panel }, subwindow = new List<GameObject>() };
	}

	[Fact]
	public void TreasureBoxIsOpenedWithGemsForTheMissingKeyOrSendsToTheShop()
	{
		// The village's main UI: the box window (index 9) and the box opening window (index 10), at the path
		// the opening screen is found by.
		WindowManager oldWindows = WindowManager.m_instance;
		List<GameObject> made = SceneRoots();
		WindowManager windows = new GameObject("WindowManager").AddComponent<WindowManager>();
		made.Add(windows.gameObject);
		windows.MainUICamera = windows.gameObject.AddComponent<UICamera>();
		WindowManager.m_instance = windows;
		GameObject mainUI = Child(IngamePlay.Instance.gameObject, "MainUI");
		mainUI.SetActive(false);
		for (int i = 0; i < 9; i++)
			windows.windows.Add(MainWindow(Child(mainUI, "Window" + i), "Panel"));
		Window boxWindow = MainWindow(Child(mainUI, "BomulBoxUI"), "BomulBoxUIWindow");
		BomulBoxUISequence box = boxWindow.panel[0].gameObject.AddComponent<BomulBoxUISequence>();
		box.m_WoodBoxNum = box.m_SilverBoxNum = box.m_GoldBoxNum = box.m_PlatinumBoxNum = Child(mainUI, "Boxes").AddComponent<UILabel>();
		box.m_SilverKeyNum = box.m_GoldKeyNum = box.m_PlatinumKeyNum = Child(mainUI, "Keys").AddComponent<UILabel>();
		box.m_BronzBoxNum = Child(mainUI, "BronzeBoxes").AddComponent<UILabel>();
		box.m_BronzKeyNum = Child(mainUI, "BronzeKeys").AddComponent<UILabel>();
		Window openWindow = MainWindow(Child(Child(mainUI, "BomulBoxOpenUI"), "Anchor"), "BomulBoxOpenUIWindow");
		BomulBoxOpenUISequence open = openWindow.panel[0].gameObject.AddComponent<BomulBoxOpenUISequence>();
		Func<UILabel> label = () => Child(open.gameObject, "Label").AddComponent<UILabel>();
		Func<UISprite> sprite = () => Child(open.gameObject, "Sprite").AddComponent<UISprite>();
		open.m_Sprite_GetItem = sprite(); open.m_Sprite_Gem = sprite(); open.m_SlicedSpr_Gem_Back = sprite();
		open.m_Sspr_GradeBack = sprite(); open.m_Spr_GradeStar = sprite(); open.m_Spr_PetIcon = sprite();
		open.m_Label_Get_Item = label(); open.m_Label_Explain_Status = label(); open.m_Label_Need_GemNum = label(); open.m_Label_Title = label();
		open.m_BtnOpenByGem = Child(open.gameObject, "BtnOpenByGem");
		Child(open.m_BtnOpenByGem, "Label").AddComponent<UILabel>();
		open.m_BtnGoGemShop = Child(open.gameObject, "BtnGoGemShop");
		Child(open.m_BtnGoGemShop, "Label_Close").AddComponent<UILabel>();
		open.m_BtnBack = open.m_BtnBack2 = open.m_BtnGemLackBack = open.m_ExplainTextBack = open.m_IconBack = open.m_TitleBack = Child(open.gameObject, "Parts");
		box.enabled = open.enabled = false;	// their Start reads the box art's paths
		windows.windows.Add(boxWindow);
		windows.windows.Add(openWindow);
		mainUI.SetActive(true);

		// The village's hero, whose state the box windows reset as they close.
		GameObject hero = new GameObject("Hero");
		hero.SetActive(false);
		made.Add(hero);
		Character chr = hero.AddComponent<Character>();
		chr.Machine = hero.AddComponent<StateMachine>();
		System.Reflection.FieldInfo heroField = typeof(WorldManager).GetField("m_mainCharacter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		object heroHad = heroField.GetValue(WorldManager.Instance);
		heroField.SetValue(WorldManager.Instance, chr);

		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		System.Reflection.FieldInfo machine = typeof(IngamePlay).GetField("m_stmachine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		if (machine.GetValue(IngamePlay.Instance) == null)
			machine.SetValue(IngamePlay.Instance, Main.Instance.Machine);
		UserInfo2Inven inven = User.UserInfo2Inven;
		nTypesID.s_ChestItem boxes = inven.ChestItem, boxesHad = boxes;
		nTypesID.s_ChestKey keysHad = inven.ChestKey;
		uint gem = User.Gem;
		boxes.Bronze = 2;
		inven.ChestItem = boxes;
		inven.ChestKey = new nTypesID.s_ChestKey();
		try
		{
			// The box screen shows the player's two bronze boxes and no key.
			IngamePlay.Instance.GotoBomulBox();
			Assert.Equal("2", box.m_BronzBoxNum.text);
			Assert.Equal("0", box.m_BronzKeyNum.text);

			// Without a key, a player with the key's price in gems is offered to open the box with gems.
			User.Gem = 10;
			box.gameObject.SendMessage("OnBoxClick", 1);
			Assert.True(open.m_BtnOpenByGem.activeSelf);
			Assert.False(open.m_BtnGoGemShop.activeSelf);
			Assert.Equal("10", open.m_Label_Need_GemNum.text);
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_GRADE_BRONZ").text + Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_OPENGEM").text, open.m_Label_Explain_Status.text);

			// One with fewer gems is sent to the shop instead.
			User.Gem = 9;
			box.gameObject.SendMessage("OnBoxClick", 1);
			Assert.False(open.m_BtnOpenByGem.activeSelf);
			Assert.True(open.m_BtnGoGemShop.activeSelf);
		}
		finally
		{
			inven.ChestItem = boxesHad;
			inven.ChestKey = keysHad;
			User.Gem = gem;
			Main.Instance.Machine.PopState(below.Statetype);
			heroField.SetValue(WorldManager.Instance, heroHad);
			WindowManager.m_instance = oldWindows;
			UnityEngine.Object.DestroyImmediate(mainUI);
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	// An equipment icon as the item screens hold it: sprites, enchant level, and its info part.
	static T EquipIcon<T>(GameObject go) where T : ItemIconBase
	{
		T icon = go.AddComponent<T>();
		icon.m_ItemBaseUI = new ItemIconBase.ItemBaseUI { m_SpriteStar = Child(go, "Star").AddComponent<UISprite>(), m_EnchantObj = Child(go, "Enchant"),
			m_LabelEnchant = Child(go, "EnchantLabel").AddComponent<UILabel>(), m_ItemSprite = Child(go, "Icon").AddComponent<UISprite>(), m_InfoObj = Child(go, "Info") };
		icon.m_SelectLineObj = Child(go, "Select");
		return icon;
	}

	static ItemInfo Equipment(long uid, uint index)
	{
		ItemInfo item = new ItemInfo();
		item.ItemUid = uid;
		item.Index = index;
		return item;
	}

	// The village as the item screens open in it: the scene roots, the play object on the game's state
	// machine, and a main UI of the test's own. Returns the main UI it stands in for.
	static GameObject ItemScene(List<GameObject> made)
	{
		made.AddRange(SceneRoots());
		System.Reflection.FieldInfo machine = typeof(IngamePlay).GetField("m_stmachine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		if (machine.GetValue(IngamePlay.Instance) == null)
			machine.SetValue(IngamePlay.Instance, Main.Instance.Machine);
		GC.KeepAlive(Table<PetTable, PetProperty>.DataList);
		Title.LoadingPanel();	// read since sign-in; its table holds the star sprites
		GameObject mainUI = IngamePlay.Instance.m_MainUI;
		IngamePlay.Instance.m_MainUI = new GameObject("MainUI");
		made.Add(IngamePlay.Instance.m_MainUI);
		return mainUI;
	}

	// An item screen's prefab ("GameSquence/<name>"), kept under an inactive holder so it never wakes: a
	// camera over the panel that carries the screen, with the list of materials (a scroll view spawning an
	// icon per item). Returns the panel.
	static GameObject ItemScreen(List<GameObject> made, string name, out ItemEquipMaterialInven materials)
	{
		GameObject holder = new GameObject("Prefabs");
		holder.SetActive(false);
		made.Add(holder);
		GameObject prefab = Child(holder, name);
		GameObject camera = Child(prefab, "Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<UICamera>();
		GameObject root = Child(camera, "Panel");
		root.AddComponent<UIPanel>();
		GameObject inven = Child(root, "Inven");
		materials = inven.AddComponent<ItemEquipMaterialInven>();
		materials.TargetObj = root;
		materials.m_LabelInvenCount = Child(inven, "Count").AddComponent<UILabel>();
		GameObject list = Child(inven, "List");
		list.AddComponent<UIPanel>();
		list.AddComponent<UIScrollView>().verticalScrollBar = Child(list, "Bar").AddComponent<UIProgressBar>();
		CustomInfiniteScrollView scroll = list.AddComponent<CustomInfiniteScrollView>();
		scroll.m_UIReposition = Child(list, "Grid").AddComponent<UIRepositionScript>();
		scroll.m_ChildPrefab = Child(prefab, "ItemIcon");
		EquipIcon<ItemIconEquipInven>(scroll.m_ChildPrefab);
		materials.m_EquipInvenScrollView = Child(inven, "ScrollView").AddComponent<ItemEquipInvenScrollView>();
		materials.m_EquipInvenScrollView.m_ScrollViewObject = list;
		Resources.AddAsset("UI/GameSquence/" + name, prefab);
		return root;
	}

	static T Opened<T>() where T : GameSeqence
	{
		return (T)((GameState)Main.Instance.Machine.GetCurrentState(StateGroupType.Game)).MySequence;
	}

	[Fact]
	public void ItemComposeTakesAFullyEnchantedTwinAndRefusesWithoutOneOrWithoutTheGold()
	{
		List<GameObject> made = new List<GameObject>();
		GameObject mainUI = ItemScene(made);
		// A fully enchanted sword to compose, its twin, a sword still to enchant and an armor.
		List<ItemInfo> items = new List<ItemInfo> { Equipment(601, 21111), Equipment(602, 21111), Equipment(603, 21101), Equipment(604, 22111) };
		User.ItemInven.AddRange(items);
		int composed = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_ComposeItem, () => composed++);
		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		uint gold = User.Gold;

		// The compose screen: the two item slots, the result and the materials.
		ItemEquipMaterialInven materials;
		GameObject root = ItemScreen(made, "ItemCompose", out materials);
		ItemComposeSequence screen = root.AddComponent<ItemComposeSequence>();
		screen.m_EquipItemMaterialInven = materials;
		screen.m_MainItem = EquipIcon<ItemIconEquipInven>(Child(root, "Main"));
		screen.m_MaterialItem = EquipIcon<ItemIconEquipInven>(Child(root, "Material"));
		screen.m_ResultItem = Child(root, "Result").AddComponent<ItemComposeResultIcon>();
		screen.m_ResultItem.m_ItemBaseUI = new ItemComposeResultIcon.ItemBaseUI { m_SpriteStar = Child(root, "ResultStar").AddComponent<UISprite>(), m_InfoObj = Child(root, "ResultInfo") };
		screen.m_LabelTitle = screen.m_LabelMainItemTitle = screen.m_LabelMaterialTitle = screen.m_LabelResultTitle = screen.m_LabelComposeTip = Child(root, "Titles").AddComponent<UILabel>();
		screen.m_LabelComposeBtnPrice = Child(root, "Price").AddComponent<UILabel>();
		screen.m_BtnMessage = Child(root, "Compose").AddComponent<UIButtonMessage>();
		screen.m_GradeToggle = Child(root, "Grade").AddComponent<UIToggle>();
		screen.m_ArrowObj = Child(root, "Arrow");
		screen.m_GoldReposition = Child(root, "Gold").AddComponent<UIRepositionScript>();
		try
		{
			User.Gold = 999;
			IngamePlay.Instance.GotoItemCompose(items[0]);
			screen = Opened<ItemComposeSequence>();
			root = screen.gameObject;
			// Only the fully enchanted twin of the same slot and star can be the material.
			Assert.Equal(new long[] { 602 }, screen.m_EquipItemMaterialInven.m_EquipInvenScrollView.ItemInven.ConvertAll(i => i.ItemUid));
			// The price, shown red to a player who cannot pay it.
			Assert.Equal("[" + GameUtil.DIFF_RED + "]1,000[-]", screen.m_LabelComposeBtnPrice.text);

			// Without a material, and then without the gold, nothing is sent.
			root.SendMessage("OnBtnCompose");
			root.SendMessage("OnClickItem", items[1]);
			Assert.Equal(2, screen.m_ResultItem.Star);
			root.SendMessage("OnBtnCompose");
			Assert.Equal(0, composed);

			// With both, the two swords go to the server, and its answer shows the composed item.
			User.Gold = 1000;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_ComposeItemResult, () => root.SendMessage("OnBtnCompose")));
			PKT_ComposeItem request = Packet<PKT_ComposeItem>(ePacketID.PKT_ComposeItem);
			Assert.Equal(new long[] { 601, 602 }, new[] { request.ItemUid, request.MaterialItemUid });
			Assert.Equal(UIAnimationState.Type.ITEMCOMBINE, Shown.type);
		}
		finally
		{
			User.Gold = gold;
			User.ItemInven.RemoveAll(items.Contains);
			if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != below)
				Main.Instance.Machine.PopState(below.Statetype);
			IngamePlay.Instance.m_MainUI = mainUI;
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	// The modal window with a dialog of each type, as the scene holds it, in a window manager of the
	// test's own; returns the window manager it stands in for.
	static WindowManager Dialogs(List<GameObject> made, out UIModal modal)
	{
		WindowManager old = WindowManager.m_instance;
		WindowManager windows = new GameObject("WindowManager").AddComponent<WindowManager>();
		made.Add(windows.gameObject);
		windows.MainUICamera = windows.gameObject.AddComponent<UICamera>();
		modal = Child(windows.gameObject, "Modal").AddComponent<UIModal>();
		GameObject camera = Child(modal.gameObject, "ModalCamera");
		camera.AddComponent<Camera>();
		windows.windows.Add(new Window { isModal = true, controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		foreach (ModalType type in Enum.GetValues(typeof(ModalType)))
		{
			GameObject dialog = Child(modal.gameObject, type.ToString());
			Child(dialog, "Label_Text").AddComponent<UILabel>();
			dialog.SetActive(false);
			modal.m_ModalList.Add(dialog);
		}
		WindowManager.m_instance = windows;
		return old;
	}

	static string Said(UIModal modal)
	{
		GameObject dialog = modal.GetModal(ModalType.ModalType_NewOK);
		return dialog.activeSelf ? dialog.GetComponentInChildren<UILabel>().text : null;
	}

	static string Message(string name)
	{
		return Table<InGameMessageTable, GameMessage>.GetProperty(name).text;
	}

	[Fact]
	public void ItemEnchantTakesMaterialsUpToTheMaxEnchantAndRefusesWithoutOneOrWithoutTheGold()
	{
		List<GameObject> made = new List<GameObject>();
		GameObject mainUI = ItemScene(made);
		UIModal modal;
		WindowManager windows = Dialogs(made, out modal);
		// A sword at +9 with 30 points, and three swords of its star to feed it.
		List<ItemInfo> items = new List<ItemInfo> { Equipment(611, 21110), Equipment(612, 21101), Equipment(613, 21102), Equipment(614, 21101) };
		items[0].EnchantPoint = 30;
		User.ItemInven.AddRange(items);
		int enchants = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_EnchantItem, () => enchants++);
		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		uint gold = User.Gold;

		// The enchant screen: the item and material slots, the levels, the gauge, the price and the preview.
		ItemEquipMaterialInven materials;
		GameObject root = ItemScreen(made, "ItemEnchant", out materials);
		ItemEnchantSequence screen = root.AddComponent<ItemEnchantSequence>();
		screen.m_EquipItemMaterialInven = materials;
		screen.m_MainItem = EquipIcon<ItemIconEquipInven>(Child(root, "Main"));
		screen.m_MaterialItem = EquipIcon<ItemIconEquipInven>(Child(root, "Material"));
		screen.m_EnchantLevel = new[] { Child(root, "Level").AddComponent<UILabel>(), Child(root, "NextLevel").AddComponent<UILabel>() };
		screen.m_LabelTitle = screen.m_LabelMainTitle = screen.m_LabelMaterialTitle = screen.m_EnchantLevelLabel = screen.m_PreTypeLabel = screen.m_PreCurrentValue = Child(root, "Titles").AddComponent<UILabel>();
		screen.m_LabelEnchantBtnPrice = Child(root, "Price").AddComponent<UILabel>();
		screen.m_LabelMaterialCount = Child(root, "Count").AddComponent<UILabel>();
		screen.m_PreNextValue = Child(root, "NextValue").AddComponent<UILabel>();
		screen.m_BtnMessage = Child(root, "Enchant").AddComponent<UIButtonMessage>();
		screen.m_GradeToggle = Child(root, "Grade").AddComponent<UIToggle>();
		screen.m_ArrowObj = screen.m_OtherBackSprite = screen.m_PreObject = Child(root, "Parts");
		screen.m_GoldReposition = Child(root, "Gold").AddComponent<UIRepositionScript>();
		screen.m_EventTimer = Child(root, "EventTimer").AddComponent<AlphaTimerUI>();
		GameObject gauge = Child(root, "Gauge");
		screen.m_GaugeBar = gauge.AddComponent<AddGaugeBar>();
		screen.m_GaugeBar.m_GaugeLabel = Child(gauge, "Label").AddComponent<UILabel>();
		screen.m_GaugeBar.m_Gauge = new[] { Child(gauge, "Current").AddComponent<UISlider>(), Child(gauge, "Next").AddComponent<UISlider>() };
		try
		{
			User.Gold = 3999;
			IngamePlay.Instance.GotoItemEnchant(items[0], PKT_EnchantItem.eEnchantPOS.INVENTORY, 0);
			screen = Opened<ItemEnchantSequence>();
			root = screen.gameObject;
			Assert.Equal("+9", screen.m_EnchantLevel[0].text);

			// Without a material nothing is sent, and the screen says why.
			root.SendMessage("OnBtnEnchant");
			Assert.Equal(Message("ITEMENCHANT_UI_NOT_MATITEM"), Said(modal));

			// Two swords of its star bring the points of two levels' worth less 30: the sword reaches
			// ITEM_MAX_ENCHANT, the preview shows that level's stat, and a third material is refused.
			root.SendMessage("OnClickItem", items[1]);
			root.SendMessage("OnClickItem", items[2]);
			Assert.Equal("+10", screen.m_EnchantLevel[1].text);
			Assert.Equal(Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(21111).FixTypeStat.ToString(), screen.m_PreNextValue.text);
			Assert.True(StartedProgram.RunUntil(() => screen.m_GaugeBar.m_GaugeLabel.text == "MAX"));
			root.SendMessage("OnClickItem", items[3]);
			Assert.Equal(Message("RUNE_ENCHANT_NOTADD"), Said(modal));
			Assert.Equal("(2/" + GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ITEM_ENCHANT_MAT_MAX) + ")", screen.m_LabelMaterialCount.text);

			// The price is the next level's once per material, red to a player who cannot pay it; such a
			// player sends nothing.
			int price = ItemEnchantProbTable.GetProperty(1, 10).Price1 * 2;
			User.Gold = (uint)price - 1;
			root.SendMessage("OnBtnEnchant");
			Assert.Equal(GameUtil.GetColorLabel(price, 3999), screen.m_LabelEnchantBtnPrice.text);
			Assert.Equal(0, enchants);

			// One who can sends the sword and its two materials; the answer shows the sword as it was and
			// as it is, and the materials.
			User.Gold = (uint)price;
			Assert.True(StartedProgram.Answered(ePacketID.PKT_EnchantItemResult, () => root.SendMessage("OnBtnEnchant")));
			PKT_EnchantItem request = Packet<PKT_EnchantItem>(ePacketID.PKT_EnchantItem);
			Assert.Equal(new long[] { 611, 612, 613 }, new[] { request.ItemUid, request.MaterialItemUid[0], request.MaterialItemUid[1] });
			Assert.Equal(UIAnimationState.Type.ITEMENCHANT, Shown.type);
			List<ItemInfo> shown = (List<ItemInfo>)Shown.ResultInfo;
			Assert.Equal(new long[] { 611, 611, 612, 613 }, shown.ConvertAll(i => i.ItemUid));
			Assert.NotSame(items[0], shown[0]);
			Assert.Equal(new[] { 21110, 30 }, new[] { (int)shown[0].Index, shown[0].EnchantPoint });
			Assert.Same(items[0], shown[1]);
		}
		finally
		{
			User.Gold = gold;
			User.ItemInven.RemoveAll(items.Contains);
			if (Main.Instance.Machine.GetCurrentState(StateGroupType.Game) != below)
				Main.Instance.Machine.PopState(below.Statetype);
			IngamePlay.Instance.m_MainUI = mainUI;
			WindowManager.m_instance = windows;
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	[Fact]
	public void AUniqueAutoUpgradeWhoseFirstUpgradeReachesTheNextStepPlansOnFromThatStep()
	{
		List<GameObject> made = new List<GameObject>();
		GC.KeepAlive(Table<PetTable, PetProperty>.DataList);	// its table holds the star sprites
		// The unique weapon at step 1 with 190 of its 200 exp: the one upgrade the popup opens with
		// (20 exp) reaches step 2. The player holds ten of its stones.
		UniqueItemExpProperty step1 = UniqueItemExpTable.GetProperty((int)e_ItemType.ITEMTYPE_UNIQUE_WEAPON, 1), step2 = UniqueItemExpTable.GetProperty((int)e_ItemType.ITEMTYPE_UNIQUE_WEAPON, 2);
		CharacterDataInfo chr = new CharacterDataInfo();
		chr.UniqueWeaponExp = step1.NextLevelExp - step1.MaxExp + 10;
		MaterialItemInfo stones = new MaterialItemInfo();
		stones.Index = step1.MaterialItemIndex;
		stones.Count = 10;
		User.MaterialItemInven.Add(stones);
		// The upgrade popup that opens it, and the auto upgrade popup with its labels, icons and gauge.
		UniqueUpgradePopup upgrade = Screen<UniqueUpgradePopup>(made, (s, go) => { });
		upgrade.m_UniqueType = e_ItemType.ITEMTYPE_UNIQUE_WEAPON;
		upgrade.m_CurentItemProperty = new ItemProperty { Step = 1 };
		upgrade.m_ChaInfo = chr;
		UniqueAutoUpgradePopup auto = Screen<UniqueAutoUpgradePopup>(made, (s, go) =>
		{
			foreach (System.Reflection.FieldInfo f in typeof(UniqueAutoUpgradePopup).GetFields())
				if (f.FieldType == typeof(UILabel) || f.FieldType == typeof(UISprite))
					f.SetValue(s, Child(go, f.Name).AddComponent(f.FieldType));
			s.m_GoldReposition = Child(go, "Gold").AddComponent<UIRepositionScript>();
			GameObject gauge = Child(go, "Gauge");
			s.m_GaugeBar = gauge.AddComponent<AddGaugeBar>();
			s.m_GaugeBar.m_GaugeLabel = Child(gauge, "Label").AddComponent<UILabel>();
			s.m_GaugeBar.m_Gauge = new[] { Child(gauge, "Current").AddComponent<UISlider>(), Child(gauge, "Next").AddComponent<UISlider>() };
		});
		try
		{
			auto.SetUI(upgrade);
			// The target is step 2, whose gauge starts empty, and the next upgrade costs step 2's stones.
			Assert.Equal("+" + step2.Enchant, auto.m_UniqueNextGrade.text);
			Assert.Equal("0%", auto.m_GaugeBar.m_GaugeLabel.text);
			Assert.Equal(step2.MaterialItemCount.ToString(), auto.m_LabelOneNeedMaterial.text);

			auto.OnClickPlus();
			Assert.Equal("X2", auto.m_LabelUpgradeCount.text);
			Assert.Equal((step1.MaterialItemCount + step2.MaterialItemCount).ToString(), auto.m_LabelNeedMaterialCount.text);
		}
		finally
		{
			User.MaterialItemInven.Remove(stones);
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	[Fact]
	public void InventoryIsExtended()
	{
		// The item inventory takes its new size from the answer; the pet answer goes to its panel.
		User.UserInfo2Inven.ItemInvenSize = 30;
		Assert.True(StartedProgram.Answered(ePacketID.PkT_ItemInvenExtensionResult, () => cLinkManager.Instance.ItemInvenExtension()));
		Assert.Equal(Packet<PkT_ItemInvenExtensionResult>(ePacketID.PkT_ItemInvenExtensionResult).InvenSize, User.UserInfo2Inven.ItemInvenSize);

		PKT_PetInvenExtensionResult pets = Packet<PKT_PetInvenExtensionResult>(ePacketID.PKT_PetInvenExtensionResult);
		pets.ResultCode = (byte)PKT_PetInvenExtensionResult.e_ResultCode.FAILURE_UNKNOWN;
		Assert.True(StartedProgram.Answered(ePacketID.PKT_PetInvenExtensionResult, () => cLinkManager.Instance.PetInvenExtension()));
		Assert.Equal((byte)PKT_PetInvenExtensionResult.e_ResultCode.SUCCESS, pets.ResultCode);
	}
}
