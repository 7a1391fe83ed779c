using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// Guilds, friends, mail and alarms. Each test builds the scene's windows as WindowTests does: the
// main window and the modal window, whose dialogs are the OK box, the OK/NO box and the NPC alarm
// popup; the guild and friend screens are built as their prefabs hold them.
[Collection("Program")]
public class SocialTests : IDisposable
{
	readonly List<GameObject> m_made = new List<GameObject>();
	readonly WindowManager m_oldWindows = WindowManager.m_instance;
	readonly UIModal m_modal;
	readonly UILabel m_okText;
	readonly UILabel m_okNoText;
	readonly AlramNpcPopup m_alarm;
	readonly PKT_GetUserInfoResult m_user = cPacketManager.Instance.GetUserInfoResult();
	readonly uint m_gold;

	public SocialTests()
	{
		m_gold = m_user.Gold;
		GameObject manager = Make("WindowManager");
		manager.AddComponent<Camera>();
		WindowManager windows = manager.AddComponent<WindowManager>();
		Window main = SceneWindow(Make("MainUI"));
		main.isdefault = true;
		GameObject modalRoot = Make("ModalUI");
		m_modal = modalRoot.AddComponent<UIModal>();
		Window modal = SceneWindow(modalRoot);
		modal.isModal = true;
		GameObject dialogs = modal.controll[0].gameObject;
		m_okText = TextLabel(Dialog(m_modal, dialogs, ModalType.ModalType_NewOK));
		m_okNoText = TextLabel(Dialog(m_modal, dialogs, ModalType.ModalType_NewOKNO));
		GameObject alarm = Dialog(m_modal, dialogs, ModalType.ModalType_NpcAlram);
		m_alarm = AlarmPopup(alarm);
		windows.windows = new List<Window> { main, modal };
		windows.MainUICamera = main.controll[0];
		WindowManager.m_instance = windows;
		// The loading cover a screen shows while its request is out.
		Title.LoadingPanel();
		if (IngamePlay.Instance == null)
			Make("IngamePlay").AddComponent<IngamePlay>().enabled = false;
		StartedProgram.RunUntil(() => windows.isActivate, 10);
	}

	public void Dispose()
	{
		m_user.Gold = m_gold;
		foreach (GameObject go in m_made)
			UnityEngine.Object.DestroyImmediate(go);
		WindowManager.m_instance = m_oldWindows;
	}

	GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		m_made.Add(go);
		return go;
	}

	// A window as a scene holds it: a camera with its panel.
	public static Window SceneWindow(GameObject root)
	{
		GameObject cam = NGUITools.AddChild(root);
		cam.AddComponent<Camera>();
		UICamera ui = cam.AddComponent<UICamera>();
		UIPanel panel = NGUITools.AddChild(cam).AddComponent<UIPanel>();
		return new Window { controll = new List<UICamera> { ui }, panel = new List<UIPanel> { panel }, subwindow = new List<GameObject>() };
	}

	// A dialog of the modal window, at its type's place in the list.
	public static GameObject Dialog(UIModal modal, GameObject parent, ModalType type)
	{
		while (modal.m_ModalList.Count <= (int)type)
			modal.m_ModalList.Add(null);
		GameObject dialog = NGUITools.AddChild(parent);
		dialog.SetActive(false);
		modal.m_ModalList[(int)type] = dialog;
		return dialog;
	}

	static UILabel TextLabel(GameObject dialog)
	{
		GameObject label = NGUITools.AddChild(dialog);
		label.name = "Label_Text";
		return label.AddComponent<UILabel>();
	}

	// The dialog's OK button.
	void PressOK()
	{
		m_modal.gameObject.SendMessage("OnOK");
	}

	// The NPC alarm popup as the modal window's dialog holds it: its labels, images, buttons and parts.
	public static AlramNpcPopup AlarmPopup(GameObject alarm)
	{
		AlramNpcPopup popup = alarm.AddComponent<AlramNpcPopup>();
		popup.m_WarningSound = "Warning";
		popup.m_congratulationSound = "Congratulation";
		popup.m_Anchor = alarm.AddComponent<UIAnchor>();
		popup.m_NpcImage = NGUITools.AddChild(alarm).AddComponent<UISprite>();
		popup.m_CommentLabel = NGUITools.AddChild(alarm).AddComponent<UILabel>();
		popup.m_BtnTextLabel = NGUITools.AddChild(alarm).AddComponent<UILabel>();
		popup.m_ConfirmLabel = NGUITools.AddChild(alarm).AddComponent<UILabel>();
		GameObject shop = NGUITools.AddChild(alarm);
		shop.SetActive(false);
		popup.m_ShopIcon = shop.AddComponent<UINewShopIcon>();
		popup.m_ShopIcon.m_BaseInfo = new UINewShopIcon.BaseInfoObj { m_BuyBtn = NGUITools.AddChild(shop) };
		popup.m_DescImage = NGUITools.AddChild(alarm).AddComponent<UISprite>();
		popup.m_UIReposition = alarm.AddComponent<UIRepositionScript>();
		popup.m_BigImage = NGUITools.AddChild(alarm).AddComponent<UISprite>();
		popup.m_BtnGoto = NGUITools.AddChild(alarm);
		popup.m_BtnConfirm = NGUITools.AddChild(alarm);
		popup.m_UniqueObj = NGUITools.AddChild(alarm);
		popup.m_MissionObj = NGUITools.AddChild(alarm);
		popup.m_FirstRewardObj = NGUITools.AddChild(alarm);
		popup.m_ItemRewardObj = NGUITools.AddChild(alarm);
		return popup;
	}

	static string InGame(string name, params object[] args)
	{
		return string.Format(Table<InGameMessageTable, GameMessage>.GetProperty(name).text, args);
	}

	static string Result(string name)
	{
		return Table<PacketResultMessageTable, PacketResultMessage>.GetProperty(name).text;
	}

	// Requests sent: cPacketManager runs the reservation as each one goes out.
	static int s_Sent;
	static void CountSent() { s_Sent++; }

	// Sends through the code's request method and runs frames until the answer has been handled
	// (handlers run after the result packet's own handling); returns the result packet.
	static T Answer<T>(ePacketID result, Action send) where T : cPacket
	{
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)result, (packet, json) => { answered = true; return 0; });
		send();
		Assert.True(StartedProgram.RunUntil(() => answered), result + " was not answered");
		return cPacketManager.Instance.Allocate<T>((uint)result);
	}

	// Queues an answer for cPacketManager as its transport does when the server's reply comes in,
	// and runs the frame that hands it on.
	static void Arrive(ePacketID result, object message)
	{
		MemoryStream body = new MemoryStream();
		new GameProtocolSerializer().Serialize(body, message);
		Queue<KeyValuePair<uint, byte[]>> answers = (Queue<KeyValuePair<uint, byte[]>>)typeof(cPacketManager)
			.GetField("m_Answers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cPacketManager.Instance);
		lock (answers)
			answers.Enqueue(new KeyValuePair<uint, byte[]>((uint)result, body.ToArray()));
		EngineLoop.RunFrame();
	}

	// The stand-in's empty answers leave a fed refusal code in the result's message: put it back.
	static void ClearFedCode(ePacketID result)
	{
		object payload = cPacketManager.Instance.Allocate((uint)result).getPayload();
		payload.GetType().GetProperty("resultCode").SetValue(payload, 0);
	}

	// A notification as the server puts it in a result's notifyList.
	static NotifyInfo Notification(NotifyType type, object payload)
	{
		MemoryStream body = new MemoryStream();
		new GameProtocolSerializer().Serialize(body, payload);
		return new NotifyInfo { notifyType = type, payload = body.ToArray() };
	}

	[Fact]
	public void AGuildIsCreatedForTheTablePriceWithANameTheChatFilterPasses()
	{
		// The screen as GotoGuildCreate opens it: its state picks the first mark.
		GuildCreateState state = Make("GuildCreateState").AddComponent<GuildCreateState>();
		int mark = GuildManager.Instance.SelectGuildMarkIndex;
		state.InitMarkIndex();
		GameObject window = Make("Guild_Creat");
		GuildCreateSequence form = window.AddComponent<GuildCreateSequence>();
		form.MyGameState = state;
		form.m_GuildCreate = NGUITools.AddChild(window).AddComponent<UILabel>();
		form.m_GuildPrice = NGUITools.AddChild(window).AddComponent<UILabel>();
		form.m_PriceParent = NGUITools.AddChild(window).transform;
		form.m_GuildMark = NGUITools.AddChild(window).AddComponent<UISprite>();
		form.m_LabelGuildName = NGUITools.AddChild(window).AddComponent<UIInput>();
		form.m_LabelIntroduction = NGUITools.AddChild(window).AddComponent<UIInput>();
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_CreateGuild, CountSent);
		s_Sent = 0;
		try
		{
			window.SendMessage("OnActivateWindow");
			int price = NonePropertyTable<GuildTable>.Instacne.CreateGuild_Price;
			Assert.Equal(InGame("GUILD_CREATE_UI_NEEDPRICE", price), form.m_GuildCreate.text);
			Assert.Equal(Table<GuildMarkTable, GuildMarkProperty>.TableList[0].IconName, form.m_GuildMark.spriteName);

			// Too little gold: the gold-shop alarm opens with its merchant and nothing is sent.
			m_user.Gold = (uint)price - 1;
			form.m_LabelGuildName.value = "Knights";
			window.SendMessage("OnBtnGuildCreate");
			AlramNpcProperty shortage = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(a => a.TabType == 201);
			Assert.Equal(shortage.Text, m_alarm.m_CommentLabel.text);
			Assert.Equal(Table<NpcNameTable, NpcNameProperty>.GetProperty(shortage.NpcTableID).SpriteName, m_alarm.m_NpcImage.spriteName);
			m_alarm.gameObject.SendMessage("OnConfirm");

			// Enough gold: an empty name and a name holding a filtered word are refused.
			m_user.Gold = (uint)price;
			form.m_LabelGuildName.value = string.Empty;
			window.SendMessage("OnBtnGuildCreate");
			Assert.Equal(InGame("GUILD_NOT_GUILDNAME"), m_okText.text);
			PressOK();
			form.m_LabelGuildName.value = "The " + Table<ChatFilterTable, ChatFilterProperty>.DataList[0].m_srcString.ToUpper() + " Knights";
			window.SendMessage("OnBtnGuildCreate");
			Assert.Equal(InGame("GUILD_FILTER_ERROR"), m_okText.text);
			PressOK();
			Assert.Equal(0, s_Sent);

			// A clean name is asked about with the price, sent on OK, and the answer names the guild.
			form.m_LabelGuildName.value = "Knights";
			window.SendMessage("OnBtnGuildCreate");
			Assert.Equal(InGame("GUILD_CREATE_UI_MODAL_CREATE", "Knights", price), m_okNoText.text);
			PressOK();
			Assert.Equal(1, s_Sent);
			PKT_CreateGuild sent = cPacketManager.Instance.Allocate<PKT_CreateGuild>((uint)ePacketID.PKT_CreateGuild);
			Assert.Equal("Knights", sent.GuildName);
			Assert.Equal(Table<GuildMarkTable, GuildMarkProperty>.TableList[0].ID, sent.GuildMark);
			string created = string.Format(string.Format(Result("CreateGuild.SUCCESS"), (object)null), "Knights");
			Assert.True(StartedProgram.RunUntil(() => m_okText.text == created), m_okText.text);

			// The server refuses a name it does not take, and the form shows its message.
			Arrive(ePacketID.PKT_CreateGuildResult, new Proto_CreateGuildResult { resultCode = (int)PKT_CreateGuildResult.e_ResultCode.FAILURE_GUILD_NAME });
			Assert.Equal(Result("CreateGuild.FAILURE_GUILD_NAME"), m_okText.text);
		}
		finally
		{
			ClearFedCode(ePacketID.PKT_CreateGuildResult);
			form.RemovePacketAction();
			GuildManager.Instance.SelectGuildMarkIndex = mark;
		}
	}

	[Fact]
	public void AGuildMemberIsKickedOutAndTheTableAmountOfHeartsIsDonated()
	{
		const long ME = 7100001, OTHER = 7100002;
		long me = cLinkManager.Instance._UserUID;
		cLinkManager.Instance._UserUID = ME;
		PKT_GetGuildInfoForMemberResult guild = cPacketManager.Instance.Allocate<PKT_GetGuildInfoForMemberResult>((uint)ePacketID.PKT_GetGuildInfoForMemberResult);
		int authority = guild.MemberDataSelf.Authority;
		guild.MemberDataSelf.Authority = (int)GuildAuthorityType.GUILD_MASTER;
		List<GuildMemberInfo> members = cPacketManager.Instance.Allocate<PKT_GetGuildMemberListResult>((uint)ePacketID.PKT_GetGuildMemberListResult).GuildMemberList;
		GuildMemberInfo self = new GuildMemberInfo { UserUid = ME, KaoNick = "Me", Authority = (int)GuildAuthorityType.GUILD_MASTER, HeartDonation = 5 };
		GuildMemberInfo other = new GuildMemberInfo { UserUid = OTHER, KaoNick = "Mira", Authority = (int)GuildAuthorityType.GUILD_MEMBER, LastLoginPassSec = 3 * 3600 };
		members.Add(self);
		members.Add(other);

		// The member screen as GotoGuildManagement opens it, its buttons in e_BtnType order.
		GuildManagementState state = Make("GuildManagementState").AddComponent<GuildManagementState>();
		state.m_MemberInfo = other;
		GameObject window = Make("Guild_Management");
		window.SetActive(false);
		GuildManagementSequence screen = window.AddComponent<GuildManagementSequence>();
		screen.MyGameState = state;
		screen.m_BtnParent = NGUITools.AddChild(window);
		for (int i = 0; i < (int)GuildManagementSequence.e_BtnType.MAX; i++)
			NGUITools.AddChild(screen.m_BtnParent);
		screen.m_UIBtnReposition = screen.m_BtnParent.AddComponent<UIRepositionScript>();
		screen.m_KakaoPicture = NGUITools.AddChild(window).AddComponent<UITexture>();
		screen.m_KakaoEmpty = NGUITools.AddChild(window).AddComponent<UISprite>();
		screen.m_LabelNickName = NGUITools.AddChild(window).AddComponent<UILabel>();
		screen.m_LabelLastLogin = NGUITools.AddChild(window).AddComponent<UILabel>();
		window.SetActive(true);

		// The donation popup as GotoGuildHeartDonation opens it.
		GameObject popup = Make("Guild_HeartDonation");
		GuildDonationHeartSequence donation = popup.AddComponent<GuildDonationHeartSequence>();
		donation.m_LabelHeart1 = NGUITools.AddChild(popup).AddComponent<UILabel>();
		donation.m_LabelHeart2 = NGUITools.AddChild(popup).AddComponent<UILabel>();
		donation.m_LabelHeart3 = NGUITools.AddChild(popup).AddComponent<UILabel>();
		GuildTable amounts = NonePropertyTable<GuildTable>.Instacne;
		try
		{
			EngineLoop.RunFrame();
			window.SendMessage("OnActivateWindow");
			Assert.Equal("Mira", screen.m_LabelNickName.text);
			Assert.Equal(InGame("LASTLOGINTIME_HOUR", 3), screen.m_LabelLastLogin.text);
			Assert.True(screen.m_BtnParent.transform.GetChild((int)GuildManagementSequence.e_BtnType.GUILD_KICK).gameObject.activeSelf);

			// A refused kick shows the server's message and keeps the member.
			Arrive(ePacketID.PKT_KickOutGuildMemberResult, new Proto_KickOutGuildMemberResult { resultCode = (int)PKT_KickOutGuildMemberResult.e_ResultCode.FAILURE_AUTHORITY });
			Assert.Equal(Result("KickOutGuildMember.FAILURE_AUTHORITY"), m_okText.text);
			Assert.Contains(other, members);
			PressOK();
			ClearFedCode(ePacketID.PKT_KickOutGuildMemberResult);

			// Kick: asked by name, sent on OK; the answer takes the member off the list and the count.
			window.SendMessage("OnBtnGuildKick");
			Assert.Equal(InGame("GUILD_KICK_QUESTION", "Mira"), m_okNoText.text);
			PressOK();
			Assert.Equal(OTHER, ((Proto_KickOutGuildMember)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_KickOutGuildMember).getPayload()).userUid);
			Assert.True(StartedProgram.RunUntil(() => !members.Contains(other)));
			Assert.Equal(string.Format(Result("KickOutGuildMember.SUCCESS"), "Mira"), m_okText.text);
			Assert.Equal(members.Count, guild.GuildInfo.MemberCount);

			// The donation buttons offer the table's three amounts; the second is asked about and sent.
			popup.SendMessage("OnActivateWindow");
			Assert.Equal(new[] { amounts.GuildHeartDonation_1.ToString(), amounts.GuildHeartDonation_2.ToString(), amounts.GuildHeartDonation_3.ToString() },
				new[] { donation.m_LabelHeart1.text, donation.m_LabelHeart2.text, donation.m_LabelHeart3.text });
			popup.SendMessage("GuildDonation2");
			Assert.Equal(InGame("GUILD_HEART_DONATION_QUESTION", amounts.GuildHeartDonation_2), m_okNoText.text);
			guild.MemberDataSelf.HeartDonationCoolSceneTime = -1;
			Answer<PKT_GuildHeartDonationResult>(ePacketID.PKT_GuildHeartDonationResult, PressOK);
			Assert.Equal(amounts.GuildHeartDonation_2, ((Proto_GuildHeartDonation)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GuildHeartDonation).getPayload()).guildHeartDonation);
			Assert.NotEqual(-1, guild.MemberDataSelf.HeartDonationCoolSceneTime);

			// The server's answer carries the amount taken: it is added to the player's own row and named.
			Arrive(ePacketID.PKT_GuildHeartDonationResult, new Proto_GuildHeartDonationResult { guildHeartDonation = amounts.GuildHeartDonation_2 });
			Assert.Equal(5 + amounts.GuildHeartDonation_2, self.HeartDonation);
			Assert.Equal(string.Format(Result("GuildHeartDonation.SUCCESS"), amounts.GuildHeartDonation_2), m_okText.text);

			// A donation refused for its cooldown adds nothing.
			Arrive(ePacketID.PKT_GuildHeartDonationResult, new Proto_GuildHeartDonationResult { resultCode = (int)PKT_GuildHeartDonationResult.e_ResultCode.FAILURE_DONATION_COLLTIME });
			Assert.Equal(Result("GuildHeartDonation.FAILURE_DONATION_COLLTIME"), m_okText.text);
			Assert.Equal(5 + amounts.GuildHeartDonation_2, self.HeartDonation);
		}
		finally
		{
			ClearFedCode(ePacketID.PKT_KickOutGuildMemberResult);
			ClearFedCode(ePacketID.PKT_GuildHeartDonationResult);
			screen.RemovePacketAction();
			donation.RemovePacketAction();
			members.Remove(self);
			members.Remove(other);
			guild.MemberDataSelf.Authority = authority;
			cLinkManager.Instance._UserUID = me;
		}
	}

	[Fact]
	public void TheFriendListShowsTheNamedFriendsOfTheAnswerWithTheirLastLogin()
	{
		OnFriendScreen(list =>
		{
			// The server's list: two friends, one seen two days ago and one 30 minutes ago, and an
			// entry without a name, which the client leaves out.
			Proto_GetGameBuddyListResult answer = new Proto_GetGameBuddyListResult();
			answer.buddyList.Add(new net.fenreto.dreamc.proto.BuddyInfo { userId = 7100051, nickName = "Mira", lastLoginPassSec = 2 * 86400 + 3600 });
			answer.buddyList.Add(new net.fenreto.dreamc.proto.BuddyInfo { userId = 7100052, nickName = "Oren", lastLoginPassSec = 30 * 60 });
			answer.buddyList.Add(new net.fenreto.dreamc.proto.BuddyInfo { userId = 7100053 });
			Arrive(ePacketID.PKT_GetGameBuddyListResult, answer);
			Assert.Equal(new long[] { 7100051, 7100052 }, FriendManager.Instance.BuddyList.Keys);

			list.gameObject.SendMessage("OnActivateWindow");
			Assert.Equal(InGame("GAME_FRIEND_COUNT", 2, (int)FriendManagementTable.GetVariable(FriendManagementTable.e_ValueType.FRIEND_MAXCOUNT)), list.m_Tab1.m_FriendCount.text);
			FriendListItem[] rows = list.m_Tab1.m_FriendScrollView.m_ScrollViewObject.GetComponentsInChildren<FriendListItem>();
			Assert.Equal(new[] { "Mira", "Oren" }, Array.ConvertAll(rows, r => r.m_LabelName.text));
			Assert.Equal(new[] { InGame("LASTLOGINTIME_DAY", 2), InGame("LASTLOGINTIME_MIN", 30) }, Array.ConvertAll(rows, r => r.m_LabelLoginDate.text));
		});
	}

	[Fact]
	public void EnergySentToTwoFriendsOfWhomOnlyTheSecondTakesItNamesTheSecond()
	{
		OnFriendScreen(list =>
		{
			Proto_GetGameBuddyListResult buddies = new Proto_GetGameBuddyListResult();
			buddies.buddyList.Add(new net.fenreto.dreamc.proto.BuddyInfo { userId = 7100061, nickName = "Mira" });
			buddies.buddyList.Add(new net.fenreto.dreamc.proto.BuddyInfo { userId = 7100062, nickName = "Oren" });
			Arrive(ePacketID.PKT_GetGameBuddyListResult, buddies);
			list.gameObject.SendMessage("OnActivateWindow");

			// Mira already had one today; only Oren takes the energy, and the message names him.
			Proto_SendEnergyMailResult sent = new Proto_SendEnergyMailResult();
			sent.resultCodeList.Add((int)PKT_SendEnergyMailResult.e_ResultCode.FAILURE_ALREADY_SEND);
			sent.resultCodeList.Add(0);
			sent.userIdList.Add(7100061);
			sent.userIdList.Add(7100062);
			Arrive(ePacketID.PKT_SendEnergyMailResult, sent);
			uint hearts = cPacketManager.Instance.Allocate<PKT_SendEnergyMailResult>((uint)ePacketID.PKT_SendEnergyMailResult).RewardHeart;
			Assert.Equal(InGame("GAMESENDENERGY_ONE", "Oren", hearts), m_okText.text);
		});
	}

	// Runs a test on the friend screen: its state as the game adds it, with the window as the prefab
	// holds it; the state, the window's packet actions and the friend list are put back after.
	void OnFriendScreen(Action<FriendListSequence> test)
	{
		StateMachine machine = Main.Instance.Machine;
		FriendListUIState state = machine.GetState2<FriendListUIState>(StateGroupType.Game, StateType.Game_FriendListUIState);
		bool added = state == null;
		if (added)
			state = (FriendListUIState)machine.AddGameState(StateType.Game_FriendListUIState, typeof(FriendListUIState));
		GameSeqence shown = state.MySequence;
		FriendListSequence list = FriendListWindow();
		state.MySequence = list;
		Dictionary<long, BuddyInfo> friends = new Dictionary<long, BuddyInfo>(FriendManager.Instance.BuddyList);
		try
		{
			test(list);
		}
		finally
		{
			list.RemovePacketAction();
			state.MySequence = shown;
			if (added)
			{
				machine.RemoveState(state);
				UnityEngine.Object.DestroyImmediate(state);
			}
			FriendManager.Instance.BuddyList = friends;
		}
	}

	// The friend screen as its prefab holds it: the screen's script and its tabs, the first holding
	// the friend scroll view over its row prefab (kept under an inactive holder); the other tabs'
	// lists are not opened here.
	FriendListSequence FriendListWindow()
	{
		GameObject root = Make("Friend_list");
		root.SetActive(false);
		FriendListSequence list = root.AddComponent<FriendListSequence>();
		list.m_FriendRequestNew = NGUITools.AddChild(root);
		for (int i = 0; i < 4; i++)
		{
			list.m_Tabs.Add(NGUITools.AddChild(root).AddComponent<UIToggle>());
			list.m_TabUIObject.Add(NGUITools.AddChild(root));
			list.m_TabUIObject[i].SetActive(false);
		}
		GameObject tab1 = list.m_TabUIObject[0];
		list.m_Tab1 = new FriendListSequence.Tab1UI
		{
			m_FriendCheck = NGUITools.AddChild(tab1).AddComponent<UIToggle>(),
			m_FriendCount = NGUITools.AddChild(tab1).AddComponent<UILabel>(),
			m_FriendComent = NGUITools.AddChild(tab1).AddComponent<UILabel>(),
			m_Reposition = tab1.AddComponent<UIRepositionScript>(),
			m_FriendScrollView = NGUITools.AddChild(tab1).AddComponent<FriendScrollView>(),
		};
		GameObject scroll = NGUITools.AddChild(tab1);
		scroll.AddComponent<UIPanel>();
		scroll.AddComponent<UIScrollView>();
		CustomInfiniteScrollView rows = scroll.AddComponent<CustomInfiniteScrollView>();
		rows.m_UIReposition = NGUITools.AddChild(scroll).AddComponent<UIRepositionScript>();
		GameObject assets = Make("Assets");
		assets.SetActive(false);
		rows.m_ChildPrefab = FriendRowPrefab(assets);
		list.m_Tab1.m_FriendScrollView.m_ScrollViewObject = scroll;
		list.m_Tab2 = new FriendListSequence.Tab2UI { m_SocialGameFriendScrollView = list.m_TabUIObject[1].AddComponent<SocialGameFriendScrollView>() };
		list.m_Tab3 = new FriendListSequence.Tab3UI
		{
			m_LabelRequestCount = NGUITools.AddChild(list.m_TabUIObject[2]).AddComponent<UILabel>(),
			m_AgreeScrollView = NGUITools.AddChild(list.m_TabUIObject[2]).AddComponent<AgreeScrollView>(),
			m_RecommendScrollView = NGUITools.AddChild(list.m_TabUIObject[2]).AddComponent<RecommendScrollView>(),
		};
		root.SetActive(true);
		EngineLoop.RunFrame();
		return list;
	}

	static GameObject FriendRowPrefab(GameObject holder)
	{
		GameObject row = NGUITools.AddChild(holder);
		row.name = "FriendListItem";
		FriendListItem item = row.AddComponent<FriendListItem>();
		item.m_SpriteMark = NGUITools.AddChild(row).AddComponent<UISprite>();
		item.m_LabelTrophy = NGUITools.AddChild(row).AddComponent<UILabel>();
		item.m_KakaoEmpty = NGUITools.AddChild(row).AddComponent<UISprite>();
		item.m_KakaoPicture = NGUITools.AddChild(row).AddComponent<UITexture>();
		item.m_LabelName = NGUITools.AddChild(row).AddComponent<UILabel>();
		item.m_LabelLoginDate = NGUITools.AddChild(row).AddComponent<UILabel>();
		item.m_BtnLabelOff = NGUITools.AddChild(row).AddComponent<UILabel>();
		item.m_BtnSendOff = NGUITools.AddChild(row);
		item.m_BtnLabelSend = NGUITools.AddChild(row).AddComponent<UILabel>();
		item.m_BtnSend = NGUITools.AddChild(row).AddComponent<UIButton>();
		GameObject check = NGUITools.AddChild(row);
		check.AddComponent<BoxCollider>();
		item.m_Check = new FriendListItem.CheckBox { m_Object = check, m_BackSprite = check.AddComponent<UISprite>(), m_EnableSprite = NGUITools.AddChild(check).AddComponent<UISprite>() };
		return row;
	}

	// The tutorial process and its panel, idle: no tutorial is running.
	public static void IdleTutorial(GameObject tutorial)
	{
		tutorial.SetActive(false);
		GameObject panel = NGUITools.AddChild(tutorial);
		panel.AddComponent<Camera>();
		panel.AddComponent<UICamera>();
		panel.AddComponent<NewTutorialPanel>();
		tutorial.AddComponent<NewTutorialManager>();
		tutorial.SetActive(true);
	}

	[Fact]
	public void QueuedAlarmsShowOneAfterAnotherWithTheirNpc()
	{
		if (NewTutorialManager.Instance == null)
			IdleTutorial(Make("NewTutorialProcess"));
		// No tutorial step is showing: its panel is hidden.
		GameObject tutorialPanel = NewTutorialPanel.Instance.MyObject;
		bool tutorialShown = tutorialPanel.activeSelf;
		tutorialPanel.SetActive(false);
		AlramNpcProperty review = Table<AlramNpcTable, AlramNpcProperty>.GetProperty("EVENT_REVIEW_REWARD");
		AlramNpcProperty gems = Table<AlramNpcTable, AlramNpcProperty>.GetProperty("GEM_SHORTAGE");
		List<AlramNpcInfo> queue = IngamePlay.Instance.AlramNpcList;
		AlramNpcInfo first = new AlramNpcInfo { Property = review, Type = review.Type, TabType = review.TabType };
		AlramNpcInfo second = new AlramNpcInfo { Property = gems, Type = gems.Type, TabType = gems.TabType };
		IngamePlay.Instance.AddAlramNcpInfo(second);
		IngamePlay.Instance.AddAlramNcpInfo(first);
		try
		{
			// The lower type shows first, with the NPC its row names.
			IngamePlay.Instance.CheckAlramNpc();
			Assert.Equal(review.Text, m_alarm.m_CommentLabel.text);
			Assert.Equal(Table<NpcNameTable, NpcNameProperty>.GetProperty(review.NpcTableID).SpriteName, m_alarm.m_NpcImage.spriteName);
			Assert.DoesNotContain(first, queue);

			// Confirming it shows the next one, with its own NPC.
			m_alarm.gameObject.SendMessage("OnConfirm");
			Assert.Equal(gems.Text, m_alarm.m_CommentLabel.text);
			Assert.Equal(Table<NpcNameTable, NpcNameProperty>.GetProperty(gems.NpcTableID).SpriteName, m_alarm.m_NpcImage.spriteName);
			Assert.NotEqual(review.NpcTableID, gems.NpcTableID);
			Assert.DoesNotContain(second, queue);
		}
		finally
		{
			queue.Remove(first);
			queue.Remove(second);
			tutorialPanel.SetActive(tutorialShown);
		}
	}

	[Fact]
	public void AGuildIsFoundJoinedListedAndAPlayerInvited()
	{
		cLinkManager link = cLinkManager.Instance;
		Assert.Equal(0, Answer<PKT_FindGuildResult>(ePacketID.PKT_FindGuildResult, () => link.TryFindGuild("Knights")).ResultCode);
		Assert.Equal(0, Answer<PKT_RequestJoinGuildResult>(ePacketID.PKT_RequestJoinGuildResult, () => link.TryGuildRequestJoin(7L, true)).ResultCode);
		Assert.Empty(Answer<PKT_GetGuildMemberListResult>(ePacketID.PKT_GetGuildMemberListResult, () => link.TryGetGuildMemberList(7L)).GuildMemberList);
		Assert.Equal(0, Answer<PKT_InviteGuildResult>(ePacketID.PKT_InviteGuildResult, () => link.TryInviteGuild(9L, true)).ResultCode);
	}

	[Fact]
	public void FriendIsFoundRequestedAcceptedAndRemovedAndFriendsAreRecommended()
	{
		cLinkManager link = cLinkManager.Instance;
		const long friend = 7100042;
		Assert.Equal(0, Answer<PKT_FindBuddyResult>(ePacketID.PKT_FindBuddyResult, () => link.TryFindBuddy("Mira")).ResultCode);
		Assert.Empty(Answer<PKT_GetRecommendBuddyListResult>(ePacketID.PKT_GetRecommendBuddyListResult, () => link.TryGetRecommendBuddyList(10)).RecommendList);
		Assert.Equal(0, Answer<PKT_RequestBuddyResult>(ePacketID.PKT_RequestBuddyResult, () => link.TryRequestBuddy(friend, "mira", true)).ResultCode);
		Assert.Equal(0, Answer<PKT_AddBuddyResult>(ePacketID.PKT_AddBuddyResult, () => link.TryAddBuddy(friend, true)).ResultCode);

		// The server's answer to an accept carries the new friend as an ADD_BUDDY notification.
		Proto_AddBuddyResult accepted = new Proto_AddBuddyResult();
		accepted.notifyList.Add(Notification(NotifyType.ADD_BUDDY, new NotifyAddBuddy { buddy = new net.fenreto.dreamc.proto.BuddyInfo { userId = friend, nickName = "Mira" } }));
		Arrive(ePacketID.PKT_AddBuddyResult, accepted);
		Assert.Equal("Mira", FriendManager.Instance.BuddyList[friend].Name);

		Assert.Equal(0, Answer<PKT_RemoveBuddyResult>(ePacketID.PKT_RemoveBuddyResult, () => link.TryRemoveBuddy(friend)).ResultCode);
		Assert.False(FriendManager.Instance.BuddyList.ContainsKey(friend));
	}

	[Fact]
	public void SocialFriendsAskedForAgainWithADelayEndTheLoadingAndAnswer()
	{
		// The friend screen's Facebook friends, once loaded, as the screen asks for them again after
		// its inviters came in.
		SocialChannelManager social = SingletonMonoBehaviour<SocialChannelManager>.Instance;
		FieldInfo loaded = typeof(SocialChannelManager).GetField("bRequestedFriendList", BindingFlags.NonPublic | BindingFlags.Instance);
		bool wasLoaded = (bool)loaded.GetValue(social);
		List<SocialChannelManager.SocialResult> results = new List<SocialChannelManager.SocialResult>();
		try
		{
			social.RequestFriends((result, nm, channel) => results.Add(result));
			Assert.True(StartedProgram.RunUntil(() => results.Count == 1));
			Assert.True((bool)loaded.GetValue(social));

			social.RequestFriednsWithDelay((result, nm, channel) => results.Add(result));
			Assert.True(WindowManager.LoadingBack.activeSelf);
			Assert.True(StartedProgram.RunUntil(() => results.Count == 2));
			Assert.Equal(SocialChannelManager.SocialResult.Successed_Friends, results[1]);
			Assert.False(WindowManager.LoadingBack.activeSelf);
		}
		finally
		{
			loaded.SetValue(social, wasLoaded);
			WindowManager.ResetLoading();
		}
	}

	[Fact]
	public void MailListLoadsMailAndEnergyMailAreTakenAndEnergyIsSentToAFriend()
	{
		cLinkManager link = cLinkManager.Instance;
		Assert.Empty(Answer<PKT_GetMailListResult>(ePacketID.PKT_GetMailListResult, () => link.TryGetMailList()).MailList);
		Assert.Equal(0, Answer<PKT_TakeMailItemResult>(ePacketID.PKT_TakeMailItemResult, () => link.TryTakeMail(false, 31L)).ResultCode);
		Assert.Empty(Answer<PKT_GetEnergyMailListResult>(ePacketID.PKT_GetEnergyMailListResult, () => link.TryGetEnergyMail()).MailList);
		Assert.Equal(0, Answer<PKT_TakeEnergyMailResult>(ePacketID.PKT_TakeEnergyMailResult, () => link.TryTakeEnergyMail(false, 32L)).ResultCode);

		// An answer without a wallet notification earned no hearts.
		Assert.Equal(0u, Answer<PKT_SendEnergyMailResult>(ePacketID.PKT_SendEnergyMailResult, () => link.TrySendEnergyMail(new List<long> { 7100042L })).RewardHeart);
	}

	[Fact]
	public void MissionAlarmIsQueuedWhenItsCompletionNotificationArrives()
	{
		MissionProperty mission = Table<MissionTable, MissionProperty>.GetProperty(1);
		PKT_GetAchieveResult achieve = cPacketManager.Instance.Allocate<PKT_GetAchieveResult>((uint)ePacketID.PKT_GetAchieveResult);
		bool loaded = achieve.IsRecevive;
		achieve.IsRecevive = true;
		achieve.MissionList.Add(new MissionItemInfo(false, mission, 0));
		// The player is signed in with a leader character, whom the mission log names.
		CharacterDataInfo hero = new CharacterDataInfo();
		hero.CharacterUID = 7100;
		m_user.Characters.Add(hero);
		long leader = m_user.LeaderCharacterUID;
		m_user.LeaderCharacterUID = hero.CharacterUID;
		try
		{
			// A donation that completes the mission comes back with an UPDATE_ACHIEVE notification.
			Proto_GuildHeartDonationResult donated = new Proto_GuildHeartDonationResult();
			donated.notifyList.Add(Notification(NotifyType.UPDATE_ACHIEVE, new NotifyUpdateAchieve { achieveId = mission.ID, count = mission.MaxCount }));
			Arrive(ePacketID.PKT_GuildHeartDonationResult, donated);

			Assert.True(achieve.MissionList.Find(m => m.m_MissionID == mission.ID).m_IsComplete);
			AlramNpcInfo alarm = IngamePlay.Instance.AlramNpcList.Find(a => a.Type == (int)AlramType.Mission);
			Assert.Equal((int)AlramTabType.PerformMission, alarm.Property.TabType);
		}
		finally
		{
			IngamePlay.Instance.AlramNpcList.RemoveAll(a => a.Type == (int)AlramType.Mission);
			achieve.MissionList.RemoveAll(m => m.m_MissionID == mission.ID);
			achieve.IsRecevive = loaded;
			m_user.Characters.Remove(hero);
			m_user.LeaderCharacterUID = leader;
		}
	}
}
