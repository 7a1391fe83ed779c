using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Tutorial, rewards, options, loading and the zip helper, each driven through the client's own methods.
// Screens are prefabs (engine assets): a test builds the objects a screen's prefab would hold.
[Collection("Program")]
public class ProgressTests : IDisposable
{
	readonly List<GameObject> m_made = new List<GameObject>();
	readonly List<GameSeqence> m_panels = new List<GameSeqence>();
	readonly List<string> m_cached = new List<string>();
	HttpListener m_cdn;

	public void Dispose()
	{
		foreach (GameSeqence panel in m_panels)
			panel.RemovePacketAction();
		foreach (GameObject go in m_made)
			if (go) UnityEngine.Object.DestroyImmediate(go);
		foreach (string key in m_cached)
			ResourceManager.Instance.m_resourceMap.Remove(key);
		if (m_cdn != null) m_cdn.Close();
	}

	static void RunFrames(int count)
	{
		for (int i = 0; i < count; i++) EngineLoop.RunFrame();
	}

	// A prefab as ResourceManager would hand it out once loaded.
	GameObject Prefab(string key, GameObject prefab)
	{
		key = key.ToLower();
		m_cached.Add(key);
		ResourceManager.Instance.m_resourceMap[key] = prefab;
		return prefab;
	}

	// A screen's prefab under the holder, as the engine loads it from UI/GameSquence: camera / panel
	// with the screen's script, which is returned.
	T ScreenPrefab<T>(GameObject holder, string name) where T : GameSeqence
	{
		GameObject screen = Prefab("Resources/UI/GameSquence/" + name, Make(name, holder));
		GameObject cam = Make("Camera", screen);
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		GameObject panel = Make("Panel", cam);
		panel.AddComponent<UIPanel>();
		return panel.AddComponent<T>();
	}

