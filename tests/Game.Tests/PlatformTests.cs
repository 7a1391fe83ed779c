using System.Collections.Generic;
using System.Reflection;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// The title scene, run once for the tests that need it, with its objects as the scene holds them:
// "LogoDisplay" and "DownLoaderManager" (their object fields pointing at children), the PlatformHelper,
// GameAPP's ChatClient and the loading panel prefab. It goes from the logo through the settings files
// and the guest sign-in to the start button, which logs in to the game server. The stand-in refuses the
// app check; behind it, the login answer with the user's nickname and the check passed are the test's
// own. Character select then gets the user's data with a character, gold, gem and hearts, and starts the game;
// what came back is kept.
static class Title
{
	public const string NICKNAME = "Tester";
	public static LogoDisplay Logo;
	public static string GuestID;
	public static string LoginKey;
	public static readonly Dictionary<ePacketID, cPacket> Answers = new Dictionary<ePacketID, cPacket>();
	public static bool AppCheckRefused;
	public static string StateAfterLogin;
	public static string LevelAfterLogin;
	public static string LevelInGame, NickNameInGame, ChatNameInGame;
	public static uint GoldInGame, GemInGame, HeartInGame;

	public static LogoDisplay Run()
	{
		if (Logo != null)
			return Logo;
		LoadingPanel();
		Assert.NotNull(PlatformHelper.Instance);
		SceneObject<DownLoaderManager>("DownLoaderManager");
		Logo = SceneObject<LogoDisplay>("LogoDisplay");
		// Kept over level loads: its OnDestroy destroys every object, GameAPP too.
		Object.DontDestroyOnLoad(Logo.gameObject);
		foreach (ePacketID id in new[] { ePacketID.PKT_LoginMobileResult, ePacketID.PKT_GetMarbleSecureCodeAuthResult, ePacketID.PKT_UserConfirmResult, ePacketID.PKT_GetGameBuddyListResult, ePacketID.PKT_GetUserInfoResult })
		{
			ePacketID key = id;
			cPacketManager.Instance.AddHandler((uint)id, (packet, json) => { Answers[key] = packet; return 0; });
		}

		StartedProgram.RunUntil(() => Logo.btnGameStart.activeSelf, 2000);
		GuestID = PlatformHelper.Instance.GetPlayerID();
		Logo.gameObject.SendMessage("OnGameStart");
		StartedProgram.RunUntil(() => Answers.ContainsKey(ePacketID.PKT_GetMarbleSecureCodeAuthResult), 2000);
		LoginKey = cPacketManager.Instance.Allocate<PKT_LoginMobile>((uint)ePacketID.PKT_LoginMobile).payload.playerKey;
		AppCheckRefused = ((PKT_GetMarbleSecureCodeAuthResult)Answers[ePacketID.PKT_GetMarbleSecureCodeAuthResult]).ResultCode != 0 && !Answers.ContainsKey(ePacketID.PKT_UserConfirmResult);

		// Behind the check: the user's login answer (checked, and refused, again), then the check passed;
		// only the answers from here on count (one another test asked for may have come in meanwhile).
		Answers.Clear();
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_LoginMobileResult, PacketTests.Encode(new Proto_LoginMobileResult { userUID = 1001, nickName = NICKNAME }));
		StartedProgram.RunUntil(() => Answers.ContainsKey(ePacketID.PKT_GetMarbleSecureCodeAuthResult), 2000);
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetMarbleSecureCodeAuthResult, PacketTests.Encode(new Proto_GetMarbleSecureCodeAuthResult()));
		StartedProgram.RunUntil(() => Answers.ContainsKey(ePacketID.PKT_UserConfirmResult) && Answers.ContainsKey(ePacketID.PKT_GetUserInfoResult), 2000);
		StateAfterLogin = Main.Instance.Machine.GetCurrentState(StateGroupType.Game).GetType().Name;
		LevelAfterLogin = Application.loadedLevelName;

		// The select scene's windows and the loading screen (kept over loads, as its prefab is); the user's
		// data with a character: character select starts the game.
		List<GameObject> windows = PacketTests.Windows();
		GameObject loading = new GameObject("loadingUI");
		DCSceneLoader loader = loading.AddComponent<DCSceneLoader>();
		loading.AddComponent<UIPanel>();
		loader.m_Tip = NGUITools.AddChild(loading).AddComponent<UILabel>();
		loader.m_DefaultObject = NGUITools.AddChild(loading);
		loader.m_PetloadingObject = NGUITools.AddChild(loading);
		loader.m_FullImageObject = NGUITools.AddChild(loading);
		Object.DontDestroyOnLoad(loading);
		windows.Add(loading);
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetUserInfoResult, PacketTests.Encode(new Proto_GetUserInfoResult { characters = { new CharacterInfo { characterUID = 11, index = 101 } }, userInfo2Inven = new UserInfoInven { gold = 123456, gem = 789, heart = 70000, lotteryGrade = new byte[0] } }));
		StartedProgram.RunUntil(() => Application.loadedLevelName == DCSceneLoader.MAIN_SCENE_NAME, 2000);
		LevelInGame = Application.loadedLevelName;
		NickNameInGame = Main.Instance.GetRealOrSubNickName();
		ChatNameInGame = ChatClient.Instance.MyName;
		GoldInGame = user.Gold;
		GemInGame = user.Gem;
		HeartInGame = user.Heart;

		// Back to the title, where the program starts, and the user's data as the stand-in gave it, for the other tests.
		Main.Instance.GotoLogo();
		StartedProgram.RunUntil(() => Application.loadedLevelName == DCSceneLoader.TITLE_SCENE_NAME);
		foreach (GameObject go in windows)
			if (go) Object.DestroyImmediate(go);
		// The game start took character select off the selection answer; it is kept for the next selection.
		cPacket.AddEventPanel((uint)ePacketID.PKT_SelectCharacterResult, Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_characterselect).gameObject);
		((Proto_GetUserInfoResult)user.getPayload()).userInfo2Inven = null;
		user.PROTOClear();
		user.PROTOUnmarshall();
		user.Gold = user.Gem = user.Heart = 0;
		user.LeaderCharacterUID = 0;
		return Logo;
	}

	// The loading panel prefab WindowManager.SetLoading shows (kept over level loads like an asset).
	public static void LoadingPanel()
	{
		Object prefab;
		if (ResourceManager.Instance.m_resourceMap.TryGetValue("resources/ui/loadingtimerpanel", out prefab) && prefab != null)
			return;
		GameObject panel = new GameObject("LoadingTimerPanel");
		panel.SetActive(false);
		Object.DontDestroyOnLoad(panel);
		ResourceManager.Instance.m_resourceMap["resources/ui/loadingtimerpanel"] = panel;
	}

	// A scene object with its script, whose object and component fields point at children of their names.
	internal static T SceneObject<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		T script = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (f.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(f.FieldType))
				continue;
			GameObject child = new GameObject(f.Name);
			child.transform.parent = go.transform;
			f.SetValue(script, f.FieldType == typeof(GameObject) ? (object)child : child.AddComponent(f.FieldType));
		}
		go.SetActive(true);
		return script;
	}
}

