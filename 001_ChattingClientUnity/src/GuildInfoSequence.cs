/*
 * Drives a two-tab popup for one guild, with an info tab and a member tab, using the
 * GuildInfoState that opened it. Awake collects the tab toggles and panel children in hierarchy
 * order, so a TABTYPE value indexes both lists. The info tab picks its buttons from the user's
 * relation to the guild, taken from the cached join list packet. Joining, cancelling a request,
 * joining immediately, and accepting or rejecting an invite each go through a yes/no modal, a
 * cLinkManager request and a result handler, which updates the cached join list and rebuilds the
 * current tab. The member tab requests the member list and fills the scroll view when the list
 * arrives.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;
using System.Collections.Generic;

public class GuildInfoSequence : GameSeqence
{
	/// <summary>
	/// The UIToggle children of this object must be ordered like TABTYPE, because InitTab indexes
	/// m_Tabs by the enum value.
	/// </summary>
	public GameObject m_TabParent;
	/// <summary>
	/// The children of this object are the tab panels, in the same order as the toggles.
	/// </summary>
	public GameObject m_ToggleObjects;

	private List<UIToggle> m_Tabs = new List<UIToggle>();
	private List<GameObject> m_ToggleObjectList = new List<GameObject>();

	public GuildMemberUI m_GuildMemberUI;
	public OtherGuildInfoMemberScrollView m_GuildMemberScrollView;

	private GuildInfoState m_state;
	/// <summary>
	/// Bit flags. Only bit 2 is used; it is set once a member list result has been handled, and
	/// from then on InitGuildMember stops requesting the list again.
	/// </summary>
	private int m_InitCheck = 0;

	private GuildInfoForUser m_guildInfo = null;

	/// <summary>
	/// Remembers the shown tab so that the result handlers can rebuild it with
	/// InitTab(m_CurrentTab).
	/// </summary>
	private GuildInfoState.TABTYPE m_CurrentTab;

	public GameObject m_AutoJoin;

	void Awake()
	{
		// The true argument also collects toggles on inactive objects, so tabs that are hidden at
		// Awake still get indices.
		UIToggle[] tabs = m_TabParent.GetComponentsInChildren<UIToggle>(true);
		foreach (var tab in tabs) {
			m_Tabs.Add(tab);
		}

		for (int i = 0; i < m_ToggleObjects.transform.childCount; ++i) {
			var ret = m_ToggleObjects.transform.GetChild(i).gameObject;
			m_ToggleObjectList.Add(ret);
		}

		// Scroll view items send their messages, such as OnBtnHomeVisit, to this object.
		m_GuildMemberScrollView.m_MessageTargetObject = this.gameObject;
	}
	// Use this for initialization
	void Start()
	{
		if (cPacketManager.Instance != null)
		{
			// Each pair routes a result packet to this object and ties it to its request ID.
			cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildMemberListResult, this.gameObject);
			this.AddPacketAction((uint)ePacketID.PKT_GetGuildMemberList, (uint)ePacketID.PKT_GetGuildMemberListResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_RequestJoinGuildResult, this.gameObject);
			this.AddPacketAction((uint)ePacketID.PKT_RequestJoinGuild, (uint)ePacketID.PKT_RequestJoinGuildResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_AcceptInviteGuildResult, this.gameObject);
			this.AddPacketAction((uint)ePacketID.PKT_AcceptInviteGuild, (uint)ePacketID.PKT_AcceptInviteGuildResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult, this.gameObject);
			this.AddPacketAction((uint)ePacketID.PKT_GetBuddyHomeUserInfo, (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_JoinGuildImmadiatelyResult, this.gameObject);
			this.AddPacketAction((uint)ePacketID.PKT_JoinGuildImmadiately, (uint)ePacketID.PKT_JoinGuildImmadiatelyResult);
		}
	}

	void OnActivateWindow()
	{
		// The as-cast gives null if the current state is some other type, and the next line would
		// then throw.
		m_state = MyGameState as GuildInfoState;

		// Only an AutoJoin value of 1 shows the auto-join marker; any other value hides it.
		m_AutoJoin.SetActive((m_state.guildInfo.AutoJoin == 1) ? true : false);
		InitTab(GuildInfoState.TABTYPE.GuildInfo);
	}

	void InitTab(GuildInfoState.TABTYPE type)
	{
		// text widget
		m_Tabs[(int)type].startsActive = true;

		// panel widget
		foreach (var x in m_ToggleObjectList) {
			x.SetActive(false);
		}
		// Every panel is hidden first, so only the panel at the enum index stays visible.
		// GuildInfo is 0 and GuildMember is 1.
		m_ToggleObjectList[(int)type].gameObject.SetActive(true);

		switch (type)
		{
			case GuildInfoState.TABTYPE.GuildInfo:
			{
				InitGuildInfo();
			}
			break;
			case GuildInfoState.TABTYPE.GuildMember:
			{
				InitGuildMember();
			}
			break;
		}

		// Assigned after the tab is built, so handlers that call InitTab(m_CurrentTab) redraw the
		// same tab.
		m_CurrentTab = type;
	}

	void OnTab1()
	{
		InitTab(GuildInfoState.TABTYPE.GuildInfo);
	}

	void OnTab2()
	{
		InitTab(GuildInfoState.TABTYPE.GuildMember);
	}

	[System.Serializable]
	public class Tab1UI
	{
		public UISprite m_GuildMark;
		public UILabel m_GuildName;
		public UILabel m_GuildMemberCount;
		public UILabel m_GuildMasterName;
		public UILabel m_GUildScore;
		public UILabel m_GuildIntroduction;

		public UIButton m_BtnJoin;
		public UILabel m_LabelBtnJoin;
		public GameObject m_BtnInviteAccept;
		public GameObject m_BtnInviteReject;

		public GameObject m_GuildScore;
		public UIRepositionScript m_GuildNameParent;
		public UIRepositionScript m_GuildButtonParent;
	}

	public Tab1UI m_Tab1UI;

	GuildInfoState.GuildInfoType m_infotype = GuildInfoState.GuildInfoType.NONE;
	public GuildInfoState.GuildInfoType infoType { get { return m_infotype; } }

	void InitGuildInfo()
	{
		var pkt_for = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinListForUserResult) as PKT_GetGuildJoinListForUserResult;
		// Looks up this guild's uid in the cached join list packet to decide whether the user is
		// invited, has a pending request, or neither. BtnSetting and OnBtnGuildJoin branch on the
		// result.
		m_infotype = pkt_for.GetGuildInfoType(m_state.guildInfo.GuildUid);

		m_Tab1UI.m_GuildName.text = m_state.guildInfo.GuildName;
		// The current member count and the table maximum fill the format slots of the message.
		m_Tab1UI.m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, m_state.guildInfo.MemberCount, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);

		var guildmarkprop = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(m_state.guildInfo.GuildMark);
		// If the mark ID has no table entry, the sprite keeps whatever it showed before.
		if (guildmarkprop != null)
		{
			m_Tab1UI.m_GuildMark.spriteName = guildmarkprop.IconName;
		}
		m_Tab1UI.m_GuildMasterName.text = GameUtil.GetNameLimited(m_state.guildInfo.MasterKaoNick);

		// A null or empty introduction shows a fallback message instead.
		if (string.IsNullOrEmpty(m_state.guildInfo.Introduction))
		{
			m_Tab1UI.m_GuildIntroduction.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_NOT_INTRODUCTION").text;
		}
		else
		{
			m_Tab1UI.m_GuildIntroduction.text = m_state.guildInfo.Introduction;
		}

		// Re-lays out the name row after the texts change.
		m_Tab1UI.m_GuildNameParent.Reposition();
		BtnSetting();
	}

	void BtnSetting()
	{
		// All three buttons start hidden. Each of the four GuildInfoType values then enables one
		// set: the join button for NONE or NOJOIN, the relabelled join button for JOINING, and the
		// accept and reject buttons for INVITE.
		m_Tab1UI.m_BtnJoin.gameObject.SetActive(false);
		m_Tab1UI.m_BtnInviteAccept.SetActive(false);
		m_Tab1UI.m_BtnInviteReject.SetActive(false);

		if (m_infotype == GuildInfoState.GuildInfoType.NOJOIN || m_infotype == GuildInfoState.GuildInfoType.NONE)
		{
			m_Tab1UI.m_LabelBtnJoin.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_JOIN").text;
			m_Tab1UI.m_BtnJoin.gameObject.SetActive(true);
		}
		else if (m_infotype == GuildInfoState.GuildInfoType.JOINING)
		{
			// Same button, new label. For JOINING, OnBtnGuildJoin offers to cancel the pending
			// request.
			m_Tab1UI.m_LabelBtnJoin.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST").text;
			m_Tab1UI.m_BtnJoin.gameObject.SetActive(true);
		}
		else if (m_infotype == GuildInfoState.GuildInfoType.INVITE)
		{
			m_Tab1UI.m_BtnInviteAccept.SetActive(true);
			m_Tab1UI.m_BtnInviteReject.SetActive(true);
		}
		// Lays out only the buttons left visible, so the shown set sits in place.
		m_Tab1UI.m_GuildButtonParent.Reposition();
	}

	/// <summary>
	/// True asks to join and false cancels a pending request. SendRequestJoin sends it to the
	/// server.
	/// </summary>
	bool m_IsRequestJoin = false;
	void OnBtnGuildJoin()
	{
		if (m_infotype == GuildInfoState.GuildInfoType.JOINING)
		{
			m_IsRequestJoin = false;
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST_DELETE_QUESTION").text, m_state.guildInfo.GuildName), new Callback(SendRequestJoin));
		}
		else if (m_infotype == GuildInfoState.GuildInfoType.NOJOIN || m_infotype == GuildInfoState.GuildInfoType.NONE)
		{
			// A request is only offered when AutoJoin is 0. With AutoJoin 1 the check below offers
			// an immediate join instead, and any other value opens no modal from this branch.
			if (m_state.guildInfo.AutoJoin == 0)
			{
				m_IsRequestJoin = true;
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST_QUESTION").text, m_state.guildInfo.GuildName), new Callback(SendRequestJoin));
			}
		}

		// This check is separate from the branches above. For example, NOJOIN with AutoJoin 1
		// skips the request branch and lands here, opening the immediate-join question.
		if (m_infotype != GuildInfoState.GuildInfoType.JOINING && m_state.guildInfo.AutoJoin == 1)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_JOINIMMADIATELY_QUESTION").text, m_state.guildInfo.GuildName), new Callback(SendJoinImmadiately));
		}
	}

	void SendRequestJoin()
	{
		cLinkManager.Instance.TryGuildRequestJoin(m_state.guildInfo.GuildUid, m_IsRequestJoin);
	}
	void OnRequestJoinGuildResult()
	{
		var pkt_res = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestJoinGuildResult) as PKT_RequestJoinGuildResult;

		// Only SUCCESS, FAILURE_ALREADY_GUILD and FAILURE_DAILY_RE_JOIN_GUILD continue; every
		// other code just shows its message.
		if (pkt_res.ResultCode != (int)PKT_RequestJoinGuildResult.e_ResultCode.SUCCESS && pkt_res.ResultCode != (int)PKT_RequestJoinGuildResult.e_ResultCode.FAILURE_ALREADY_GUILD && pkt_res.ResultCode != (int)PKT_RequestJoinGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_res));
			return;
		}

		if (pkt_res.ResultCode == (int)PKT_RequestJoinGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
			// The remaining cool-down seconds are formatted by GetTimeStr and placed into the
			// message.
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_res, GameUtil.GetTimeStr(pkt_res.RejoinLeftSec)));
			return;
		}

		if (pkt_res.ResultCode == (int)PKT_RequestJoinGuildResult.e_ResultCode.FAILURE_ALREADY_GUILD)
		{
			// The user already belongs to a guild, so OK calls GuildManager.GotoGuild.
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(pkt_res), new Callback(GuildManager.Instance.GotoGuild));
			return;
		}

		// On success the cached join list is edited locally, so GetGuildInfoType returns the new
		// relation when InitTab rebuilds the tab at the end.
		var pkt_for = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinListForUserResult) as PKT_GetGuildJoinListForUserResult;
		// IsRequest tells whether the server handled a new request or a cancellation.
		if (pkt_res.IsRequest)
		{
			GuildJoinInfoForUser data = new GuildJoinInfoForUser();

			data.GuildUid = pkt_res.GuildUid;
			data.GuildName = m_state.guildInfo.GuildName;
			data.MemberCount = m_state.guildInfo.MemberCount;
			data.GuildMark = m_state.guildInfo.GuildMark;
			data.RequestType = 1;

			// Dictionary.Add throws ArgumentException if this guild uid is already a key.
			pkt_for.GuildJoinDic.Add(data.GuildUid, data);

			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST_RESULT_OK").text);
		}
		else
		{
			// Remove returns false, without throwing, when the uid is absent.
			pkt_for.GuildJoinDic.Remove(pkt_res.GuildUid);
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST_RESULT_NO").text);
		}

		InitTab(m_CurrentTab);
	}

	void SendJoinImmadiately()
	{
		cLinkManager.Instance.TryJoinGuildImmadiately(m_state.guildInfo.GuildUid);
	}

	void OnJoinGuildImmadiatelyResult()
	{
		var pkt_res = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_JoinGuildImmadiatelyResult) as PKT_JoinGuildImmadiatelyResult;

		// Unlike the request result, there is no already-in-guild case here; only SUCCESS and the
		// daily rejoin limit go on.
		if (pkt_res.ResultCode != (int)PKT_JoinGuildImmadiatelyResult.e_ResultCode.SUCCESS && pkt_res.ResultCode != (int)PKT_JoinGuildImmadiatelyResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_res));
			return;
		}

		if (pkt_res.ResultCode == (int)PKT_JoinGuildImmadiatelyResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_res, GameUtil.GetTimeStr(pkt_res.RejoinLeftSec)));
			return;
		}

		// The guild name is the format argument of the success message.
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(PacketResultMessageTable.Msg(pkt_res), pkt_res.GuildName), new Callback(GuildManager.Instance.GotoGuild));

		// Joins guild chat with the guild uid the MODIFY_GUILD notify brought; ordering after the
		// modal does not wait for OK.
		var admin = cPacket.Notify_nfo.GetNotifyInfo<long>(NotifyType.MODIFY_GUILD);
		// The long guild uid from the notify is passed on as a string.
		ChatClient.Instance.GuildChattingJoin(admin.ToString());
	}

	/// <summary>
	/// Shared by the accept and reject buttons. Each sets it before opening its modal, and
	/// SendAccept sends the last value.
	/// </summary>
	bool m_IsAccept = false;
	void OnBtnGuildAccept()
	{
		m_IsAccept = true;
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INVITE_QUESTION").text, m_state.guildInfo.GuildName), new Callback(SendAccept));
	}
	void OnBtnGuildReject()
	{
		m_IsAccept = false;
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INVITE_DELETE_QUESTION").text, m_state.guildInfo.GuildName), new Callback(SendAccept));
	}
	void SendAccept()
	{
		cLinkManager.Instance.TryGuildAccept(m_IsAccept, m_state.guildInfo.GuildUid);
	}
	void OnAcceptInviteGuildResult()
	{
		var pkt_res = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_AcceptInviteGuildResult) as PKT_AcceptInviteGuildResult;

		// Filters codes the same way as OnRequestJoinGuildResult.
		if (pkt_res.ResultCode != (int)PKT_AcceptInviteGuildResult.e_ResultCode.SUCCESS && pkt_res.ResultCode != (int)PKT_AcceptInviteGuildResult.e_ResultCode.FAILURE_ALREADY_GUILD && pkt_res.ResultCode != (int)PKT_AcceptInviteGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_res));
			return;
		}

		if (pkt_res.ResultCode == (int)PKT_AcceptInviteGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_res, GameUtil.GetTimeStr(pkt_res.RejoinLeftSec)));
			return;
		}

		if (pkt_res.ResultCode == (int)PKT_AcceptInviteGuildResult.e_ResultCode.FAILURE_ALREADY_GUILD)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(pkt_res), new Callback(GuildManager.Instance.GotoGuild));
			return;
		}

		var pkt_for = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinListForUserResult) as PKT_GetGuildJoinListForUserResult;
		// Accepting leads to GotoGuild and joins guild chat. Rejecting returns back and drops the
		// invite from the cached join list.
		if (pkt_res.IsAccept)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_USER_ACCEPT_RESULT").text, m_state.guildInfo.GuildName), new Callback(GuildManager.Instance.GotoGuild));

			var admin = cPacket.Notify_nfo.GetNotifyInfo<long>(NotifyType.MODIFY_GUILD);
			ChatClient.Instance.GuildChattingJoin(admin.ToString());
		}
		else
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_USER_REJECT_RESULT").text, m_state.guildInfo.GuildName), new Callback(OnReturnBack));

			// Removes the invite so that this guild no longer reads as INVITE when the tab is
			// rebuilt.
			pkt_for.GuildJoinDic.Remove(m_state.guildInfo.GuildUid);
		}

		InitTab(m_CurrentTab);
	}

	void InitGuildMember()
	{
		var pktgml = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		// Counts whatever list the cached packet holds at this moment, which may be stale until a
		// fresh result arrives.
		m_Tab2UI.m_GuildMember.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, pktgml.GuildMemberList.Count, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);
		m_Tab2UI.m_GuildMemberParent.Reposition();

		// After a member list result has been handled, switching to this tab only redraws from the
		// cache and sends no request.
		if ((m_InitCheck & 2) != 0)
			return;

		cLinkManager.Instance.TryGetGuildMemberList(m_state.guildInfo.GuildUid);
	}

	void InitGuildInfo_Tab2UI()
	{
		// Repeats the guild header from the info tab on the member tab.
		m_Tab2UI.m_GuildName.text = m_state.guildInfo.GuildName;
		m_Tab2UI.m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, m_state.guildInfo.MemberCount, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);

		var guildmarkprop = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(m_state.guildInfo.GuildMark);
		if (guildmarkprop != null)
		{
			m_Tab2UI.m_GuildMark.spriteName = guildmarkprop.IconName;
		}
		m_Tab2UI.m_GuildMasterName.text = GameUtil.GetNameLimited(m_state.guildInfo.MasterKaoNick);

		m_Tab2UI.m_GuildNameParent.Reposition();
	}

	void OnGetGuildMemberListResult()
	{
		var pktgml = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;

		// Hands the scroll view the packet's list object itself, not a copy.
		m_GuildMemberScrollView.GuildMemberList = pktgml.GuildMemberList;
		m_GuildMemberScrollView.Initialize();
		// InitGuildMember runs here before bit 2 is set below.
		InitGuildMember();
		InitGuildInfo_Tab2UI();

		// From now on InitGuildMember skips the network request.
		m_InitCheck |= 2;
	}

	[System.Serializable]
	public class Tab2UI
	{
		public UISprite m_GuildMark;
		public UILabel m_GuildName;
		public UILabel m_GuildMemberCount;
		public UILabel m_GuildMasterName;
		public UILabel m_GuildMember;
		public UILabel m_GuildScore;

		public UIRepositionScript m_GuildNameParent;
		public UIRepositionScript m_GuildMemberParent;
	}

	public Tab2UI m_Tab2UI;

	/// <summary>
	/// Scroll view items call this through SendMessage, passing their member.
	/// </summary>
	void OnBtnHomeVisit(GuildMemberInfo member)
	{
		cLinkManager.Instance.TryGetBuddyHomeUserInfo(member.UserUid, member.KaoNick);
	}

	void OnGetBuddyHomeUserInfo()
	{
		var pkt_bud = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;

		// A nonzero code shows the server message and stays in the popup.
		if (pkt_bud.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_bud));
			return;
		}

		// On success the game moves to the friend's home.
		IngamePlay.Instance.GotoFriendHome();
	}

}
