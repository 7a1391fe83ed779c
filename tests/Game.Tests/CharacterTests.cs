/*
 * Drives the running client through character flows: the nickname shown on screen, the main and
 * high menu states pushed and popped on the game state machine, entering and leaving character
 * selection, making a character whose creation is first refused and then accepted, picking a
 * character to load the main scene, and a dash event's target. Helpers build only the scene
 * objects each flow needs: window managers, camera windows, a modal OK box and a loading screen.
 * Arrive feeds a server answer straight into cPacketManager and runs the frame that handles it.
 * Main.Instance, its state machine and the user info are shared by all tests, so each test puts
 * back what it changed in its finally block. EnterSelection must come before LeaveSelection, which
 * pops back to the state EnterSelection saw.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in one xUnit collection never run in parallel; they all change the same Main.Instance and
/// state machine.
/// </summary>
[Collection("Program")]
public class CharacterTests
{
	[Fact]
	public void ANicknameLongerThanTwelveIsShownCut()
	{
		// The nickname is read first so that it can be put back before the asserts, and a failing
		// assert cannot leave the cut name behind.
		string old = Main.Instance.GetRealNickName();
		Main.Instance.SetNickName("ABCDEFGHIJKLMNOP");
		string shown = Main.Instance.GetRealOrSubNickNameForDisplay();
		Main.Instance.SetNickName("ABCDEFGHIJKL");
		string twelve = Main.Instance.GetRealOrSubNickNameForDisplay();
		Main.Instance.SetNickName(old);

		// Sixteen letters are shown as the first twelve plus "...", while exactly twelve letters
		// are shown unchanged, so the cut begins at the thirteenth letter.
		Assert.Equal("ABCDEFGHIJKL...", shown);
		Assert.Equal("ABCDEFGHIJKL", twelve);
	}

	[Fact]
	public void TheMainMenuOpensItsSceneAndClosesBackToTheStateBelow()
	{
		StateMachine machine = Main.Instance.Machine;
		// The state under the pushed one; after the pop the machine must give back this same
		// object, not a new one.
		State below = machine.GetCurrentState(StateGroupType.Game);

		Main.Instance.GotoMainTitle();
		Assert.IsType<MainMenuState>(machine.GetCurrentState(StateGroupType.Game));
		// A level loads over several frames, so frames are run until the level name matches
		// instead of asserting at once.
		Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName == "main_menu"));

		// The state below enters again and loads its own level.
		machine.PopState();
		Assert.Same(below, machine.GetCurrentState(StateGroupType.Game));
		// The state below loads its own level when it is entered again, so the level name moves
		// away from main_menu.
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
		// A tutorial panel is made only when none exists, and it is kept across loads, so the
		// finally block does not destroy it.
		if (NewTutorialPanel.Instance == null)
			Object.DontDestroyOnLoad(new GameObject("NewTutorialPanel").AddComponent<NewTutorialPanel>().gameObject);
		IngamePlay play = new GameObject("IngamePlay").AddComponent<IngamePlay>();
		// Disabled so that the engine does not run its Start and Update and begin the game;
		// Initialize is called by hand at 825.
		play.enabled = false;
		play.m_MainUI = NGUITools.AddChild(play.gameObject);
		GameObject prefab = new GameObject("HighMenuUI");
		prefab.AddComponent<UIPanel>();
		NGUITools.AddChild(prefab).AddComponent<Camera>().gameObject.AddComponent<UICamera>();
		HighMenuUISequence menu = prefab.AddComponent<HighMenuUISequence>();
		menu.m_BGMToggle = NGUITools.AddChild(prefab).AddComponent<UIToggle>();
		menu.m_SoundToggle = NGUITools.AddChild(prefab).AddComponent<UIToggle>();
		// Registered under this lower-case path, so loading the high menu returns this built
		// object instead of looking for a prefab file.
		ResourceManager.Instance.m_resourceMap["resources/ui/gamesquence/highmenuui"] = prefab;
		StateMachine machine = Main.Instance.Machine;
		State below = machine.GetCurrentState(StateGroupType.Game);
		try
		{
			play.Initialize();
			IngamePlay.Instance.GotoHighMenu();
			HighMenuUIState state = Assert.IsType<HighMenuUIState>(machine.GetCurrentState(StateGroupType.Game));
			// The high menu pauses the game by setting timeScale to 0; each frame then advances
			// Time by step times 0, which is 0 seconds.
			Assert.Equal(0f, Time.timeScale);
			GameObject shown = state.MySequence.gameObject;
			// The menu is shown as a child of the main UI, and closing it at 832 takes it off
			// again, which 835 checks.
			Assert.Same(play.m_MainUI.transform, shown.transform.parent);

			// SendMessage calls the menu script's OnBtnBack by name, just as a button press would.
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
			// Object.Destroy takes effect at the end of a frame, so a frame is run before the next
			// test in the collection.
			EngineLoop.RunFrame();
		}
	}

	// The scene's window manager, made when no scene holds one (the caller destroys what it gets).
	static GameObject SceneWindowManager()
	{
		// Returns null when a manager already exists, so the caller destroys only an object this
		// method made.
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
		// Read before the push, so that LeaveSelection can check that the pop returns to exactly
		// this state.
		State below = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		Main.Instance.GotoChracterSelect();
		Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName == DCSceneLoader.SELECT_SCENE_NAME));
		return below;
	}

	static void LeaveSelection(State below)
	{
		Main.Instance.Machine.PopState();
		Assert.Same(below, Main.Instance.Machine.GetCurrentState(StateGroupType.Game));
		// Leaving selection goes back to the title scene, and frames are run until it has loaded.
		Assert.True(StartedProgram.RunUntil(() => Application.loadedLevelName == DCSceneLoader.TITLE_SCENE_NAME));
	}

	// Queues an answer for cPacketManager as its transport does when the server's reply comes in,
	// and runs the frame that hands it on.
	static void Arrive(ePacketID result, object message)
	{
		System.IO.MemoryStream body = new System.IO.MemoryStream();
		new GameProtocolSerializer().Serialize(body, message);
		// Reflection reads the private instance field m_Answers; if that field is renamed,
		// GetField returns null and this line throws.
		System.Collections.Generic.Queue<System.Collections.Generic.KeyValuePair<uint, byte[]>> answers = (System.Collections.Generic.Queue<System.Collections.Generic.KeyValuePair<uint, byte[]>>)typeof(cPacketManager)
			.GetField("m_Answers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cPacketManager.Instance);
		// The answer is only queued here; cPacketManager handles it during the frame run at 886,
		// not at once.
		lock (answers)
			answers.Enqueue(new System.Collections.Generic.KeyValuePair<uint, byte[]>((uint)result, body.ToArray()));
		EngineLoop.RunFrame();
	}

	// The scene's windows: the main window and the modal one, whose OK box shows a message label;
	// made the scene's WindowManager until the returned objects are destroyed.
	static WindowManager SceneWindows(System.Collections.Generic.List<GameObject> made, out UILabel okText)
	{
		GameObject root = new GameObject("WindowManager");
		made.Add(root);
		root.AddComponent<Camera>();
		WindowManager manager = root.AddComponent<WindowManager>();
		Window main = CameraWindow(root, made);
		main.isdefault = true;
		Window modal = CameraWindow(root, made);
		modal.isModal = true;
		// The modal dialogs hang under the modal window's root, which is the parent of its UI
		// camera object.
		UIModal dialogs = modal.controll[0].transform.parent.gameObject.AddComponent<UIModal>();
		// The list is padded with nulls up to the ModalType_NewOK index, so the OK box can be
		// stored at that enum value; every other dialog type stays null.
		while (dialogs.m_ModalList.Count <= (int)ModalType.ModalType_NewOK)
			dialogs.m_ModalList.Add(null);
		GameObject ok = NGUITools.AddChild(modal.controll[0].gameObject);
		// The OK box starts hidden; the assert at 984 reads okText after a refusal has shown it.
		ok.SetActive(false);
		GameObject label = NGUITools.AddChild(ok);
		label.name = "Label_Text";
		okText = label.AddComponent<UILabel>();
		dialogs.m_ModalList[(int)ModalType.ModalType_NewOK] = ok;
		manager.windows = new System.Collections.Generic.List<Window> { main, modal };
		manager.MainUICamera = main.controll[0];
		// Replaces the static instance directly; the caller saves the previous manager and puts it
		// back.
		WindowManager.m_instance = manager;
		// The result of the wait is not checked.
		StartedProgram.RunUntil(() => manager.isActivate, 10);
		return manager;
	}

	/// <summary>
	/// Builds a Window root, a camera child holding Camera and UICamera, and under that a panel,
	/// then returns a Window with one camera, one panel and no subwindows; every root goes into
	/// made for cleanup.
	/// </summary>
	static Window CameraWindow(GameObject manager, System.Collections.Generic.List<GameObject> made)
	{
		GameObject root = new GameObject("Window");
		made.Add(root);
		GameObject cam = NGUITools.AddChild(root);
		cam.AddComponent<Camera>();
		UICamera ui = cam.AddComponent<UICamera>();
		UIPanel panel = NGUITools.AddChild(cam).AddComponent<UIPanel>();
		return new Window { controll = new System.Collections.Generic.List<UICamera> { ui }, panel = new System.Collections.Generic.List<UIPanel> { panel }, subwindow = new System.Collections.Generic.List<GameObject>() };
	}

	[Fact]
	public void ANewPlayerPicksOneOfTheClassesAndARefusedCreationShowsItsMessage()
	{
		State below = EnterSelection();
		System.Collections.Generic.List<GameObject> made = new System.Collections.Generic.List<GameObject>();
		WindowManager oldWindows = WindowManager.m_instance;
		UILabel okText;
		SceneWindows(made, out okText);
		// The making scene's screen: its camera, star rows, one button per class and labels.
		GameObject screen = new GameObject("NewCharacterSelect");
		made.Add(screen);
		NewCharacterSelectUIState make = screen.AddComponent<NewCharacterSelectUIState>();
		make.MyUICamera = NGUITools.AddChild(screen).AddComponent<UICamera>();
		make.StateObject = new Transform[3];
		// Three rows, each holding five star pairs named BG_Star1 and BG_Star1_Down through
		// BG_Star5 and BG_Star5_Down.
		for (int row = 0; row < 3; row++)
		{
			make.StateObject[row] = NGUITools.AddChild(screen).transform;
			for (int star = 1; star <= 5; star++)
			{
				NGUITools.AddChild(make.StateObject[row].gameObject).name = "BG_Star" + star;
				NGUITools.AddChild(make.StateObject[row].gameObject).name = "BG_Star" + star + "_Down";
			}
		}
		// One button per row of CharacterSelectTable, each holding an over image and a job label
		// and a name label.
		CharacterSelectProperty[] classes = NonePropertyTable<CharacterSelectTable>.Instacne.DataList;
		make.SelectObject = new Transform[classes.Length];
		for (int i = 0; i < classes.Length; i++)
		{
			GameObject button = NGUITools.AddChild(screen);
			NGUITools.AddChild(button).name = "BTN_BG_Over";
			foreach (string label in new[] { "Label_Character_Job", "Label_Character_Name" })
			{
				GameObject child = NGUITools.AddChild(button);
				child.name = label;
				child.AddComponent<UILabel>();
			}
			make.SelectObject[i] = button.transform;
		}
		make.SkillObject = new UIInvenSkill[0];
		make.ClassNameLabel = NGUITools.AddChild(screen).AddComponent<UILabel>();
		make.NameLabel = NGUITools.AddChild(screen).AddComponent<UILabel>();
		make.ScenarioLabel = NGUITools.AddChild(screen).AddComponent<UILabel>();
		Window window = new Window();
		window.controll = new System.Collections.Generic.List<UICamera> { make.MyUICamera };
		window.panel = new System.Collections.Generic.List<UIPanel> { screen.AddComponent<UIPanel>() };
		make.UIIndex = WindowManager.Instance.AddWindow(window) - 1;
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		// -1 stands for no leader; only the accepted answer later sets it (994), and the refusal
		// leaves it unchanged (986).
		user.LeaderCharacterUID = -1;
		try
		{
			// One frame lets the screen run its start-up before any clicks are sent.
			EngineLoop.RunFrame();
			Assert.True(classes.Length >= 2);
			// OnClickSelect2 picks the second class, classes[1], which is why 978 requires at
			// least two classes.
			screen.SendMessage("OnClickSelect2");
			Assert.Equal(classes[1].CLASS_NAME, make.ClassNameLabel.text);

			// A creation the server refuses shows the table's message and gives the screen back.
			Arrive(ePacketID.PKT_CreateCharacterResult, new Proto_CreateCharacterResult { resultCode = (int)PKT_CreateCharacterResult.e_ResultCode.FAILURE_NOT_ENOUGH_GOLD });
			Assert.Equal(Table<PacketResultMessageTable, PacketResultMessage>.GetProperty("CreateCharacter.FAILURE_NOT_ENOUGH_GOLD").text, okText.text);
			Assert.True(make.MyUICamera.enabled);
			Assert.Equal(-1, user.LeaderCharacterUID);
			// The stand-in's empty answers leave the fed refusal code in the result message.
			((Proto_CreateCharacterResult)cPacketManager.Instance.CreateCharacterResult().getPayload()).resultCode = 0;
			// FallBack closes the OK box, so the Start click reaches the screen.
			WindowManager.Instance.FallBack();

			// Start sends the picked class; the accepted answer makes the new character the leader.
			screen.SendMessage("OnClickStart");
			// The class index sent is read from the CreateCharacter packet component on
			// cLinkManager.
			Assert.Equal(classes[1].CLASS, cLinkManager.Instance.GetComponent<PKT_CreateCharacter>().CharacterIndex);
			Assert.True(StartedProgram.RunUntil(() => user.LeaderCharacterUID != -1));
			Assert.Equal(cPacketManager.Instance.CreateCharacterResult().CharacterUID, user.LeaderCharacterUID);
			Assert.Empty(user.Characters);
		}
		finally
		{
			foreach (GameObject go in made)
				Object.Destroy(go);
			// Restores the window manager that was there before SceneWindows replaced it.
			WindowManager.m_instance = oldWindows;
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
		// Kept across scene loads, so that the loader can still be checked after the main scene
		// has loaded.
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
			// The chosen info is the skin's mesh row 201, not the character's own row 101.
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

	[Fact]
	public void ADashKeepsItsTargetAsTheVictim()
	{
		// A character as its prefab holds it: the script, its state machine with the idle,
		// rotation and dash states, the model with its animation and the AI range.
		GameObject go = new GameObject("Dasher");
		go.AddComponent<NavMeshAgent>();
		go.AddComponent<Rigidbody>();
		StateMachine machine = go.AddComponent<StateMachine>();
		Character chr = go.AddComponent<Character>();
		chr.Machine = machine;
		// The character's table row is set before Initilize reads it at 1077.
		chr.m_characterproperty = Table<CharacterTable, CharacterProperty>.GetProperty(151);
		go.AddComponent<MoveMachine>();
		AnimationController anim = NGUITools.AddChild(go).AddComponent<AnimationController>();
		foreach (System.Type t in new[] { typeof(IdleState), typeof(RotationState), typeof(DashAttackState) })
		{
			CharacterState s = (CharacterState)go.AddComponent(t);
			s.StateGroupType = StateGroupType.Character;
			// IdleState is the only default state, so the machine starts idle.
			s.IsDefault = t == typeof(IdleState);
			s.Owner = chr;
			s.AnimController = anim;
		}
		GameObject range = NGUITools.AddChild(go);
		range.AddComponent<SphereCollider>();
		AIInCombat ai = range.AddComponent<AIInCombat>();
		ai.m_owner = chr;
		chr.AICombat = ai;
		GameObject foe = new GameObject("Foe");
		try
		{
			chr.Initilize();
			// The target is set after Initilize, so the initialisation cannot reset it.
			chr.Target = foe.AddComponent<Character>();

			DCEvent.CreateEvent(DCEventType.dash).DoEvent(chr, 0);

			Assert.True(machine.IsEnable(StateGroupType.Character, StateType.dashattack));
			// The dash moves the target to Victim and clears Target, and the dash state becomes
			// enabled.
			Assert.Null(chr.Target);
			Assert.Same(foe.GetComponent<Character>(), chr.Victim);
		}
		finally
		{
			Object.Destroy(foe);
			Object.Destroy(go);
			EngineLoop.RunFrame();
		}
	}
}
