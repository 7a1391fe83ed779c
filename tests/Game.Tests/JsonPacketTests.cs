/*
 * Builds the screens by hand (a top bar, a medal screen with four tabs) or takes them from the
 * scene, then drives them through cPacketManager. AddHandler captures an answer, ReservationAction
 * counts requests as they go out, and Receive hands in a server answer as raw bytes. All tests
 * share the started program and its packet singletons through the "Program" collection. So the
 * first two tests put back, in finally, every packet field, flag and delegate they change, and
 * every object built is tracked in m_made so Dispose can remove it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using net.fenreto.dreamc.proto;
using UnityEngine;
using Xunit;

// Packets without a protobuf payload travel as JSON (their HTTPMarshall / HTTPUnmarshall) beside the
// protobuf ones; each runs from its screen, built as its prefab holds it, against the game-server
// stand-in, with the answers the stand-in does not make given by the test.
[Collection("Program")]
public class JsonPacketTests : IDisposable
{
	/// <summary>
	/// Starts with the objects PacketTests.Windows returns for the three dialogs these tests read.
	/// Every GameObject a test builds is added here too.
	/// </summary>
	readonly List<GameObject> m_made = PacketTests.Windows(ModalType.ModalType_LoginModalOKCancel, ModalType.ModalType_NewOK, ModalType.ModalType_Trophy);

	public void Dispose()
	{
		// Unity's bool conversion skips objects already destroyed elsewhere, so a double destroy
		// never happens.
		foreach (GameObject go in m_made)
			if (go) UnityEngine.Object.DestroyImmediate(go);
	}

	T Screen<T>(string name) where T : Component
	{
		// The screen's GameObject is tracked so Dispose removes it after the test.
		T screen = Title.SceneObject<T>(name);
		m_made.Add(screen.gameObject);
		return screen;
	}

	static UILabel Label(ModalType dialog)
	{
		// The first UILabel under the dialog is taken as its message text.
		return WindowManager.Instance.Modalbase.GetModal(dialog).GetComponentInChildren<UILabel>();
	}

	[Fact]
	public void TheMercenaryBonusIsTakenFromItsJsonAnswerAndRefusedWhileTimeIsLeft()
	{
		// The top bar comes up after the login.
		Title.Run();
		// The top bar's counter delegates and the bonus seconds are kept here so the finally block
		// can restore them after the bar has run.
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		UserInfo2Inven inven = user.UserInfo2Inven;
		UserInfo2Inven.CheckMondeyCountDelegate gold = inven.CheckGoldCountFunc, gem = inven.CheckGemCountFunc, honor = inven.CheckHonorCountFunc;
		UserInfo2Seizer.CheckMondeyCountDelegate mithril = user.UserInfo2Seizer.CheckMithRilCountFunc;
		UserInfo2Inven.CheckCountDelegate activity = inven.CheckActivateCountFunc;
		ushort left = user.MercenaryBonusLeftSec;
		// The top bar, with one label or sprite for each of its counters; its start joins the bonus answer.
		GameObject bar = new GameObject("TopinfoPanel");
		// Inactive while its fields are filled: Unity defers Awake until activation, so the bar
		// never wakes with null parts.
		bar.SetActive(false);
		m_made.Add(bar);
		TopinfoPanel top = bar.AddComponent<TopinfoPanel>();
		// Every public field the class itself declares gets a fresh child. A GameObject field gets
		// the child itself, a Component field gets a component of that type, and an array field
		// gets a one-element array. Fields of other types are skipped.
		foreach (FieldInfo f in typeof(TopinfoPanel).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
				continue;
			GameObject child = NGUITools.AddChild(bar);
			object part = type == typeof(GameObject) ? (object)child : child.AddComponent(type);
			// The one-element array is always built but is only stored when the field is an array.
			Array one = Array.CreateInstance(type, 1);
			one.SetValue(part, 0);
			f.SetValue(top, f.FieldType.IsArray ? one : part);
		}
		bar.SetActive(true);
		GameObject dialog = WindowManager.Instance.Modalbase.GetModal(ModalType.ModalType_Trophy);
		UIPopuiTrophy trophy = dialog.AddComponent<UIPopuiTrophy>();
		trophy.m_LabelMoney = Label(ModalType.ModalType_Trophy);
		// A separate child is needed because Label() returns the dialog's first label, which
		// already serves as m_LabelMoney.
		trophy.m_LabelLeftTime = NGUITools.AddChild(dialog).AddComponent<UILabel>();
		PKT_TakeMercenaryBonusResult result = cPacketManager.Instance.Allocate<PKT_TakeMercenaryBonusResult>((uint)ePacketID.PKT_TakeMercenaryBonusResult);
		string answer = null;
		int sent = 0;
		// The handler keeps the raw JSON text, so the test can see exactly what came back.
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_TakeMercenaryBonusResult, (packet, json) => { answer = json; return 0; });
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_TakeMercenaryBonus, () => sent++);
		try
		{
			// One frame lets the bar's Start run before the button is pressed.
			StartedProgram.RunUntil(() => false, 1);
			// With no time left the button sends a request; sent becomes 1.
			user.MercenaryBonusLeftSec = 0;
			bar.SendMessage("OnTakeMercenaryBonus");
			// The stand-in's answer is the empty object, handed on as text.
			Assert.True(StartedProgram.RunUntil(() => answer != null));
			Assert.Equal("{}", answer);

			// The server's answer with the bonus is read by the packet and shown.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_TakeMercenaryBonusResult, Encoding.UTF8.GetBytes("{\"ResultCode\":0,\"MaxMercenaryCardMoney\":1000,\"MercenaryCardMoney\":300,\"TakeBonusLeftSec\":3600}"));
			// 300 of a maximum of 1000 is shown with a thousands separator. 3600 seconds is shown
			// as 01:00:00 and copied into the user info.
			Assert.Equal("300/1,000", trophy.m_LabelMoney.text);
			Assert.Equal("01:00:00", trophy.m_LabelLeftTime.text);
			Assert.Equal(3600, user.MercenaryBonusLeftSec);

			// While time is left the button asks nothing; the server's refusal brings only the time left.
			bar.SendMessage("OnTakeMercenaryBonus");
			// Twenty frames give a stray request time to go out; the count must stay at 1.
			StartedProgram.RunUntil(() => false, 20);
			Assert.Equal(1, sent);
			// A refusal (code 2) carrying 1800 seconds changes only the time left; the money label
			// keeps 300/1,000.
			cPacketManager.Instance.Receive((uint)ePacketID.PKT_TakeMercenaryBonusResult, Encoding.UTF8.GetBytes("{\"ResultCode\":2,\"TakeBonusLeftSec\":1800}"));
			Assert.Equal(1800, user.MercenaryBonusLeftSec);
			Assert.Equal("300/1,000", trophy.m_LabelMoney.text);
		}
		finally
		{
			// Zeroes what the received answers wrote, so later tests see a blank result.
			result.ResultCode = 0;
			result.MaxMercenaryCardMoney = result.MercenaryCardMoney = 0;
			result.TakeBonusLeftSec = 0;
			user.MercenaryBonusLeftSec = left;
			inven.CheckGoldCountFunc = gold;
			inven.CheckGemCountFunc = gem;
			inven.CheckHonorCountFunc = honor;
			inven.CheckActivateCountFunc = activity;
			user.UserInfo2Seizer.CheckMithRilCountFunc = mithril;
		}
	}

	[Fact]
	public void TheGuildRankingIsAskedAsJsonAndItsProtobufAnswerWithTwoRankersIsKept()
	{
		// The medal screen's tabs: my medal, and the whole, friend and guild lists, each an infinite list;
		// the loading panel shows while an answer is awaited.
		Title.LoadingPanel();
		GameObject root = new GameObject("SeizerMedalUI");
		// Kept inactive until the tabs are wired, for the same reason as the top bar.
		root.SetActive(false);
		m_made.Add(root);
		SeizerMedalSequence.TabObject[] tabs = new SeizerMedalSequence.TabObject[4];
		// Tab 0 (my medal) has no list, so its entry is null and it gets no grid.
		Type[] lists = { null, typeof(SeizerMedalWholeRankScrollView), typeof(SeizerMedalFriendRankScrollView), typeof(SeizerMedalGuildRankScrollView) };
		for (int i = 0; i < tabs.Length; i++)
		{
			GameObject list = NGUITools.AddChild(root);
			tabs[i] = new SeizerMedalSequence.TabObject { m_OnObject = NGUITools.AddChild(root), m_OffObject = NGUITools.AddChild(root), m_ScrollViewObject = list };
			if (lists[i] == null)
				continue;
			GameObject grid = NGUITools.AddChild(list);
			list.AddComponent<InfiniteScrollView>().m_Grid = grid;
			// The guild list's three ready-made rows.
			for (int row = 0; i == 3 && row < 3; row++)
			{
				SeizerGuildRanker ranker = NGUITools.AddChild(grid).AddComponent<SeizerGuildRanker>();
				ranker.name = "Row" + row;
				// One label serves all three numeric fields; only the name label is checked.
				ranker.m_RankLabel = ranker.m_UserCountLabel = ranker.m_ScoreLabel = NGUITools.AddChild(ranker.gameObject).AddComponent<UILabel>();
				ranker.m_NameLabel = NGUITools.AddChild(ranker.gameObject).AddComponent<UILabel>();
				ranker.m_MarkSprite = ranker.m_TrophySprite = NGUITools.AddChild(ranker.gameObject).AddComponent<UISprite>();
			}
			// The list's type is only known at run time, so its m_ScrollViewObject is set through
			// reflection.
			Component view = list.AddComponent(lists[i]);
			lists[i].GetField("m_ScrollViewObject").SetValue(view, list);
		}
		SeizerMedalSequence medal = root.AddComponent<SeizerMedalSequence>();
		medal.m_TabObject = tabs;
		root.SetActive(true);
		SeizerMedalGuildRankScrollView guild = tabs[3].m_ScrollViewObject.GetComponent<SeizerMedalGuildRankScrollView>();
		// IsSendRank turning true marks that the request has gone and been answered.
		PKT_GetSeizerGuildTotalRanking ask = cPacketManager.Instance.Allocate<PKT_GetSeizerGuildTotalRanking>((uint)ePacketID.PKT_GetSeizerGuildTotalRanking);
		PKT_GetSeizerGuildTotalRankingResult result = cPacketManager.Instance.Allocate<PKT_GetSeizerGuildTotalRankingResult>((uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult);
		int sent = 0;
		cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_GetSeizerGuildTotalRanking, () => sent++);
		try
		{
			StartedProgram.RunUntil(() => false, 1);
			root.SendMessage("OnClickTab4");
			// The stand-in's (empty) protobuf answer to the JSON request opens the guild list.
			Assert.True(StartedProgram.RunUntil(() => ask.IsSendRank));
			Assert.True(tabs[3].m_ScrollViewObject.activeSelf);
			Assert.Equal(0, guild.ScrollView.DataNum);

			cPacketManager.Instance.Receive((uint)ePacketID.PKT_GetSeizerGuildTotalRankingResult, PacketTests.Encode(new Proto_GetSeizerGuildTotalRankingResult { rankerList = { new SeizerMarkGuildRankerInfo { rank = 1, guildName = "Alpha", guildMark = 1 }, new SeizerMarkGuildRankerInfo { rank = 2, guildName = "Beta", guildMark = 2 } } }));
			Assert.Equal(2, guild.ScrollView.DataNum);
			// Two rows show the two guilds; the third is switched off.
			SeizerGuildRanker[] rows = guild.ScrollView.m_Grid.GetComponentsInChildren<SeizerGuildRanker>(true);
			// Passing true includes inactive rows. In hierarchy order, two rows show the guilds
			// and the third is switched off.
			Assert.Equal(new[] { true, true, false }, rows.Select(r => r.gameObject.activeSelf));
			Assert.Equal(new[] { "Alpha", "Beta" }, rows.Take(2).Select(r => r.m_NameLabel.text));
			// The tab again shows the rankers kept from the answer, without asking again.
			root.SendMessage("OnClickTab4");
			// The second tab click sends nothing more, so the count stays at 1.
			Assert.Equal(1, sent);
			Assert.Equal(new[] { "Alpha", "Beta" }, result.RankderList.Select(r => r.guildName));
			Assert.Equal(2, guild.ScrollView.DataNum);
		}
		finally
		{
			// Clearing the flag and the result makes the next test's tab ask again from empty.
			ask.IsSendRank = false;
			result.PROTOClear();
		}
	}

	[Fact]
	public void AMemoIsSentFromTheInfoScreenAndAOneLetterMemoIsRefused()
	{
		MyCharacterInfoUISequence info = Screen<MyCharacterInfoUISequence>("MyCharacterInfoUI");
		bool answered = false;
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_SetMemoResult, (packet, json) => { answered = true; return 0; });

		info.m_Memo.text = "Hello there";
		info.SendMessage("OnEditMemo");
		// The sent memo is read from the packet instance that Allocate hands back for PKT_SetMemo.
		Assert.Equal("Hello there", cPacketManager.Instance.Allocate<PKT_SetMemo>((uint)ePacketID.PKT_SetMemo).payload.memo);
		Assert.True(StartedProgram.RunUntil(() => answered));

		// A one-letter memo is refused: the OK/Cancel dialog shows SEND_MSG_CHAR_NUM.
		info.m_Memo.text = "a";
		info.SendMessage("OnSubmit");
		Assert.Equal(Table<InGameMessageTable, GameMessage>.GetProperty("SEND_MSG_CHAR_NUM").text, Label(ModalType.ModalType_LoginModalOKCancel).text);
	}

	[Fact]
	public void AMemoThatNamesALeaderOrAnAchievementIsSentLikeAnyOther()
	{
		MyCharacterInfoUISequence info = Screen<MyCharacterInfoUISequence>("MyCharacterInfoUI");
		PKT_SetMemo memo = cPacketManager.Instance.Allocate<PKT_SetMemo>((uint)ePacketID.PKT_SetMemo);

		// Texts containing "leader" or "achieve" each reach the packet unchanged.
		foreach (string text in new[] { "Our guild leader is kind", "leader of all", "achieve it" })
		{
			info.m_Memo.text = text;
			info.SendMessage("OnEditMemo");
			Assert.Equal(text, memo.payload.memo);
		}
	}
}
