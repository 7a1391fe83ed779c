using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

[Collection("Program")]
public class PacketTests
{
	[Fact]
	public void LoginReachesTheServerAndItsResultComesBack()
	{
		PKT_LoginMobileResult result = (PKT_LoginMobileResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_LoginMobileResult);
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_LoginMobileResult, (packet, json) => { answered = packet == result; return 0; });

		cLinkManager.Instance.LoginMobile("guest-1", "token-1", 1, 0);

		Assert.True(StartedProgram.RunUntil(() => answered));
	}

	[Fact]
	public void TitleLoginGoesOnToCharacterSelectAndTheGameStartsWithTheLoginNicknameAndTheUsersGold()
	{
		Title.Run();

		Assert.True(Title.Answers.ContainsKey(ePacketID.PKT_UserConfirmResult));
		// The buddy list's answer reaches the title's panel, which goes on to character select; that
		// asks for the user's data.
		Assert.True(Title.Answers.ContainsKey(ePacketID.PKT_GetGameBuddyListResult));
		Assert.Same(cPacketManager.Instance.GetUserInfoResult(), Title.Answers[ePacketID.PKT_GetUserInfoResult]);
		Assert.Equal("CharacterSelectState", Title.StateAfterLogin);
		// The stand-in's user has no character yet, so character select sends it on to making one.
		Assert.Equal(DCSceneLoader.SELECT_SCENE_NAME, Title.LevelAfterLogin);
		// With a character it starts the game: the login's nickname, also in chat, and the user's gold, gem and
		// hearts last (more hearts than 16 bits hold read back whole).
		Assert.Equal(DCSceneLoader.MAIN_SCENE_NAME, Title.LevelInGame);
		Assert.Equal(Title.NICKNAME, Title.NickNameInGame);
		Assert.Equal(Title.NICKNAME, Title.ChatNameInGame);
		Assert.Equal(123456u, Title.GoldInGame);
		Assert.Equal(789u, Title.GemInGame);
		Assert.Equal(70000u, Title.HeartInGame);
	}

	[Fact]
	public void AFailingResultCodeShowsItsMessageInsteadOfTheSuccessPath()
	{
		LogoDisplay title = Title.Run();
		List<GameObject> made = Windows();
		const int FAILURE_GUILD = 2;
		try
		{
			// The title's withdrawal panel logs in again on success; on failure it shows the code's message.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_UserWithdrawResult, Encode(new Proto_UserWithdrawResult { resultCode = FAILURE_GUILD }));

			GameObject dialog = WindowManager.Instance.Modalbase.GetModal(ModalType.ModalType_TemplateOneButton);
			Assert.Equal(Table<PacketResultMessageTable, PacketResultMessage>.GetProperty("UserWithdraw.FAILURE_GUILD").text, dialog.GetComponentInChildren<UILabel>().text);
			Assert.NotEqual(LogoDisplay.LogoDisplaySequence.Login, title.eSequence);
		}
		finally
		{
			((Proto_UserWithdrawResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UserWithdrawResult).getPayload()).resultCode = 0;
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	[Fact]
	public void AFailedEventBuffAnswerKeepsItsCodeSoTheLobbyShowsTheFailureMessage()
	{
		// The lobby's handler shows PacketResultMessageTable.Msg of the answer when its ResultCode is not 0.
		PKT_GetEventBuffResult answer = cPacketManager.Instance.Allocate<PKT_GetEventBuffResult>((uint)ePacketID.PKT_GetEventBuffResult);
		try
		{
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetEventBuffResult, Encode(new Proto_GetEventBuffResult { resultCode = (int)PKT_GetEventBuffResult.e_ResultCode.FAILURE_COOLTIME }));

			Assert.Equal((byte)PKT_GetEventBuffResult.e_ResultCode.FAILURE_COOLTIME, answer.ResultCode);
			Assert.Equal(Table<PacketResultMessageTable, PacketResultMessage>.GetProperty("GetEventBuff.FAILURE_COOLTIME").text, PacketResultMessageTable.Msg(answer));
		}
		finally
		{
			((Proto_GetEventBuffResult)answer.getPayload()).resultCode = 0;
			answer.ResultCode = 0;
		}
	}

	[Fact]
	public void TheOptionsScreenChangesTheNicknameAndAsksTwiceBeforeAWithdrawal()
	{
		// After the login: the options screen on its social tab, the top bar and the nickname dialogs.
		Title.Run();
		List<GameObject> made = Windows(ModalType.ModalType_NickName, ModalType.ModalType_NewOK, ModalType.ModalType_NewOKNO, ModalType.ModalType_Template);
		UIModalNickName input = WindowManager.Instance.Modalbase.GetModal(ModalType.ModalType_NickName).AddComponent<UIModalNickName>();
		input.inputNickNameLabel = input.GetComponentInChildren<UILabel>();
		UIButtonMessage ok = NGUITools.AddChild(input.gameObject).AddComponent<UIButtonMessage>();
		ok.functionName = "OnBtnNickNameOkClick";
		GameObject bar = new GameObject("TopinfoPanel");
		bar.SetActive(false);
		bar.AddComponent<TopinfoPanel>().enabled = false;
		Fill(bar.GetComponent<TopinfoPanel>(), bar);
		bar.SetActive(true);
		GameObject screen = new GameObject("GameOptionUI");
		screen.SetActive(false);
		GameOptionUISequence options = screen.AddComponent<GameOptionUISequence>();
		Fill(options, screen);
		options.CurrentTab = GameOptionUIState.TABTYPE.SOCIAL;
		screen.SetActive(true);
		made.Add(bar);
		made.Add(screen);
		try
		{
			StartedProgram.RunUntil(() => false, 1);
			screen.SendMessage("OnBtnChangeNickName");
			input.inputNickNameLabel.text = "a";
			ok.SendMessage("OnClick");
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("BAD_NICK_NAME").text, Label(ModalType.ModalType_NewOK));

			screen.SendMessage("OnBtnChangeNickName");
			input.inputNickNameLabel.text = "Hero";
			ok.SendMessage("OnClick");
			Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("QUESTION_NICK_NAME").text, "Hero"), Label(ModalType.ModalType_NewOKNO));
			WindowManager.Instance.Modalbase.SendMessage("OnOK");
			// The answer reaches the screen, which takes the nickname.
			Assert.True(StartedProgram.RunUntil(() => Main.Instance.GetRealNickName() == "Hero"));
			Assert.Equal("Hero", options.m_Tab3UI.nickLabel.text);
			Assert.Equal("Hero", ChatClient.Instance.MyName);

			// A withdrawal is asked twice, with the week it waits; No at the second leaves it unsent.
			int withdrawals = 0;
			cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_UserWithdraw, () => withdrawals++);
			screen.SendMessage("OnBtnGameWithdrawal");
			Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAME_WITHDRAWAL_FIRST_STEP").text, GameUtil.GetTimeStr2(604800)), Label(ModalType.ModalType_Template));
			WindowManager.Instance.Modalbase.SendMessage("OnOK");
			Assert.Equal(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAME_WITHDRAWAL_SECOND_STEP").text, GameUtil.GetTimeStr2(604800)), Label(ModalType.ModalType_Template));
			WindowManager.Instance.Modalbase.SendMessage("OnCancel");
			Assert.Equal(0, withdrawals);
		}
		finally
		{
			Main.Instance.SetNickName(Title.NICKNAME);
			ChatClient.Instance.UpdateNickName();
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}

	static string Label(ModalType dialog)
	{
		return WindowManager.Instance.Modalbase.GetModal(dialog).GetComponentInChildren<UILabel>().text;
	}

	// A prefab's script with its object fields, lists of four and inner parts pointing at children.
	static void Fill(object script, GameObject root)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (type.IsNested && type.IsSerializable && type.IsClass)
			{
				object part = Activator.CreateInstance(type);
				Fill(part, root);
				f.SetValue(script, part);
				continue;
			}
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
				continue;
			Array parts = Array.CreateInstance(type, 4);
			for (int i = 0; i < parts.Length; i++)
			{
				GameObject child = NGUITools.AddChild(root);
				parts.SetValue(type == typeof(GameObject) ? (object)child : child.AddComponent(type), i);
			}
			f.SetValue(script, f.FieldType.IsArray ? parts : parts.GetValue(0));
		}
	}

	internal static byte[] Encode(object message)
	{
		MemoryStream body = new MemoryStream();
		new GameProtocolSerializer().Serialize(body, message);
		return body.ToArray();
	}

	// The scene's WindowManager with its modal window and its dialogs (a one-button one unless others are
	// named), each holding a message label.
	internal static List<GameObject> Windows(params ModalType[] dialogs)
	{
		List<GameObject> made = new List<GameObject>();
		GameObject root = new GameObject("WindowManager");
		UIModal modal = new GameObject("Modal").AddComponent<UIModal>();
		modal.transform.parent = root.transform;
		GameObject camera = new GameObject("ModalCamera");
		camera.transform.parent = modal.transform;
		camera.AddComponent<Camera>();
		foreach (ModalType type in dialogs.Length > 0 ? dialogs : new[] { ModalType.ModalType_TemplateOneButton })
		{
			while (modal.m_ModalList.Count <= (int)type)
				modal.m_ModalList.Add(null);
			GameObject dialog = new GameObject(type.ToString());
			dialog.transform.parent = modal.transform;
			new GameObject("Label_Text").AddComponent<UILabel>().transform.parent = dialog.transform;
			modal.m_ModalList[(int)type] = dialog;
		}
		WindowManager manager = root.AddComponent<WindowManager>();
		manager.windows.Add(new Window { isModal = true, controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		manager.MainUICamera = new GameObject("MainUICamera").AddComponent<UICamera>();
		manager.MainUICamera.transform.parent = root.transform;
		WindowManager.m_instance = manager;
		made.Add(root);
		return made;
	}
}
