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
			made.AddRange(PacketTests.Windows(ModalType.ModalType_NewOK));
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

	[Fact]
	public void AnEquippedPetPickedForCombiningOpensTheUnequipDialog()
	{
		WindowManager before = WindowManager.m_instance;
		List<GameObject> made = PacketTests.Windows();
		// The unequip dialog as its prefab holds it: the pet's use, the message and the button.
		UIModal modal = WindowManager.m_instance.Modalbase;
		while (modal.m_ModalList.Count <= (int)ModalType.ModalType_PetUnEquip)
			modal.m_ModalList.Add(null);
		GameObject dialog = NGUITools.AddChild(modal.gameObject);
		UIPopupPetUnEquip unequip = dialog.AddComponent<UIPopupPetUnEquip>();
		unequip.m_LabelPetMode = NGUITools.AddChild(dialog).AddComponent<UILabel>();
		unequip.m_LabelMessage = NGUITools.AddChild(dialog).AddComponent<UILabel>();
		unequip.m_LabelBtn = NGUITools.AddChild(dialog).AddComponent<UILabel>();
		dialog.SetActive(false);
		modal.m_ModalList[(int)ModalType.ModalType_PetUnEquip] = dialog;

		// Two fully grown pets of 3 stars; the second is in the quest party.
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		PetInfo free = new PetInfo { PetUID = 921, PetIndex = 301, Level = 10, EnchantLevel = 5 };
		PetInfo equipped = new PetInfo { PetUID = 922, PetIndex = 301, Level = 10, EnchantLevel = 5 };
		user.PetInventory.Add(free);
		user.PetInventory.Add(equipped);
		user.UserInfo2Game.QuestPetUID.Add(equipped.PetUID);
		try
		{
			Assert.True(PetManager.IsCombinePossiblePet(free));
			Assert.False(dialog.activeSelf);

			// The equipped one is refused, and the dialog offers to unequip it.
			Assert.False(PetManager.IsCombinePossiblePet(equipped));
			Assert.True(dialog.activeSelf);
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("UIPOPUP_UNEQUIP_MESSAGE_NONE").text, unequip.m_LabelMessage.text);
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("UIPOPUP_UNEQUIP_BTN_NONE").text, unequip.m_LabelBtn.text);
		}
		finally
		{
			user.UserInfo2Game.QuestPetUID.Remove(equipped.PetUID);
			user.PetInventory.Remove(free);
			user.PetInventory.Remove(equipped);
			WindowManager.m_instance = before;
			foreach (GameObject go in made)
				Object.DestroyImmediate(go);
		}
	}

	static string ModalText()
	{
		return WindowManager.Instance.Modalbase.GetModal(ModalType.ModalType_NewOK).GetComponentInChildren<UILabel>().text;
	}
}
