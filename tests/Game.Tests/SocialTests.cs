using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

[Collection("Program")]
public class SocialTests
{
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

	// A notification as the server puts it in a result's notifyList.
	static NotifyInfo Notification(NotifyType type, object payload)
	{
		MemoryStream body = new MemoryStream();
		new GameProtocolSerializer().Serialize(body, payload);
		return new NotifyInfo { notifyType = type, payload = body.ToArray() };
	}

	// The start scene's WindowManager with its modal window, whose OK dialog shows a message label;
	// and the in-game IngamePlay object, its script disabled so it does not start the game.
	static List<GameObject> SceneRoots()
	{
		List<GameObject> made = new List<GameObject>();
		if (WindowManager.Instance == null)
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
			Window window = new Window { isModal = true, controll = new List<UICamera> { camera.AddComponent<UICamera>() }, panel = new List<UIPanel>(), subwindow = new List<GameObject>() };
			WindowManager manager = root.AddComponent<WindowManager>();
			manager.windows.Add(window);
			manager.MainUICamera = new GameObject("MainUICamera").AddComponent<UICamera>();
			manager.MainUICamera.transform.parent = root.transform;
			made.Add(root);
		}
		if (IngamePlay.Instance == null)
		{
			GameObject play = new GameObject("IngamePlay");
			play.AddComponent<IngamePlay>().enabled = false;
			made.Add(play);
		}
		return made;
	}

	static string ModalText()
	{
		return WindowManager.Instance.Modalbase.GetModal(ModalType.ModalType_NewOK).GetComponentInChildren<UILabel>().text;
	}

	[Fact]
	public void GuildIsCreatedFoundJoinedListedInvitedKickedOutAndGivenAHeart()
	{
		cLinkManager link = cLinkManager.Instance;
		Assert.Equal(0, Answer<PKT_CreateGuildResult>(ePacketID.PKT_CreateGuildResult, () => link.TryGuildCreate("Knights", 1, "hello")).ResultCode);
		Assert.Equal(0, Answer<PKT_FindGuildResult>(ePacketID.PKT_FindGuildResult, () => link.TryFindGuild("Knights")).ResultCode);
		Assert.Equal(0, Answer<PKT_RequestJoinGuildResult>(ePacketID.PKT_RequestJoinGuildResult, () => link.TryGuildRequestJoin(7L, true)).ResultCode);
		Assert.Empty(Answer<PKT_GetGuildMemberListResult>(ePacketID.PKT_GetGuildMemberListResult, () => link.TryGetGuildMemberList(7L)).GuildMemberList);
		Assert.Equal(0, Answer<PKT_InviteGuildResult>(ePacketID.PKT_InviteGuildResult, () => link.TryInviteGuild(9L, true)).ResultCode);
		Assert.Equal(0, Answer<PKT_KickOutGuildMemberResult>(ePacketID.PKT_KickOutGuildMemberResult, () => link.TryGuildKickOutMember(9L)).ResultCode);

		// A donation starts the member's donation cooldown from the time of the answer.
		PKT_GetGuildInfoForMemberResult guild = cPacketManager.Instance.Allocate<PKT_GetGuildInfoForMemberResult>((uint)ePacketID.PKT_GetGuildInfoForMemberResult);
		guild.MemberDataSelf.HeartDonationCoolSceneTime = -1;
		Assert.Equal(0, Answer<PKT_GuildHeartDonationResult>(ePacketID.PKT_GuildHeartDonationResult, () => link.TryGuildHeartDonation(10)).ResultCode);
		Assert.NotEqual(-1, guild.MemberDataSelf.HeartDonationCoolSceneTime);
	}

	[Fact]
	public void GuildNameThatIsEmptyOrTooLongIsRefused()
	{
		List<GameObject> made = SceneRoots();
		GameObject window = new GameObject("Guild_Creat");
		GuildCreateSequence form = window.AddComponent<GuildCreateSequence>();
		form.m_LabelGuildName = window.AddComponent<UIInput>();
		bool sent = false;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_CreateGuild, () => sent = true);
		try
		{
			window.SendMessage("OnBtnGuildCreate");
			Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_NOT_GUILDNAME").text, ModalText());
			Assert.False(sent);

			// The client sends a name of any length; the server refuses one too long and the form says so.
			form.m_LabelGuildName.value = new string('K', 40);
			Arrive(ePacketID.PKT_CreateGuildResult, new Proto_CreateGuildResult { resultCode = (int)PKT_CreateGuildResult.e_ResultCode.FAILURE_GUILD_NAME });
			Assert.Equal(Table<PacketResultMessageTable, PacketResultMessage>.GetProperty("CreateGuild.FAILURE_GUILD_NAME").text, ModalText());
		}
		finally
		{
			// The stand-in's empty answers leave the fed refusal code in the result message.
			((Proto_CreateGuildResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_CreateGuildResult).getPayload()).resultCode = 0;
			form.RemovePacketAction();
			UnityEngine.Object.DestroyImmediate(window);
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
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
		List<GameObject> made = SceneRoots();
		MissionProperty mission = Table<MissionTable, MissionProperty>.GetProperty(1);
		PKT_GetAchieveResult achieve = cPacketManager.Instance.Allocate<PKT_GetAchieveResult>((uint)ePacketID.PKT_GetAchieveResult);
		bool loaded = achieve.IsRecevive;
		achieve.IsRecevive = true;
		achieve.MissionList.Add(new MissionItemInfo(false, mission, 0));
		// The player is signed in with a leader character, whom the mission log names.
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo hero = new CharacterDataInfo();
		hero.CharacterUID = 7100;
		user.Characters.Add(hero);
		long leader = user.LeaderCharacterUID;
		user.LeaderCharacterUID = hero.CharacterUID;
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
			user.Characters.Remove(hero);
			user.LeaderCharacterUID = leader;
			foreach (GameObject go in made)
				UnityEngine.Object.DestroyImmediate(go);
		}
	}
}
