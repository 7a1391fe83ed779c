using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

[Collection("Program")]
public class MessageTests
{
	[Fact]
	public void AResultMessageIsFormattedWithWhatItsScreenPassesIn()
	{
		List<GameObject> made = new List<GameObject>();
		if (WindowManager.Instance == null)
			made.Add(Windows());
		GameObject window = new GameObject("Guild_Creat");
		GuildCreateSequence form = window.AddComponent<GuildCreateSequence>();
		form.m_LabelGuildName = window.AddComponent<UIInput>();
		form.m_LabelGuildName.value = "Knights";
		bool hadGuildManager = Object.FindObjectOfType(typeof(GuildManager)) != null;
		try
		{
			// A refusal for the daily rejoin limit puts the time left into its message through Msg.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_CreateGuildResult, PacketTests.Encode(new Proto_CreateGuildResult { resultCode = (int)PKT_CreateGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD, rejoinLeftSec = 3723 }));
			Assert.EndsWith(" 01:02:03", ModalText());

			// Success formats Msg's text once more with the typed guild name.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_CreateGuildResult, PacketTests.Encode(new Proto_CreateGuildResult()));
			Assert.EndsWith(" Knights", ModalText());
		}
		finally
		{
			form.RemovePacketAction();
			// The success dialog's callback makes the guild manager; one made here goes again.
			GuildManager guild = Object.FindObjectOfType(typeof(GuildManager)) as GuildManager;
			if (!hadGuildManager && guild != null)
			{
				Object.DestroyImmediate(guild.gameObject);
				GuildManager.Instance = null;
			}
			Object.DestroyImmediate(window);
			foreach (GameObject go in made)
				Object.DestroyImmediate(go);
		}
	}

	static string ModalText()
	{
		return WindowManager.Instance.Modalbase.GetModal(ModalType.ModalType_NewOK).GetComponentInChildren<UILabel>().text;
	}

	// The scene's WindowManager with its modal window and an OK dialog holding a message label.
	static GameObject Windows()
	{
		GameObject root = new GameObject("WindowManager");
		UIModal modal = new GameObject("Modal").AddComponent<UIModal>();
		modal.transform.parent = root.transform;
		GameObject camera = new GameObject("ModalCamera");
		camera.transform.parent = modal.transform;
		camera.AddComponent<Camera>();
		while (modal.m_ModalList.Count <= (int)ModalType.ModalType_NewOK)
			modal.m_ModalList.Add(null);
		GameObject ok = new GameObject("NewOK");
		ok.transform.parent = modal.transform;
		new GameObject("Label_Text").AddComponent<UILabel>().transform.parent = ok.transform;
		modal.m_ModalList[(int)ModalType.ModalType_NewOK] = ok;
		WindowManager manager = root.AddComponent<WindowManager>();
		manager.windows.Add(new Window { isModal = true, controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() });
		manager.MainUICamera = new GameObject("MainUICamera").AddComponent<UICamera>();
		manager.MainUICamera.transform.parent = root.transform;
		return root;
	}
}