[Collection("Program")]
public class PlatformTests
{
	[Fact]
	public void TitleSignsInAsAGuestAndTheGameLoginStopsAtTheRefusedAppCheck()
	{
		Title.Run();

		Assert.StartsWith("guest", Title.GuestID);
		Assert.Equal(Title.GuestID, Title.LoginKey);
		Assert.True(Title.Answers.ContainsKey(ePacketID.PKT_LoginMobileResult));
		Assert.True(Title.AppCheckRefused);
	}

	[Fact]
	public void PurchaseIsRefusedAsUnpaidAndTheShopEndsItsLoading()
	{
		Title.LoadingPanel();
		IAPManager iap = SingletonMonoBehaviourWithName<IAPManager>.Instance;
		iap.CreateIAP(true);
		bool initAnswered = false, verifySent = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_Billing_InitResult, (packet, json) => { initAnswered = true; return 0; });
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_Billing_Verify, () => verifySent = true);

		iap.InitializeIAP(1001, 0, 0.99f);
		Assert.True(WindowManager.LoadingBack.activeSelf);
		Assert.True(StartedProgram.RunUntil(() => initAnswered));
		// The game server opens the payment (the stand-in opens none, so the test gives its own), and the
		// shop's billing handler hands it on; the store answers unpaid.
		PKT_Billing_InitResult init = cPacketManager.Instance.Allocate<PKT_Billing_InitResult>((uint)ePacketID.PKT_Billing_InitResult);
		init.payload = new Proto_BillingInitResult { transactionId = "7", productId = "gem_pack", amount = 1, applicationId = "local" };
		iap.OnInitializeFromGameServer(init);

		Assert.True(StartedProgram.RunUntil(() => !WindowManager.LoadingBack.activeSelf));
		Assert.False(verifySent);
	}

	[Fact]
	public void ChatMessageComesBackFromTheChatServerButIsNotSentBeforeSignIn()
	{
		Title.Run();
		// After the login the chat window comes up, as the scene holds it; its Start signs GameAPP's ChatClient in.
		ChatClient chat = ChatClient.Instance;
		GameObject window = new GameObject("ChattingUI");
		ChattingUI ui = window.AddComponent<ChattingUI>();
		ui.m_ChatLabel = window.AddComponent<UILabel>();
		string global = ui.GetRoomName(ChattingUI.eChatRoom.GLOBAL);
		try
		{
			chat.SendChattingChat(global + "too early");
			Assert.True(StartedProgram.RunUntil(() => chat.IsConnected && chat.IsZoneChatConnected));

			chat.SendChattingChat(global + "hello");

			Assert.True(StartedProgram.RunUntil(() => ui.m_ChatLabel.text.Contains(global + "hello")));
			Assert.DoesNotContain("too early", ui.m_ChatLabel.text);
		}
		finally
		{
			chat.OnClosed();
			Object.DestroyImmediate(window);
		}
	}

	[Fact]
	public void ANoticeThatArrivesWhileTheNoticeBarFadesOutIsShown()
	{
		// The notice bar as the scene holds it: its background, which its fade dims, and its line.
		NoticeChatUI kept = NoticeChatUI.Instance;
		NoticeChatUI.Instance = null;
		GameObject bar = new GameObject("NoticeChatUI");
		UISprite background = bar.AddComponent<UISprite>();
		bar.AddComponent<TweenAlpha>();
		NoticeChatUI notice = bar.AddComponent<NoticeChatUI>();
		notice.m_sptBG = background;
		notice.m_lbChat = NGUITools.AddChild(bar).AddComponent<UILabel>();
		TweenAlpha fade = bar.GetComponent<TweenAlpha>();
		try
		{
			// The chat window hands on a notice as it comes in; once its time is up the bar fades out.
			notice.ChatContainer.Add("first");
			notice.SetVisibleChatUI();
			Assert.True(StartedProgram.RunUntil(() => notice.m_lbChat.text == "first"));
			Assert.True(StartedProgram.RunUntil(() => fade.to == 0f && fade.enabled, 200));

			// A notice that comes in during the fade is shown on the bar, which fades back in.
			notice.ChatContainer.Add("second");
			notice.SetVisibleChatUI();
			float shownAt = Time.time;
			StartedProgram.RunUntil(() => Time.time > shownAt + 1f);
			Assert.Equal("second", notice.m_lbChat.text);
			Assert.True(bar.activeSelf);
			Assert.Equal(1f, background.alpha);
		}
		finally
		{
			Object.DestroyImmediate(bar);
			NoticeChatUI.Instance = kept;
		}
	}
}