	// The game scene's window manager with one window (its UI camera) for a screen, and the loading panel prefab.
	WindowManager Windows()
	{
		WindowManager windows = Make("WindowManager").AddComponent<WindowManager>();
		windows.MainUICamera = windows.gameObject.AddComponent<UICamera>();
		windows.windows.Add(new Window { controll = new List<UICamera> { Child<UICamera>(windows.gameObject, "WindowCamera") }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		GameObject loading = Prefab("resources/UI/LoadingTimerPanel", Make("LoadingTimerPanel"));
		loading.SetActive(false);
		return windows;
	}

	// A loopback stand-in for the CDN: serves the given files by path.
	string Cdn(Dictionary<string, byte[]> files)
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		string url = "http://127.0.0.1:" + port + "/";
		m_cdn = new HttpListener();
		m_cdn.Prefixes.Add(url);
		m_cdn.Start();
		HttpListener listener = m_cdn;
		Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				byte[] body;
				if (files.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out body))
					context.Response.OutputStream.Write(body, 0, body.Length);
				else
					context.Response.StatusCode = 404;
				context.Response.Close();
			}
		});
		return url;
	}

	// The CDN settings as LogoDisplay fetches them at start.
	void LoadCdnConfig(string json)
	{
		string url = Cdn(new Dictionary<string, byte[]> { { "cdn_config_android.json", Encoding.UTF8.GetBytes(json) } });
		LoadCDNConfigJSON.Instance.StartDownload(url + "cdn_config_android.json");
		Assert.True(StartedProgram.RunUntil(() => LoadCDNConfigJSON.Instance.IsLoadComplete));
		Assert.True(LoadCDNConfigJSON.Instance.IsLoaded);
	}

	GameObject Make(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		else
		{
			// Kept across level loads, as the game scene's UI root is; each test removes its own.
			UnityEngine.Object.DontDestroyOnLoad(go);
			m_made.Add(go);
		}
		return go;
	}

	T Child<T>(GameObject parent, string name) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	// The engine's PlayerPrefs are read from their file when a program starts: saving and dropping
	// what is held in memory makes the next read come from the file, as after a restart.
	static void RestartPlayerPrefs()
	{
		PlayerPrefs.Save();
		typeof(PlayerPrefs).GetField("s_values", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	[Fact]
	public void ZipHelperCompressesAFileAndDecompressesItBack()
	{
		string dir = Path.Combine(Path.GetTempPath(), "zip-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		byte[] original = Encoding.UTF8.GetBytes(string.Concat(System.Linq.Enumerable.Repeat("bundle data ", 500)));
		File.WriteAllBytes(Path.Combine(dir, "plain"), original);

		string crc;
		ZipHelper.CompressFileWithZlibStream(Path.Combine(dir, "plain"), Path.Combine(dir, "packed"), out crc);
		byte[] packed = File.ReadAllBytes(Path.Combine(dir, "packed"));
		ZipHelper.DecompressWithZlibstream(packed, "unpacked", dir);

		Assert.True(packed.Length < original.Length);
		Assert.True(MD5Util.Check(crc, packed));
		Assert.Equal(original, File.ReadAllBytes(Path.Combine(dir, "unpacked")));
		Directory.Delete(dir, true);
	}

	// The options screen as its prefab holds it: the four tabs, the language button and the settings toggles.
	GameOptionUISequence OptionScreen()
	{
		GameOptionUISequence options = Make("GameOptionUI").AddComponent<GameOptionUISequence>();
		m_panels.Add(options);
		List<GameObject> tabs = new List<GameObject>();
		for (int i = 0; i < 4; i++) tabs.Add(Make("Tab" + i, options.gameObject));
		options.tabUIObject = tabs.ToArray();
		options.m_Tab1UI = new GameOptionUISequence.Tab1UI { changeLanguageBtn = Make("ChangeLanguage", tabs[0]), serverName = Child<UILabel>(tabs[0], "ServerName") };
		Child<UILabel>(options.m_Tab1UI.changeLanguageBtn, "Label");
		GameObject settings = tabs[(int)GameOptionUIState.TABTYPE.SETTINGS];
		options.m_Tab2UI = new GameOptionUISequence.Tab2UI();
		foreach (FieldInfo toggle in typeof(GameOptionUISequence.Tab2UI).GetFields())
			toggle.SetValue(options.m_Tab2UI, Child<UIToggle>(settings, toggle.Name));
		return options;
	}

	[Fact]
	public void OptionsTurnSoundOffAndChangeTheLanguageAndKeepThemAcrossARestart()
	{
		string level = Application.loadedLevelName;
		string[] keys = { PlatformHelper.PPKEY_GAMELANGUAGE, PlatformHelper.PPKEY_GAMECOUNTRY, PlatformHelper.PPKEY_OPTION_FXSOUND, PlatformHelper.PPKEY_OPTION_BGM };
		Dictionary<string, string> kept = new Dictionary<string, string>();
		foreach (string key in keys)
			if (PlayerPrefs.HasKey(key)) kept[key] = PlayerPrefs.GetString(key);
		LoadCdnConfig("{\"supportLanguage\":[{\"strLanguage\":\"en\",\"strCountry\":\"\",\"strCode\":\"en\",\"strDisplayLanguage\":\"English\"},"
			+ "{\"strLanguage\":\"ja\",\"strCountry\":\"\",\"strCode\":\"jp\",\"strDisplayLanguage\":\"Japanese\"}]}");
		PlayerPrefs.SetString(PlatformHelper.PPKEY_GAMELANGUAGE, "en");
		PlayerPrefs.SetString(PlatformHelper.PPKEY_GAMECOUNTRY, "");
		Assert.NotNull(PlatformHelper.Instance);
		Windows();
		GameOptionUISequence options = OptionScreen();
		RunFrames(3);

		options.gameObject.SendMessage("OnSoundOff");
		options.gameObject.SendMessage("OnBGMOff");
		options.gameObject.SendMessage("OnBtnTab1");
		UILabel language = options.m_Tab1UI.changeLanguageBtn.GetComponentInChildren<UILabel>();
		Assert.Equal("English", language.text);
		// The language list leaves the chosen name on the button; applying it fetches the language pack and restarts.
		language.text = "Japanese";
		options.gameObject.SendMessage("OnBtnApplyLanguage");
		RunFrames(1);
		Assert.Equal("restart", Application.loadedLevelName);

		RestartPlayerPrefs();
		Assert.Equal("ja", PlatformHelper.GetCurrentLanguageInfo().strLanguage);
		Assert.Equal("jp", PlatformHelper.GetCurrentLanguageCode());
		Assert.False(PlatformHelper.HasRequestLanguage());
		Windows();
		GameOptionUISequence reopened = OptionScreen();
		RunFrames(3);
		Assert.True(reopened.m_Tab2UI.soundFXOffToggle.value);
		Assert.False(reopened.m_Tab2UI.soundFXOnToggle.value);
		Assert.True(reopened.m_Tab2UI.bgmOffToggle.value);

		foreach (string key in keys)
		{
			PlayerPrefs.DeleteKey(key);
			if (kept.ContainsKey(key)) PlayerPrefs.SetString(key, kept[key]);
		}
		PlayerPrefs.Save();
		Application.LoadLevel(level);
		RunFrames(1);
	}

	// The loading screen as its prefab is made and kept across scenes by DCSceneLoader.Instance.
	DCSceneLoader LoadingScreen()
	{
		GameObject root = Make("loadingUI");
		DCSceneLoader loader = root.AddComponent<DCSceneLoader>();
		Child<UIPanel>(root, "Panel");
		loader.m_Tip = Child<UILabel>(root, "Tip");
		loader.m_DefaultObject = Make("Default", root);
		loader.m_PetloadingObject = Make("Pet", root);
		loader.m_FullImageObject = Make("FullImage", root);
		loader.m_FullImageSprite = Child<UISprite>(loader.m_FullImageObject, "Image");
		return loader;
	}

	[Fact]
	public void ASceneChangeGoesThroughTheLoadingScreenAndLoadsItsTables()
	{
		string level = Application.loadedLevelName;
		Assert.NotNull(PlatformHelper.Instance);
		Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
		string cdn = Cdn(files);
		files["Android/0/AndroidBundleTable.unity3d"] = new byte[] { 1, 2, 3 };
		files["cdn_config_android.json"] = Encoding.UTF8.GetBytes("{\"cdnUrl\":\"" + cdn + "\"}");
		LoadCDNConfigJSON.Instance.StartDownload(cdn + "cdn_config_android.json");
		Assert.True(StartedProgram.RunUntil(() => LoadCDNConfigJSON.Instance.IsLoadComplete));

		// The bundle table comes from the CDN; the table inside it is engine data, which is not read here.
		ResourceManager.BundleTableLoadResult? bundleTable = null;
		ResourceManager.Instance.DownloadNLoadBundleTable(result => bundleTable = result);
		Assert.True(StartedProgram.RunUntil(() => bundleTable != null));
		Assert.Equal(ResourceManager.BundleTableLoadResult.Fail, bundleTable);
		bool bundlesDone = false;
		ResourceManager.Instance.StartBunddleLoad(() => bundlesDone = true);
		Assert.True(bundlesDone);

		LoadingScreen();
		DCSceneLoader loader = DCSceneLoader.Instance;
		// The village is no battle field: it preloads the lobby tables.
		WorldManager.BattleMod mode = WorldManager.Instance.BattleField;
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;
		GameObject loaded = null;
		loader.loadingdonecallback = go => loaded = go;
		loader.LoadStage = DCSceneLoader.VILLAGE_NAME;
		Assert.True(loader.displayLoadingImage);
		Assert.True(loader.gameObject.activeSelf);

		Assert.True(StartedProgram.RunUntil(() => loader.SceneLoadComplete && !loader.displayLoadingImage));
		Assert.Equal(DCSceneLoader.VILLAGE_NAME, Application.loadedLevelName);
		Assert.Same(loader.gameObject, loaded);
		Assert.False(loader.gameObject.activeSelf);
		Assert.True(Table<DamageConditionTable, DamageConditionProperty>.IsTableLoaded);
		Assert.True(Table<HeaderPetEffectTable, HeaderPetEffectProperty>.IsTableLoaded);

		WorldManager.Instance.BattleField = mode;
		Application.LoadLevel(level);
		RunFrames(1);
	}

	// The game scene's objects these tests reach: IngamePlay and the top bar (their own start-up is the
	// game's entry, so they stay switched off), and the tutorial's manager and panel.
	IngamePlay GameScene()
	{
		Windows();
		IngamePlay play = Make("IngamePlay").AddComponent<IngamePlay>();
		play.enabled = false;
		play.m_MainUI = Make("MainUI");
		GameObject top = Make("TopinfoPanel");
		UICamera topCamera = top.AddComponent<UICamera>();
		TopinfoPanel bar = top.AddComponent<TopinfoPanel>();
		bar.enabled = false;
		bar.TopInfoUICamera = topCamera;
		GameObject panel = Make("NewTutorialPanel");
		panel.AddComponent<Camera>();
		panel.AddComponent<UICamera>();
		NewTutorialPanel tutorial = panel.AddComponent<NewTutorialPanel>();
		foreach (string part in new[] { "m_Root", "m_ExplainRoot", "m_TouchForTarget", "m_TutorialSkip", "m_FlatformLoginRoot" })
			typeof(NewTutorialPanel).GetField(part).SetValue(tutorial, Make(part, panel));
		Make("NewTutorialProcess").AddComponent<NewTutorialManager>();
		return play;
	}

	// The explanation box prefab the tutorial panel puts up for an explain step.
	void ExplainBoxPrefab()
	{
		GameObject box = Make("ExplainTutoPrefab");
		TutoExplainInfo info = box.AddComponent<TutoExplainInfo>();
		info.m_Text = Child<UILabel>(box, "Text");
		info.m_NpcName = Child<UILabel>(box, "NpcName");
		info.m_Titel = Child<UILabel>(box, "Title");
		info.m_LabelNext = Child<UILabel>(box, "Next");
		info.m_NpcSprite = Child<UISprite>(box, "Npc");
		info.m_TitleObj = Make("TitleObj", box);
		info.m_RewardObj = Make("Reward", box);
		info.m_RewardSprite = Child<UISprite>(info.m_RewardObj, "RewardIcon");
		info.m_RewardTitle = Child<UILabel>(info.m_RewardObj, "RewardTitle");
		info.m_UniqueObj = Make("Unique", box);
		Prefab("Resources/UI/ExplainTutoPrefab", box);
	}

	ExplainTutorial Step(GameObject screen, int step, string text, int reward, TutoSave save)
	{
		ExplainTutorial tutorial = Child<ExplainTutorial>(screen, "Step" + step);
		tutorial.m_TutoType = TutorialType.Explain;
		tutorial.m_SequnceGroup = 2;
		tutorial.Step = step;
		tutorial.m_TextName = text;
		tutorial.m_NpcTableID = 1;
		tutorial.RewardID = reward;
		tutorial.m_Save = save;
		return tutorial;
	}

	// Runs a tutorial test as a new player entering the game scene; the player and the scene are put back after.
	void AsNewPlayer(Action<TutorialModeState> test)
	{
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		long bits = user.UserInfo2Etc.TutorialBit;
		user.UserInfo2Etc.TutorialBit = 0;
		CharacterDataInfo hero = new CharacterDataInfo();
		hero.CharLevel = 1;
		user.Characters.Add(hero);
		RunFrames(1);
		// The tutorial-mode screen allows every step (its sequence answers the condition).
		TutorialModeState state = Main.Instance.OnlyAddGameState<TutorialModeState>(StateType.Game_TutorialModeState);
		state.MySequence = Make("TutorialModeUI").AddComponent<GameSeqence>();
		string level = Application.loadedLevelName;
		LoadingScreen();
		// The new player enters the game scene (Main.GameStart).
		DCSceneLoader.Instance.LoadStage = DCSceneLoader.MAIN_SCENE_NAME;
		test(state);
		user.Characters.Remove(hero);
		user.UserInfo2Etc.TutorialBit = bits;
		state.MySequence = null;
		Application.LoadLevel(level);
		RunFrames(1);
	}

	[Fact]
	public void ANewPlayerIsLedThroughTheTutorialStepsAndTheFinishedGroupIsSent()
	{
		GameScene();
		ExplainBoxPrefab();
		AsNewPlayer(state =>
		{
			// The tutorial starts once the game scene has loaded.
			GameObject screen = Make("Screen");
			NewTutorialManager.Instance.InGameTutoStart(state, new Tutorial[] { Step(screen, 1, "TUTO_PET_1", 0, TutoSave.None), Step(screen, 2, "TUTO_PET_2", 1, TutoSave.Save) });
			Assert.True(StartedProgram.RunUntil(() => NewTutorialPanel.Instance.gameObject.activeSelf));

			TutoExplainInfo box = NewTutorialPanel.Instance.m_ExplainRoot.GetComponentInChildren<TutoExplainInfo>();
			Assert.True(NewTutorialManager.Instance.isTutorial());
			Assert.Equal("Pets fight beside you.", box.m_Text.text);
			Assert.False(box.m_RewardObj.activeSelf);
			box.SendMessage("OnNextStep");
			RunFrames(1);
			box = NewTutorialPanel.Instance.m_ExplainRoot.GetComponentInChildren<TutoExplainInfo>();
			Assert.Equal("Finish this to get your reward.", box.m_Text.text);
			Assert.True(box.m_RewardObj.activeSelf);

			bool answered = false;
			cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_SetTutorialResult, (packet, json) => { answered = true; return 0; });
			box.SendMessage("OnNextStep");
			PKT_SetTutorial sent = cPacketManager.Instance.Allocate<PKT_SetTutorial>((uint)ePacketID.PKT_SetTutorial);
			Assert.Equal(new List<int> { 2 }, sent.CompleteStepList);
			Assert.False(sent.IsCancel);
			Assert.True(StartedProgram.RunUntil(() => answered));
			Assert.False(NewTutorialManager.Instance.isTutorial());
		});
	}

	// The pointer prefab the tutorial panel puts up for a target step: its text box, line and point.
	void TargetPointerPrefab()
	{
		GameObject pointer = Make("TargetTutoPrefab");
		pointer.AddComponent<UIPanel>();
		TutoTargetInfo info = pointer.AddComponent<TutoTargetInfo>();
		info.m_ArrowObj = Make("Arrow", pointer);
		info.m_TextBox = Make("TextBox", pointer);
		info.m_Text = Child<UILabel>(info.m_TextBox, "Text");
		info.m_PointObj = Make("Point", pointer);
		info.m_MainObj = Make("Main", pointer);
		info.m_NewLine = Child<UISprite>(pointer, "Line");
		Prefab("Resources/UI/TargetTutoPrefab", pointer);
	}

	[Fact]
	public void ATargetStepPointsAtItsTargetsAndMovesThePointWhereItsTableSays()
	{
		GameScene();
		TargetPointerPrefab();
		AsNewPlayer(state =>
		{
			// Step 3 of the pet tutorial points at two buttons; the table moves the point for the pet button only.
			GameObject screen = Make("Screen");
			Tutorial[] steps = new Tutorial[2];
			string[] buttons = { "Button_Pet", "Button_Shop" };
			for (int i = 0; i < 2; i++)
			{
				TargetTutorial target = Child<TargetTutorial>(screen, buttons[i]);
				target.transform.position = new Vector3(100 * i, 0, 0);
				target.m_TutoType = TutorialType.Target;
				target.m_SequnceGroup = 2;
				target.Step = 3;
				target.m_TextName = "TUTO_PET_1";
				steps[i] = target;
			}
			NewTutorialManager.Instance.InGameTutoStart(state, steps);
			Assert.True(StartedProgram.RunUntil(() => NewTutorialPanel.Instance.gameObject.activeSelf));

			TutoTargetInfo[] pointers = NewTutorialPanel.Instance.m_Root.GetComponentsInChildren<TutoTargetInfo>();
			Assert.Equal(new[] { "Pets fight beside you.", "Pets fight beside you." }, Array.ConvertAll(pointers, p => p.m_Text.text));
			Assert.Same(steps[0], pointers[0].m_Info);
			Vector3 pet = pointers[0].m_PointObj.transform.localPosition, shop = pointers[1].m_PointObj.transform.localPosition;
			Assert.Equal(new Vector3(0, 40, 0), pet);
			Assert.Equal(new Vector3(100, 0, 0), shop);
		});
	}

	[Fact]
	public void TheDaysLoginRewardIsAskedForOnEnteringTheGameAndGiven()
	{
		LoadCdnConfig("{\"onCBT_Treasure\":1}");
		IngamePlay play = GameScene();
		PKT_GetRewardOfDaysResult result = cPacketManager.Instance.Allocate<PKT_GetRewardOfDaysResult>((uint)ePacketID.PKT_GetRewardOfDaysResult);
		result.ResultCode = 1;
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetRewardOfDaysResult, (packet, json) => { answered = true; return 0; });

		play.InitGameFirstState();

		Assert.True(cPacketManager.Instance.Allocate<PKT_GetRewardOfDays>((uint)ePacketID.PKT_GetRewardOfDays).bSend);
		Assert.True(StartedProgram.RunUntil(() => answered));
		Assert.Equal((byte)PKT_GetRewardOfDaysResult.e_ResultCode.SUCCESS, result.ResultCode);
	}

	// The game scene the calendar opens over, with what IngamePlay.Initialize leaves (the play object
	// bound to the game's state machine), and the calendar's prefabs, kept under an inactive holder:
	// the screen (camera / panel with its script), a day's cell, the stamp with its clip, and the
	// effect that names the new day's reward.
	void CalendarPrefabs()
	{
		IngamePlay play = GameScene();
		typeof(IngamePlay).GetField("m_stmachine", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(play, Main.Instance.Machine);
		TopinfoPanel.Instance.m_CharacterInfo = Make("CharacterInfo");
		GameObject holder = Make("CalendarAssets");
		holder.SetActive(false);
		DayRewardUISequence calendar = ScreenPrefab<DayRewardUISequence>(holder, "DayRewardUI");
		GameObject panel = calendar.gameObject;
		calendar.m_ItemParent = Make("Items", panel);
		calendar.m_LabelTitle = Child<UILabel>(panel, "Title");
		calendar.m_RemainLabel = Child<UILabel>(panel, "Remain");
		calendar.m_RewardObject = Make("RemainBox", panel);

		GameObject cell = Make("DayRewardItem", holder);
		DayRewardItem item = cell.AddComponent<DayRewardItem>();
		item.m_BackBG = Child<UISprite>(cell, "Back");
		item.m_LabelDay = Child<UILabel>(cell, "Day");
		item.ItemIcon = Child<UISprite>(cell, "Icon");
		item.m_LabelItemCount = Child<UILabel>(cell, "Count");
		item.ItemStamp = Make("Stamp", cell);
		Prefab("Resources/UI/GameSquence/DayRewardItem", cell);

		GameObject stamp = Make("Day_Stamp_Effect", holder);
		Animation animation = stamp.AddComponent<Animation>();
		animation.clip = new AnimationClip { name = "Stamp", length = 0.5f };
		animation.AddClip(animation.clip, "Stamp", 0, 15);
		Prefab("Resources/Effects/Day_Stamp_Effect", stamp);

		GameObject effect = Make("FX_Pop_Skill_Level_Up_02", holder);
		DayRewardEffect named = effect.AddComponent<DayRewardEffect>();
		named.IconSprite = Child<UISprite>(effect, "Icon");
		named.Label1 = Child<UILabel>(effect, "Day");
		named.Label2 = Child<UILabel>(effect, "Item");
		Prefab("Resources/UI/Effects/FX_Pop_Skill_Level_Up_02", effect);
	}

	// The calendar as the reward's answer opens it (InGameState reserves it and lets it in).
	DayRewardUISequence OpenCalendar()
	{
		Main.Instance.Machine.AddGameReserveState<DayRewardUIState>(StateType.Game_DayRewardUIState);
		Main.Instance.Machine.EnableGameReserveState();
		return IngamePlay.Instance.m_MainUI.GetComponentInChildren<DayRewardUISequence>();
	}

	static int Stamps(DayRewardItem day)
	{
		return day.GetComponentsInChildren<Animation>().Length;
	}

	[Fact]
	public void TheCalendarStampsTheRewardedDaysAndNeverMoreThanItsDays()
	{
		CalendarPrefabs();
		PKT_GetRewardOfDaysResult result = cPacketManager.Instance.Allocate<PKT_GetRewardOfDaysResult>((uint)ePacketID.PKT_GetRewardOfDaysResult);
		byte code = result.ResultCode, count = result.RewardCount;

		// Today's answer gave the second day: the first day's stamp stands, the second is stamped after a second.
		result.ResultCode = (byte)PKT_GetRewardOfDaysResult.e_ResultCode.SUCCESS;
		result.RewardCount = 2;
		DayRewardUISequence calendar = OpenCalendar();
		DayRewardItem[] days = calendar.m_ItemParent.GetComponentsInChildren<DayRewardItem>();
		Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, Array.ConvertAll(days, d => d.m_LabelDay.text));
		Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REWARD_ITEM_COUNT").text, 5), days[6].m_LabelItemCount.text);
		Assert.Equal("5", calendar.m_RemainLabel.text);
		Assert.Equal(new[] { 1, 0 }, new[] { Stamps(days[0]), Stamps(days[1]) });
		DayRewardEffect named = calendar.GetComponentInChildren<DayRewardEffect>();
		Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("DAY_REWARD_EFFECT").text, 2), named.Label1.text);
		Assert.Equal("Pet cast", named.Label2.text);
		Assert.True(StartedProgram.RunUntil(() => days[1].ItemStamp.GetComponent<Animation>() != null));
		Assert.True(days[1].ItemStamp.GetComponent<Animation>().IsPlaying("Stamp"));
		Assert.Equal(0, Stamps(days[2]));
		Main.Instance.Machine.PopState();

		// Already given today, with a count past the calendar's seven days: seven stamps stand, none is new.
		result.ResultCode = (byte)PKT_GetRewardOfDaysResult.e_ResultCode.FAILURE_ALREADY_GIVEN;
		result.RewardCount = 9;
		calendar = OpenCalendar();
		days = calendar.m_ItemParent.GetComponentsInChildren<DayRewardItem>();
		Assert.Equal(7, days.Length);
		Assert.All(days, d => Assert.Equal(1, Stamps(d)));
		Assert.False(calendar.m_RewardObject.activeSelf);
		Assert.Null(calendar.GetComponentInChildren<DayRewardEffect>());
		Main.Instance.Machine.PopState();

		result.ResultCode = code;
		result.RewardCount = count;
	}

	[Fact]
	public void TheCalendarKeepsItsSevenDaysWhenItGetsTheFocusBack()
	{
		CalendarPrefabs();
		PKT_GetRewardOfDaysResult result = cPacketManager.Instance.Allocate<PKT_GetRewardOfDaysResult>((uint)ePacketID.PKT_GetRewardOfDaysResult);
		byte code = result.ResultCode, count = result.RewardCount;
		result.ResultCode = (byte)PKT_GetRewardOfDaysResult.e_ResultCode.FAILURE_ALREADY_GIVEN;
		result.RewardCount = 3;
		try
		{
			DayRewardUISequence calendar = OpenCalendar();

			// The window manager activates the calendar again when the focus comes back to it.
			calendar.SendMessage("OnActivateWindow");
			RunFrames(1);

			DayRewardItem[] days = calendar.m_ItemParent.GetComponentsInChildren<DayRewardItem>();
			Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, Array.ConvertAll(days, d => d.m_LabelDay.text));
			Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { Stamps(days[0]), Stamps(days[1]), Stamps(days[2]), Stamps(days[3]) });
			Main.Instance.Machine.PopState();
		}
		finally
		{
			result.ResultCode = code;
			result.RewardCount = count;
		}
	}

	[Fact]
	public void AnEventRewardIsTakenAndItsNoticeIsQueued()
	{
		IngamePlay play = GameScene();
		RunFrames(1);
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		uint bits = user.m_UserInfo2Event.m_EventBit;

		// The store review was rewarded by the platform: the game asks for its event reward.
		play.ReviewGo();

		Assert.True(StartedProgram.RunUntil(() => IngamePlay.Instance.AlramNpcList.Exists(a => a.Property.SystemEventType == UserInfo2Event.e_EventIndex.EVENT_REVIEW)));
		Assert.Equal(1u, user.m_UserInfo2Event.m_EventBit & 1);
		user.m_UserInfo2Event.m_EventBit = bits;
	}

	[Fact]
	public void AnImageEventsPopupAsksForTheEventsImage()
	{
		IngamePlay play = GameScene();
		typeof(IngamePlay).GetField("m_stmachine", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(play, Main.Instance.Machine);
		play.gameObject.AddComponent<PartyManager>();
		// The popup's screen prefab: camera / panel with its script, the back and the image view.
		GameObject holder = Make("EventPopupAssets");
		holder.SetActive(false);
		EventPopupUISequence popup = ScreenPrefab<EventPopupUISequence>(holder, "Event_Popup");
		popup.m_Back = Make("Back", popup.gameObject);
		popup.m_WebView = Make("WebView", popup.gameObject);

		// The event's state is given its image popup type and its row, then opened.
		string url = Cdn(new Dictionary<string, byte[]>()) + "event.png";
		EventPopupUIState state = Main.Instance.Machine.GetState2<EventPopupUIState>(StateGroupType.Game, StateType.Game_EventPopupUIState);
		state.EventPopup = EventPOPUPTYPE.EXPOPUP;
		state.Property = new LimiteEventProperty { ImageUrl = url };
		play.GotoEventPopupUI();

		Assert.Equal(url, play.m_MainUI.GetComponentInChildren<EventPopupUISequence>().m_WebView.GetComponent<DownloadTexture>().url);
		Main.Instance.Machine.PopState();
	}

	// The quest screen's buff row as its prefab holds it: a table of two buff slots.
	QuestWindowAction BuffRow()
	{
		GameObject hud = Make("QuestWindow");
		hud.SetActive(false);
		QuestWindowAction quest = hud.AddComponent<QuestWindowAction>();
		quest.buffListUITable = Child<UITable>(hud, "BuffList");
		for (int i = 0; i < 2; i++)
		{
			GameObject slot = Make("Buff" + i, quest.buffListUITable.gameObject);
			BuffIconInfo buff = slot.AddComponent<BuffIconInfo>();
			buff.m_Icon = Child<UISprite>(slot, "Icon");
			buff.m_CashIcon = Child<UISprite>(slot, "CashIcon");
			buff.m_Cash = buff.m_CashIcon.gameObject;
			buff.m_IconTweenAlpha = buff.m_Icon.gameObject.AddComponent<TweenAlpha>();
			buff.m_CashTweenAlpha = buff.m_CashIcon.gameObject.AddComponent<TweenAlpha>();
		}
		hud.SetActive(true);
		return quest;
	}

	[Fact]
	public void TheRunningEventBuffShowsFromItsRowAndLeavesWhenItsTimeIsUp()
	{
		GameScene();
		GameObject mainPanel = IngamePlay.Instance.m_mainuiPanel;
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		List<BuffInfo> buffs = user.UserInfo2Buff.BuffList;
		float now = Time.realtimeSinceStartup;
		// The event's buff runs one more second; the guild's buff is not listed on the quest screen.
		user.UserInfo2Buff.BuffList = new List<BuffInfo> { new BuffInfo(2, 600, now, EventBuffGroupType.Guild), new BuffInfo(1, 1, now, EventBuffGroupType.Event) };
		QuestWindowAction quest = BuffRow();
		BuffIconInfo[] slots = quest.buffListUITable.GetComponentsInChildren<BuffIconInfo>(true);

		quest.SetBuffList();

		Assert.True(slots[0].gameObject.activeSelf);
		Assert.Equal("Buff_Exp", slots[0].m_Icon.spriteName);
		Assert.Equal(150, slots[0].property.Point);
		Assert.False(slots[1].gameObject.activeSelf);
		// When its time is up the slot asks the screen to list the buffs again, and the event's is gone.
		Assert.True(StartedProgram.RunUntil(() => !slots[0].gameObject.activeSelf, 1000));
		Assert.False(slots[1].gameObject.activeSelf);

		user.UserInfo2Buff.BuffList = buffs;
		IngamePlay.Instance.m_mainuiPanel = mainPanel;
	}

	[Fact]
	public void MoreRunningBuffsThanTheRowHasSlotsFillEverySlot()
	{
		GameScene();
		GameObject mainPanel = IngamePlay.Instance.m_mainuiPanel;
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		List<BuffInfo> buffs = user.UserInfo2Buff.BuffList;
		float now = Time.realtimeSinceStartup;
		// The event's, the bought and the managed buff run at once; the row has two slots.
		user.UserInfo2Buff.BuffList = new List<BuffInfo> { new BuffInfo(1, 600, now, EventBuffGroupType.Event), new BuffInfo(2, 600, now, EventBuffGroupType.Cash), new BuffInfo(1, 600, now, EventBuffGroupType.Manage) };
		QuestWindowAction quest = BuffRow();
		BuffIconInfo[] slots = quest.buffListUITable.GetComponentsInChildren<BuffIconInfo>(true);
		try
		{
			quest.SetBuffList();

			Assert.True(slots[0].gameObject.activeSelf && slots[1].gameObject.activeSelf);
			Assert.Equal(new[] { "Buff_Exp", "Buff_Gold" }, new[] { slots[0].m_Icon.spriteName, slots[1].m_Icon.spriteName });
		}
		finally
		{
			user.UserInfo2Buff.BuffList = buffs;
			IngamePlay.Instance.m_mainuiPanel = mainPanel;
		}
	}

	// A mission's row on the mission screen.
	MissionSlot Slot(bool rewarded, int count)
	{
		GameObject row = Make("MissionSlot");
		MissionSlot slot = row.AddComponent<MissionSlot>();
		slot.m_TypeIcon = Child<UISprite>(row, "TypeIcon");
		slot.m_RewardIcon = Child<UISprite>(row, "RewardIcon");
		slot.m_TypeName = Child<UILabel>(row, "TypeName");
		slot.m_Title = Child<UILabel>(row, "Title");
		slot.m_Content = Child<UILabel>(row, "Content");
		slot.m_RewardCnt = Child<UILabel>(row, "RewardCount");
		slot.m_SliderLabel = Child<UILabel>(row, "SliderLabel");
		slot.m_Slider = Child<UISlider>(row, "Slider");
		slot.m_ObjAleadyComplete = Make("AlreadyComplete", row);
		slot.m_ObjComplete = Make("Complete", row);
		slot.m_ObjIng = Make("Ing", row);
		slot.Init(new MissionItemInfo(rewarded, Table<MissionTable, MissionProperty>.GetProperty(1), count));
		return slot;
	}

	[Fact]
	public void AnAchievementsRewardIsTakenFromItsMissionRow()
	{
		MissionSlot slot = Slot(false, 1);
		Assert.True(slot.m_ObjComplete.activeSelf);
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_TakeAchieveRewardResult, (packet, json) => { answered = true; return 0; });

		slot.SendMessage("OnBtnSendGetReward");

		PKT_TakeAchieveReward sent = cPacketManager.Instance.Allocate<PKT_TakeAchieveReward>((uint)ePacketID.PKT_TakeAchieveReward);
		Assert.Equal(new List<int> { 1 }, ((net.fenreto.dreamc.proto.Proto_TakeAchieveReward)sent.getPayload()).achieveId);
		Assert.True(StartedProgram.RunUntil(() => answered));
		Assert.Equal(0, cPacketManager.Instance.Allocate<PKT_TakeAchieveRewardResult>((uint)ePacketID.PKT_TakeAchieveRewardResult).ResultCode);
	}

	[Fact]
	public void TheTopBarTakesTouchesAgainWhenTheMissionRewardPopupCloses()
	{
		IngamePlay play = GameScene();
		typeof(IngamePlay).GetField("m_stmachine", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(play, Main.Instance.Machine);
		// The reward popup's prefab: camera / panel with its script, no reward icons.
		GameObject holder = Make("MissionRewardAssets");
		holder.SetActive(false);
		MissionRewardInfoSequence popup = ScreenPrefab<MissionRewardInfoSequence>(holder, "MissionRewardInfo");
		popup.arryObjIcon = new UISprite[0];
		popup.m_RewardDec = Child<UILabel>(popup.gameObject, "Reward");
		popup.parentObj = Make("Icons", popup.gameObject);
		bool stopFight = WorldManager.Instance.StopFight;
		try
		{
			// The mission screen's reward answer opens the popup; the top bar stops taking touches.
			play.GotoMissionRewardUI();
			Assert.False(TopinfoPanel.Instance.TopInfoUICamera.enabled);

			Main.Instance.Machine.PopState();

			Assert.True(TopinfoPanel.Instance.TopInfoUICamera.enabled);
		}
		finally
		{
			WorldManager.Instance.StopFight = stopFight;
		}
	}

	[Fact]
	public void ARewardAlreadyTakenIsNotAskedForAgain()
	{
		bool eventSent = false, achieveSent = false;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_TakeEventReward, () => eventSent = true);
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_TakeAchieveReward, () => achieveSent = true);
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		int bits = user.UserInfo2Etc.EventBit;
		user.UserInfo2Etc.EventBit |= 2;

		// The first sign-in with the social channel was rewarded before.
		SocialChannelManager.EventFirsttimeLoginFacebook();
		// The mission row's reward was already taken.
		MissionSlot slot = Slot(true, 1);
		slot.SendMessage("OnBtnSendGetReward");

		Assert.True(slot.m_ObjAleadyComplete.activeSelf);
		Assert.False(eventSent);
		Assert.False(achieveSent);
		user.UserInfo2Etc.EventBit = bits;
	}
}
