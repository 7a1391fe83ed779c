using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Each test builds the windows as a scene holds them: the object "WindowManager" (with its camera) and
// its windows list, the main window (the default one) and the modal window, whose camera sits under the
// UIModal that holds the dialogs; ModalType_POPUP_Message is a UIPopupMessageModal with an OK button.
[Collection("Program")]
public class WindowTests : IDisposable
{
	const string PREFAB_KEY = "resources/ui/gamesquence/victory_renew";

	readonly List<GameObject> m_roots = new List<GameObject>();
	readonly WindowManager m_manager;
	readonly Window m_main;
	readonly Window m_modal;
	readonly UIPopupMessageModal m_popup;
	readonly GameObject m_okButton;
	readonly State m_before = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);

	public WindowTests()
	{
		GameObject main = Root("MainUI");
		m_main = SceneWindow(main);
		m_main.isdefault = true;

		GameObject modalRoot = Root("ModalUI");
		UIModal modal = modalRoot.AddComponent<UIModal>();
		m_modal = SceneWindow(modalRoot);
		m_modal.isModal = true;
		for (int i = 0; i < (int)ModalType.ModalType_POPUP_Message; i++)
			modal.m_ModalList.Add(null);
		GameObject dialog = Child(m_modal.controll[0].transform.GetChild(0).gameObject, "POPUP_Message");
		m_popup = dialog.AddComponent<UIPopupMessageModal>();
		m_popup.m_IconObject = Child(dialog, "Icon");
		m_popup.m_JewelSprite = m_popup.m_IconObject.AddComponent<UISprite>();
		m_popup.m_EquipMessageLabel = Child(dialog, "Label_Equip").AddComponent<UILabel>();
		m_popup.m_EquipMessageLabel.text = "Message";
		m_popup.m_BuyMessageLabel = Child(dialog, "Label_Buy").AddComponent<UILabel>();
		m_okButton = Child(dialog, "Button_OK");
		UIButtonMessage ok = m_okButton.AddComponent<UIButtonMessage>();
		ok.target = dialog;
		ok.functionName = "OnClickClose";
		dialog.SetActive(false);
		modal.m_ModalList.Add(dialog);

		GameObject manager = Root("WindowManager");
		manager.AddComponent<Camera>();
		m_manager = manager.AddComponent<WindowManager>();
		m_manager.windows = new List<Window> { m_main, m_modal };
		// A scene has one WindowManager; one another test left behind must not answer for it.
		WindowManager.m_instance = m_manager;
		Assert.True(StartedProgram.RunUntil(() => m_manager.isActivate, 10));
	}

	[Fact]
	public void AtTheStartTheDefaultWindowIsInFrontAndTheOthersAreHidden()
	{
		Assert.Same(m_main, Assert.Single(m_manager.WindowFocus));
		Assert.True(m_main.controll[0].gameObject.activeSelf);
		Assert.False(m_modal.controll[0].gameObject.activeSelf);
		// The start found each window's panel under its camera, and the manager's camera is off.
		Assert.Single(m_main.panel);
		Assert.False(m_manager.camera.enabled);
	}

	[Fact]
	public void AStateWindowOpensOverTheMainWindowAndClosesWhenTheStateLeaves()
	{
		MainScene();
		ResourceManager.Instance.m_resourceMap[PREFAB_KEY] = Prefab();

		Main.Instance.AddGameState<PvpWinContinueState>(StateType.Game_WinContinueState);

		Window win = m_manager.WindowFocus.Last.Value;
		Assert.Contains(win, m_manager.windows);
		Assert.NotNull(win.panel[0].GetComponent<PvpWinContinueSequence>());
		Assert.True(win.controll[0].gameObject.activeInHierarchy && win.controll[0].enabled);
		Assert.False(m_main.controll[0].gameObject.activeSelf);

		Main.Instance.Machine.PopState();

		Assert.Same(m_before, Main.Instance.Machine.GetCurrentState(StateGroupType.Game));
		Assert.Same(m_main, m_manager.WindowFocus.Last.Value);
		Assert.True(m_main.controll[0].gameObject.activeSelf);
		Assert.DoesNotContain(win, m_manager.windows);
	}

	[Fact]
	public void TheMessagePopupShowsItsTextAndItsOkButtonRunsTheCallback()
	{
		bool called = false;
		m_manager.MessageBox(ModalType.ModalType_POPUP_Message, "Gift sent.", () => called = true);

		Assert.Same(m_modal, m_manager.WindowFocus.Last.Value);
		Assert.True(m_popup.gameObject.activeInHierarchy);
		Assert.Equal("Gift sent.", m_popup.m_EquipMessageLabel.text);
		Assert.False(m_popup.m_IconObject.activeSelf);
		Assert.False(called);

		Assert.True(UICamera.Click(m_okButton));

		Assert.True(called);
		Assert.Same(m_main, m_manager.WindowFocus.Last.Value);
		Assert.False(m_popup.gameObject.activeInHierarchy);
		Assert.True(m_main.controll[0].enabled);
	}

	// The main scene's objects a screen state loads its window through: IngamePlay (its main UI root)
	// and the tutorial panel. IngamePlay is switched off so that its own start (the lobby) does not run.
	void MainScene()
	{
		IngamePlay play = Root("IngamePlay").AddComponent<IngamePlay>();
		play.enabled = false;
		play.m_MainUI = Root("MainPanel");
		Root("TutorialPanel").AddComponent<NewTutorialPanel>();
	}

	// The screen's prefab as a downloaded bundle leaves it in the resource cache: root / camera / panel
	// with the screen's script, kept under an inactive holder so that, as an asset, it runs nothing.
	GameObject Prefab()
	{
		GameObject holder = Root("Assets");
		holder.SetActive(false);
		GameObject prefab = Child(holder, "Victory_Renew");
		CameraAndPanel(prefab).AddComponent<PvpWinContinueSequence>();
		return prefab;
	}

	// A scene window: root / camera (Camera, UICamera) / panel; the start fills in its panels.
	Window SceneWindow(GameObject root)
	{
		CameraAndPanel(root);
		return new Window { controll = new List<UICamera>(root.GetComponentsInChildren<UICamera>()), panel = new List<UIPanel>(), subwindow = new List<GameObject>() };
	}

	static GameObject CameraAndPanel(GameObject root)
	{
		GameObject cam = Child(root, "Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		GameObject panel = Child(cam, "Panel");
		panel.AddComponent<UIPanel>();
		return panel;
	}

	GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		m_roots.Add(go);
		return go;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	public void Dispose()
	{
		ResourceManager.Instance.m_resourceMap.Remove(PREFAB_KEY);
		foreach (GameObject go in m_roots)
			UnityEngine.Object.DestroyImmediate(go);
	}
}
