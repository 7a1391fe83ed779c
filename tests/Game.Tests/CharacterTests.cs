using UnityEngine;
using Xunit;

[Collection("Program")]
public class CharacterTests
{
	[Fact]
	public void ANicknameLongerThanTwelveIsShownCut()
	{
		string old = Main.Instance.GetRealNickName();
		Main.Instance.SetNickName("ABCDEFGHIJKLMNOP");
		string shown = Main.Instance.GetRealOrSubNickNameForDisplay();
		Main.Instance.SetNickName("ABCDEFGHIJKL");
		string twelve = Main.Instance.GetRealOrSubNickNameForDisplay();
		Main.Instance.SetNickName(old);

		Assert.Equal("ABCDEFGHIJKL...", shown);
		Assert.Equal("ABCDEFGHIJKL", twelve);
	}

	[Fact]
	public void TheMainMenuOpensItsSceneAndClosesBackToTheStateBelow()
	{
		StateMachine machine = Main.Instance.Machine;
		State below = machine.GetCurrentState(StateGroupType.Game);

		Main.Instance.GotoMainTitle();
		Assert.IsType<MainMenuState>(machine.GetCurrentState(StateGroupType.Game));
		Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName == "main_menu"));

		// The state below enters again and loads its own level.
		machine.PopState();
		Assert.Same(below, machine.GetCurrentState(StateGroupType.Game));
		Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName != "main_menu"));
	}

	[Fact]
	public void TheHighMenuOpensPausedAndClosesBack()
	{
		// The game scene's objects the high menu opens over, and the menu's prefab.
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		GameObject input = new GameObject("PCInput");
		input.AddComponent<MouseInput>();
		GameObject windows = SceneWindowManager();
		if (NewTutorialPanel.Instance == null)
			Object.DontDestroyOnLoad(new GameObject("NewTutorialPanel").AddComponent<NewTutorialPanel>().gameObject);
		IngamePlay play = new GameObject("IngamePlay").AddComponent<IngamePlay>();
		play.enabled = false;
		play.m_MainUI = NGUITools.AddChild(play.gameObject);
		GameObject prefab = new GameObject("HighMenuUI");
		prefab.AddComponent<UIPanel>();
		NGUITools.AddChild(prefab).AddComponent<Camera>().gameObject.AddComponent<UICamera>();
		HighMenuUISequence menu = prefab.AddComponent<HighMenuUISequence>();
		menu.m_BGMToggle = NGUITools.AddChild(prefab).AddComponent<UIToggle>();
		menu.m_SoundToggle = NGUITools.AddChild(prefab).AddComponent<UIToggle>();
		ResourceManager.Instance.m_resourceMap["resources/ui/gamesquence/highmenuui"] = prefab;
		StateMachine machine = Main.Instance.Machine;
		State below = machine.GetCurrentState(StateGroupType.Game);
		try
		{
			play.Initialize();
			IngamePlay.Instance.GotoHighMenu();
			HighMenuUIState state = Assert.IsType<HighMenuUIState>(machine.GetCurrentState(StateGroupType.Game));
			Assert.Equal(0f, Time.timeScale);
			GameObject shown = state.MySequence.gameObject;
			Assert.Same(play.m_MainUI.transform, shown.transform.parent);

			shown.SendMessage("OnBtnBack");
			Assert.Same(below, machine.GetCurrentState(StateGroupType.Game));
			Assert.Equal(1f, Time.timeScale);
			Assert.Null(shown.transform.parent);
		}
		finally
		{
			ResourceManager.Instance.m_resourceMap.Remove("resources/ui/gamesquence/highmenuui");
			Object.Destroy(prefab);
			Object.Destroy(play.gameObject);
			Object.Destroy(input);
			Object.Destroy(camera);
			if (windows != null) Object.Destroy(windows);
			EngineLoop.RunFrame();
		}
	}

	// The scene's window manager, made when no scene holds one (the caller destroys what it gets).
	static GameObject SceneWindowManager()
	{
		if (WindowManager.Instance != null)
			return null;
		GameObject windows = new GameObject("WindowManager");
		windows.AddComponent<WindowManager>();
		return windows;
	}

	// After login the selection asks for the user's info; a new player (the empty answer has no
	// characters) is sent to the character-making scene.
	static State EnterSelection()
	{
		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		Main.Instance.GotoChracterSelect();
		Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName == DCSceneLoader.SELECT_SCENE_NAME));
		return below;
	}

	static void LeaveSelection(State below)
	{
		Main.Instance.Machine.PopState();
		Assert.Same(below, Main.Instance.Machine.GetCurrentState(StateGroupType.Game));
		Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName == DCSceneLoader.TITLE_SCENE_NAME));
	}

	[Fact]
	public void ANewPlayerCreatesACharacterThatBecomesTheSelectedOne()
	{
		State below = EnterSelection();
		// The making scene's screen: its camera, star rows, class buttons and labels.
		GameObject windows = SceneWindowManager();
		GameObject screen = new GameObject("NewCharacterSelect");
		NewCharacterSelectUIState make = screen.AddComponent<NewCharacterSelectUIState>();
		make.MyUICamera = NGUITools.AddChild(screen).AddComponent<UICamera>();
		make.StateObject = new Transform[3];
		for (int row = 0; row < 3; row++)
		{
			make.StateObject[row] = NGUITools.AddChild(screen).transform;
			for (int star = 1; star <= 5; star++)
			{
				NGUITools.AddChild(make.StateObject[row].gameObject).name = "BG_Star" + star;
				NGUITools.AddChild(make.StateObject[row].gameObject).name = "BG_Star" + star + "_Down";
			}
		}
		GameObject button = NGUITools.AddChild(screen);
		NGUITools.AddChild(button).name = "BTN_BG_Over";
		foreach (string label in new[] { "Label_Character_Job", "Label_Character_Name" })
		{
			GameObject child = NGUITools.AddChild(button);
			child.name = label;
			child.AddComponent<UILabel>();
		}
		make.SelectObject = new[] { button.transform };
		make.SkillObject = new UIInvenSkill[0];
		make.ClassNameLabel = NGUITools.AddChild(screen).AddComponent<UILabel>();
		make.NameLabel = NGUITools.AddChild(screen).AddComponent<UILabel>();
		make.ScenarioLabel = NGUITools.AddChild(screen).AddComponent<UILabel>();
		Window window = new Window();
		window.controll = new System.Collections.Generic.List<UICamera> { make.MyUICamera };
		window.panel = new System.Collections.Generic.List<UIPanel> { screen.AddComponent<UIPanel>() };
		make.UIIndex = WindowManager.Instance.AddWindow(window) - 1;
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		user.LeaderCharacterUID = -1;
		try
		{
			EngineLoop.RunFrame();
			screen.SendMessage("OnClickSelect1");
			screen.SendMessage("OnClickStart");
			Assert.Equal(101, cLinkManager.Instance.GetComponent<PKT_CreateCharacter>().CharacterIndex);

			Assert.True(StartedProgram.RunUntil(() => user.LeaderCharacterUID != -1));
			Assert.Equal(cPacketManager.Instance.CreateCharacterResult().CharacterUID, user.LeaderCharacterUID);
			Assert.Empty(user.Characters);
		}
		finally
		{
			WindowManager.Instance.windows.Remove(window);
			Object.Destroy(screen);
			if (windows != null) Object.Destroy(windows);
			LeaveSelection(below);
		}
	}

	[Fact]
	public void ASelectedCharacterStartsTheGameInItsSkinAndLoadsTheMainScene()
	{
		State below = EnterSelection();
		GameObject windows = SceneWindowManager();
		// The loading screen prefab: its panel, tip label and pet picture.
		GameObject loading = new GameObject("loadingUI");
		DCSceneLoader loader = loading.AddComponent<DCSceneLoader>();
		loading.AddComponent<UIPanel>();
		loader.m_Tip = NGUITools.AddChild(loading).AddComponent<UILabel>();
		loader.m_PetloadingObject = NGUITools.AddChild(loading);
		Object.DontDestroyOnLoad(loading);
		// A returning player's user info: one character (table row 101) wearing the skin 60201,
		// whose mesh is the character row 201.
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo chr = new CharacterDataInfo();
		chr.CharacterUID = 7001;
		chr.Index = 101;
		chr.EquipSkin = 60201;
		user.Characters.Add(chr);
		user.LeaderCharacterUID = chr.CharacterUID;
		CharacterProperty selected = Main.Instance.SelectChrInfo;
		try
		{
			cLinkManager.Instance.SendCharacterSelect(chr.CharacterUID);

			Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName == DCSceneLoader.MAIN_SCENE_NAME));
			Assert.Equal(201, Main.Instance.SelectChrInfo.ID);
			Assert.Equal(DCSceneLoader.MAIN_SCENE_NAME, loader.LoadStageName);
		}
		finally
		{
			user.Characters.Remove(chr);
			Main.Instance.SelectChrInfo = selected;
			Object.Destroy(loading);
			if (windows != null) Object.Destroy(windows);
			LeaveSelection(below);
		}
	}
}
