/*
 * Drives a four-tab guild screen for a member: guild info, member list, friend invites and join
 * requests. Start registers each request and result packet pair so results come back to this
 * object, and each result handler reads the latest packet through cPacketManager.Allocate, edits
 * its cached lists in place where needed, and calls InitTab(m_CurrentTab) to redraw. InitTab shows
 * one tab's panel, fills it from cached packets and restarts the heart-donation timer. Each list
 * tab sends its fetch request only once, tracked by bits in m_SendPacket. Confirm dialogs run
 * callbacks that send requests built from fields set when the dialog opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GuildLeaderSequence : GameSeqence
{

    /// <summary>
    /// Toggles found under m_TabParent, in hierarchy order. InitTab indexes this list with a
    /// TABTYPE cast to int, so the child order must match the enum order.
    /// </summary>
    private List<UIToggle> m_Tabs;

    /// <summary>
    /// Panels that are direct children of m_TabUIParent, indexed by TABTYPE the same way as m_Tabs.
    /// Exactly one is active after InitTab, or none when the elder main tab replaces the first one.
    /// </summary>
    private List<GameObject> m_TabUIObject;

    public GameObject m_TabParent;

    public GameObject m_TabUIParent;

    public GameObject m_ObjectGuildInfo;

    /// <summary>
    /// Bit flags for list fetches already answered: 1 &lt;&lt; 1 is the member list, 1 &lt;&lt; 2
    /// the invite list and 1 &lt;&lt; 3 join requests. Nothing in this class clears them, so each
    /// list is requested from the server at most once per component instance. After that, the
    /// cached packet is edited locally instead.
    /// </summary>
    private int m_SendPacket;

    public GameObject m_GuildLeaveObject;

    /// <summary>
    /// Tab shown by the last InitTab call. It starts at the enum's default value, and later window
    /// activations reopen whichever tab was last shown.
    /// </summary>
    private GuildLeaderState.TABTYPE m_CurrentTab;

    /// <summary>
    /// Guild data taken from the cached member-info packet in OnActivateWindow. Introduction,
    /// notice and AutoJoin edits are written back here after the server confirms them.
    /// </summary>
    private GuildInfoForMember m_GuildInfo;

    /// <summary>
    /// The player's own membership row. Authority 1 gets the leave button and guild-mark access.
    /// Authority 2 gets m_GuildLeaveObject and the elder main tab in place of the first tab.
    /// Authority 3 also gets guild-mark access.
    /// </summary>
    private GuildMemberInfoSelf m_MemberDateSelf;

    public GuildMemberMainTab m_eldermainTab;

    public GuildLeaderSequence.Tab1UI m_Tab1UI;

    public GuildLeaderSequence.Tab2UI m_Tab2UI;

    /// <summary>
    /// Message text sent by MyMsgUpdate, kept until OnUpdateGuildMemberMsgResult copies it into the
    /// cached member list.
    /// </summary>
    private string m_MsgValue = string.Empty;

    public GuildLeaderSequence.Tab3UI m_Tab3UI;

    /// <summary>
    /// Friend chosen in the last invite or cancel dialog. SendInviteGuild reads it, and
    /// OnInviteGuildResult reads it again to build or remove the cached invite entry.
    /// </summary>
    private BuddyInfo m_InviteBuddy;

    private bool m_IsInvite;

    public GuildLeaderSequence.Tab4UI m_Tab4UI;

    /// <summary>
    /// User ids for the pending accept or reject request. Each button handler clears the list and
    /// refills it, and SendGuildAcceptJoin passes this list object itself.
    /// </summary>
    private List<long> m_AcceptUidList = new List<long>();

    private bool m_IsAccept;

    /// <summary>
    /// AutoJoin value (1 or 0) last sent by OnCheckAutoJoin. OnUpdateGuildAutoJoinResult writes it
    /// into the cached guild info once the server answers with success.
    /// </summary>
    private int m_AutoJoin;


    public GuildLeaderSequence()
    {
        m_AcceptUidList = new List<long>();
        m_Tabs = new List<UIToggle>();
        m_TabUIObject = new List<GameObject>();

    }

    public GuildLeaderState.TABTYPE CurrentTab
    {
        get  
        {
            return m_CurrentTab;
        }
    }

    private void Awake()
    {
        // Passing true to GetComponentsInChildren includes inactive toggles, so hidden tabs still
        // get a list slot and the indices stay aligned with TABTYPE.
        UIToggle[] componentsInChildren = m_TabParent.GetComponentsInChildren<UIToggle>(true);
        foreach (UIToggle current in componentsInChildren)
        {
            m_Tabs.Add(current);
        }
        for (int i = 0; i < m_TabUIParent.transform.childCount; i++)
        {
            GameObject tabUIObject = m_TabUIParent.transform.GetChild(i).gameObject;
            m_TabUIObject.Add(tabUIObject);
        }

        // Each tab's scroll view is given this GameObject as its message target.
        m_Tab2UI.m_GuildMemberScrollView.m_MessageTargetObject = gameObject;
        m_Tab3UI.m_GuildMyFriendScrollView.m_MessageTargetObject = gameObject;
        m_Tab4UI.m_GuildJoinRequestScrollView.m_MessageTargetObject = gameObject;

    }

	private void Start () {
        // Registration is skipped entirely when no packet manager exists, so in that case no
        // result handler in this class gets wired up.
        if (cPacketManager.Instance != null)
        {
            // For each operation, the result id is registered with this panel, and AddPacketAction
            // pairs the request id with that result id. The handlers below read each result by the
            // same id.
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildInfoForMemberResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildInfoForMember, (uint)ePacketID.PKT_GetGuildInfoForMemberResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildMemberListResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildMemberList, (uint)ePacketID.PKT_GetGuildMemberListResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildJoinRequestForMemberResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildJoinRequestForMember, (uint)ePacketID.PKT_GetGuildJoinRequestForMemberResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_UpdateGuildIntroductionResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_UpdateGuildIntroduction, (uint)ePacketID.PKT_UpdateGuildIntroductionResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_UpdateGuildNoticeResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_UpdateGuildNotice, (uint)ePacketID.PKT_UpdateGuildNoticeResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_AcceptGuildJoinRequestResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_AcceptGuildJoinRequest, (uint)ePacketID.PKT_AcceptGuildJoinRequestResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_UpdateGuildMemberMsgResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_UpdateGuildMemberMsg, (uint)ePacketID.PKT_UpdateGuildMemberMsgResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_LeaveGuildResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_LeaveGuild, (uint)ePacketID.PKT_LeaveGuildResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_UpdateGuildAutoJoinResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_UpdateGuildAutoJoin, (uint)ePacketID.PKT_UpdateGuildAutoJoinResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildInviteListForMemberResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildInviteListForMember, (uint)ePacketID.PKT_GetGuildInviteListForMemberResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_InviteGuildResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_InviteGuild, (uint)ePacketID.PKT_InviteGuildResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetBuddyHomeUserInfo, (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);		
	    }
    }

	private void OnActivateWindow()
	{
        // The packet is read here rather than sent; its GuildInfo and MemberDataSelf objects are
        // held, so later edits through m_GuildInfo reach the cached packet's data.
        PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
		m_GuildInfo = packet.GuildInfo;
        m_MemberDateSelf = packet.MemberDataSelf;

        Initialize();
	}

    private void Initialize()
    {
        InitTab(m_CurrentTab);
    }

    /// <summary>
    /// Rebuilds the whole screen for one tab, and the order of steps matters. Authority-based
    /// visibility is set first, all panels are hidden, and the chosen panel is shown. Then the
    /// tab's filler runs and the heart timer restarts. m_CurrentTab is assigned last, so a filler
    /// that calls back into InitTab(m_CurrentTab) through a result handler still sees the previous
    /// value only until this returns.
    /// </summary>
    public void InitTab(GuildLeaderState.TABTYPE type)
    {
        if (m_MemberDateSelf.Authority == 2)
        {
            m_GuildLeaveObject.SetActive(true);
        }
        else
        {
            m_GuildLeaveObject.SetActive(false);
        }


        // Only startsActive is set here; the toggle's current state is not changed in this method.
        m_Tabs[(int)type].startsActive = true;
        // The elder tab is hidden on every call, so switching away from the first tab never leaves
        // it showing over another panel.
        m_eldermainTab.gameObject.SetActive(false);

        foreach (var uiObject in m_TabUIObject)
        {
            uiObject.gameObject.SetActive(false);
        }
        m_TabUIObject[(int)type].gameObject.SetActive(true);

        m_ObjectGuildInfo.SetActive(false);

        switch (type)
        {
            case GuildLeaderState.TABTYPE.MYGUILD:
              
                // Authority 2 swaps the normal first-tab panel for m_eldermainTab, which fills
                // itself. InitializeGuildInfo is skipped for that authority.
                if (m_MemberDateSelf.Authority == 2)
                {
                    m_TabUIObject[(int)type].gameObject.SetActive(false);
                    m_eldermainTab.gameObject.SetActive(true);
                    m_eldermainTab.InitializeGuildInfo();
                    
                }
                else
                {
                    InitializeGuildInfo();
                }
                m_ObjectGuildInfo.SetActive(true);
                break;
            case GuildLeaderState.TABTYPE.GUILDMEMBER:
                InitializeGuildInfoTab2();
                m_ObjectGuildInfo.SetActive(true);
                break;
            case GuildLeaderState.TABTYPE.FRIENDINVITE:
                InitFriendInvite();
                break;
            case GuildLeaderState.TABTYPE.GUILDREQUEST:
                InitGuildJoinRequest();
                break;
        }

        // Runs for every tab, so the donation label and button are refreshed even when the first
        // tab is hidden.
        GuildHeartCoolTime();

        m_CurrentTab = type;
    }

    private void OnBtnTab1()
    {
        // Clicking the tab already shown does nothing, so lists are not rebuilt and the timer is
        // not restarted. The same guard appears in each tab handler below.
        if (m_CurrentTab == GuildLeaderState.TABTYPE.MYGUILD)
        {
             return;
        }


        InitTab(GuildLeaderState.TABTYPE.MYGUILD);
    }

    private void OnBtnTab2()
    {
        if (m_CurrentTab == GuildLeaderState.TABTYPE.GUILDMEMBER)
        {
            return;
        }

        InitTab(GuildLeaderState.TABTYPE.GUILDMEMBER);

       
    }

    private void OnBtnTab3()
    {
        if (m_CurrentTab == GuildLeaderState.TABTYPE.FRIENDINVITE)
        {
            return;
        }

        InitTab(GuildLeaderState.TABTYPE.FRIENDINVITE);
    }

    private void OnBtnTab4()
    {
        if (m_CurrentTab == GuildLeaderState.TABTYPE.GUILDREQUEST)
        {
            return;
        }
        InitTab(GuildLeaderState.TABTYPE.GUILDREQUEST);
    }

    private void OnGetBuddyHomeUserInfo()
    {
        PKT_GetBuddyHomeUserInfoResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;

        // Any nonzero ResultCode shows the table text for the packet and stops before any screen
        // change.
        if (packet.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
            return;
        }

        // The visited user counts as a friend only if their UserUID is a key in FriendManager's
        // buddy list; otherwise the non-friend home screen opens.
        if (SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(packet.UserUID))
        {
            IngamePlay.Instance.GotoFriendHome();
        }
        else
        {
            IngamePlay.Instance.GotoNotFriendHome();
        }

    }


    #region Tab1

    /// <summary>
    /// Fills the first tab from m_GuildInfo. The member count uses the GUILD_MEMBER_COUNT format
    /// with the current count and GuildMember_MAX as its two arguments.
    /// </summary>
    private void InitializeGuildInfo()
    {
        
        m_Tab1UI.m_GuildMark.spriteName = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(m_GuildInfo.GuildMark).IconName;
        m_Tab1UI.m_GuildName.text = m_GuildInfo.GuildName;
        m_Tab1UI.m_GuildMasterName.text = GameUtil.GetNameLimited(m_GuildInfo.MasterKaoNick, m_GuildInfo.MasterUserUid);
        m_Tab1UI.m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, m_GuildInfo.MemberCount,NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);
        m_Tab1UI.m_GuildIntroduction.value = m_GuildInfo.Introduction;
        m_Tab1UI.m_GuildNotice.value = m_GuildInfo.Notice;

        // Authority 1 sees the leave button and every other authority sees the withdrawal button;
        // both lead to OnBtnLeaveGuild.
        if (m_MemberDateSelf.Authority == 1)
        {
            m_Tab1UI.m_BtnLeaveGuild.SetActive(true);
            m_Tab1UI.m_BtnWithdrawalGuild.SetActive(false);
        }
        else
        {
            m_Tab1UI.m_BtnLeaveGuild.SetActive(false);
            m_Tab1UI.m_BtnWithdrawalGuild.SetActive(true);
        }
        
        // Repositioning runs after the name and labels change, so the layout uses the new text
        // widths.
        m_Tab1UI.m_GuildNameReposition.Reposition();
    }

    /// <summary>
    /// Shows the guild heart total and decides whether donation is on cooldown. The remaining time
    /// comes from GameUtil.GetLeftTime with the cooldown seconds and the stored time from the
    /// cached packet.
    /// </summary>
    private void GuildHeartCoolTime()
    {
        PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        m_Tab1UI.m_GuildHeart.text = string.Format("{0}", packet.GuildInfo.GuildHeart);
        double LeftTime = GameUtil.GetLeftTime(packet.MemberDataSelf.HeartDonationLeftSec,packet.MemberDataSelf.HeartDonationCoolSceneTime);
        // Any running ShowTimer is stopped first, so repeated InitTab calls never leave two timers
        // writing the same label. Stopping by name only affects coroutines started by name, which
        // matches the StartCoroutine call below.
        StopCoroutine("ShowTimer");
        if(LeftTime > 0f)
        {
            StartCoroutine("ShowTimer");
            
        }
        else
        {
            m_Tab1UI.m_LabelHeartDonation.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_HEART_DONATION").text;
            m_Tab1UI.m_BtnDonation.isEnabled = true;
        }
    }

    /// <summary>
    /// Counts down the donation cooldown, recomputing the remaining time every half second and
    /// keeping the button disabled. When the time reaches zero or below, it restores the donate
    /// text and enables the button.
    /// </summary>
    private IEnumerator ShowTimer()
    {
        PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        while (true)
        {
            double LeftTime = GameUtil.GetLeftTime(packet.MemberDataSelf.HeartDonationLeftSec, packet.MemberDataSelf.HeartDonationCoolSceneTime);
            if (LeftTime <= 0f)
            {
                break;
            }
            // Shows hours, minutes and seconds of the span, each as two digits. For example, 3725
            // seconds gives 01:02:05. TimeSpan.Hours is only the hour part, 0 to 23, so whole days
            // are not shown.
            TimeSpan timer = TimeSpan.FromSeconds(LeftTime);
            m_Tab1UI.m_LabelHeartDonation.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timer.Hours, timer.Minutes, timer.Seconds);
            m_Tab1UI.m_BtnDonation.isEnabled = false;
            yield return new WaitForSeconds(0.5f);
        }
        m_Tab1UI.m_LabelHeartDonation.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_HEART_DONATION").text;
        m_Tab1UI.m_BtnDonation.isEnabled = true;
        yield break;
    }

    private void OnBtnUpdateIntroduction()
    {
        // CompareTo returning 0 means the text is unchanged, so a notice is shown and no request
        // is sent.
        if (m_GuildInfo.Introduction.CompareTo(m_Tab1UI.m_GuildIntroduction.value) == 0)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INTRODUCTION_COMPARETO").text);
            return;
        }

        cLinkManager.Instance.TryGuildUpdateIntroduction(m_Tab1UI.m_GuildIntroduction.value);
    }

    /// <summary>
    /// Copies the edited text into the cached guild info, so the unchanged check above compares
    /// against the new text next time. It then shows the message PacketResultMessageTable gives for
    /// this result packet.
    /// </summary>
    private void OnUpdateGuildIntroduction()
    {
        PKT_UpdateGuildIntroductionResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpdateGuildIntroductionResult) as PKT_UpdateGuildIntroductionResult;
        m_GuildInfo.Introduction = m_Tab1UI.m_GuildIntroduction.value;
        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
    }

    private void OnBtnUpdateNotice()
    {
        // Same unchanged check as the introduction, using the notice field and its own message
        // key.
        if (m_GuildInfo.Notice.CompareTo(m_Tab1UI.m_GuildNotice.value) == 0)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_NOTICE_COMPARETO").text);
            return;
        }

        cLinkManager.Instance.TryGuildUpdateNotice(m_Tab1UI.m_GuildNotice.value);
    }

    private void OnUpdateGuildNoticeResult()
    {
        // Mirrors the introduction result: the cached notice takes the input's text, then the
        // result message is shown.
        PKT_UpdateGuildNoticeResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpdateGuildNoticeResult) as PKT_UpdateGuildNoticeResult;
        m_GuildInfo.Notice = m_Tab1UI.m_GuildNotice.value;
        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
    }

    private void OnBtnHeartDonation()
    {
        IngamePlay.Instance.GotoGuildHeartDonation();
    }

    /// <summary>
    /// Both branches open a yes/no dialog whose OK runs SendLeaveGuild. Authority 1 gets the leave
    /// question with the guild name. Others get the withdrawal question with the reentrance wait,
    /// in hours from GuildManager, and then the guild name.
    /// </summary>
    private void OnBtnLeaveGuild()
    {
        if (m_MemberDateSelf.Authority == 1)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_LEAVE_QUESTION").text, m_GuildInfo.GuildName),new Callback(SendLeaveGuild),null,null);
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_WITHDRAWAL_QUESTION").text, SingletonMonoBehaviour<GuildManager>.Instance.GuildReentranceTime.Hours, m_GuildInfo.GuildName), new Callback(SendLeaveGuild), null, null);
        }
        
    }

    private void SendLeaveGuild()
    {
        cLinkManager.Instance.TryLeaveGuild();
    }

    /// <summary>
    /// On success, OnReturnBack runs after the message box closes, and the guild chat is left right
    /// away. On failure, neither happens and the message is shown alone.
    /// </summary>
    private void OnLeaveGuildResult()
    {
        PKT_LeaveGuildResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_LeaveGuildResult) as PKT_LeaveGuildResult;
        if (packet.ResultCode != 0 )
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
            return;
        }

        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet), new Callback(OnReturnBack));
        ChatClient.Instance.GuildChattingLeave();
    }

    #endregion

    #region Tab2
    private void OnBtnGuildMarkUpdate()
    {
        // Only authorities 1 and 3 may change the mark; any other value shows the no-authority
        // notice.
        if (m_MemberDateSelf.Authority != 1 && m_MemberDateSelf.Authority != 3)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_NO_AUTHORIY").text);
            return;
        }
        // The current mark index is stored in GuildManager before the selection screen opens, so
        // that screen can start from it.
        SingletonMonoBehaviour<GuildManager>.Instance.SelectGuildMarkIndex = m_GuildInfo.GuildMark;
        IngamePlay.Instance.GotoGuildMarkSelect();
    }

    /// <summary>
    /// Fills the second tab's header like the first tab. InitGuildMember then replaces the member
    /// count with the length of the cached member list.
    /// </summary>
    private void InitializeGuildInfoTab2()
    {
        m_Tab2UI.m_GuildMark.spriteName = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(m_GuildInfo.GuildMark).IconName;
        m_Tab2UI.m_GuildName.text = m_GuildInfo.GuildName;
        m_Tab2UI.m_GuildMasterName.text = GameUtil.GetNameLimited(m_GuildInfo.MasterKaoNick, m_GuildInfo.MasterUserUid);
        m_Tab2UI.m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, m_GuildInfo.MemberCount, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);
        m_Tab2UI.m_GuildNameReposition.Reposition();
        InitGuildMember();
    }

    /// <summary>
    /// Draws the member list from the cached packet right away, then requests a fresh list only if
    /// bit 1 of m_SendPacket is not yet set. The result handler redraws with the answer.
    /// </summary>
    private void InitGuildMember()
    {
        PKT_GetGuildMemberListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
        m_Tab2UI.m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, packet.GuildMemberList.Count, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);

        m_Tab2UI.m_GuildMemberScrollView.IsManagement = true;
        // The scroll view gets a new List copied from the cached packet's list, so the cached list
        // object itself is not handed to the view.
        m_Tab2UI.m_GuildMemberScrollView.GuildMemberList = new List<GuildMemberInfo>(packet.GuildMemberList);
        
        m_Tab2UI.m_GuildMemberScrollView.Initialize();
        
        if ((m_SendPacket & (1 << 1)) != 0)
        {
            return;
        }
        PKT_GetGuildInfoForMemberResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        // The guild uid comes from the cached member-info packet's own member row.
        cLinkManager.Instance.TryGetGuildMemberList(pkt.MemberDataSelf.GuildUid);
    }

    private void OnGetGuildMemberListResult()
    {
        PKT_GetGuildMemberListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
        // Marks the member list as fetched before redrawing, so later visits to this tab only show
        // the cached list.
        m_SendPacket |= (1 << 1);
        m_Tab2UI.m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, packet.GuildMemberList.Count, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);
        m_Tab2UI.m_GuildMemberScrollView.GuildMemberList = new List<GuildMemberInfo>(packet.GuildMemberList);
        m_Tab2UI.m_GuildMemberScrollView.Initialize();
    }

 

    private void GuildManagement(GuildMemberInfo member)
    {
        IngamePlay.Instance.GotoGuildManagement(member);
    }

    /// <summary>
    /// Keeps the text so the result handler can apply it locally once the server confirms it.
    /// </summary>
    private void MyMsgUpdate(string value)
    {
        m_MsgValue = value;
        cLinkManager.Instance.TryUpdateGuildMemberMsg(value);
    }

    private void OnUpdateGuildMemberMsgResult()
    {
        PKT_UpdateGuildMemberMsgResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpdateGuildMemberMsgResult) as PKT_UpdateGuildMemberMsgResult;
        if(packet.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
            return;
        }
        PKT_GetGuildMemberListResult packet1 = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
        // Finds the player's own row in the cached member list by user uid and sets its message
        // there. This relies on that row being in the list, since Find returns null when nothing
        // matches.
        packet1.GuildMemberList.Find(rx => rx.UserUid == cLinkManager.Instance._UserUID ).Msg = m_MsgValue;
        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
    }

    #endregion

    #region Tab3
    
    /// <summary>
    /// Hides m_GuildLeaveObject for authority 2. InitTab shows it before calling this, so the
    /// object stays hidden on the invite tab.
    /// </summary>
    private void InitFriendInvite()
    {
        if (m_MemberDateSelf.Authority == 2)
        {
            m_GuildLeaveObject.SetActive(false);
        }

        // Once the invite list has arrived (bit 2), the view shows friends whose GuildUID is 0.
        // Before that, only the request is sent, and the result handler calls InitTab so this
        // branch runs next.
        if ((m_SendPacket & (1 << 2)) != 0)
        {
            m_Tab3UI.m_GuildMyFriendScrollView.BuddyList = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.ToList().FindAll(rx => rx.GuildUID == 0);
            m_Tab3UI.m_GuildMyFriendScrollView.Initialize();
            return;
        }
        
        cLinkManager.Instance.TryGetGuildInviteListForMember(m_GuildInfo.GuildUid);
    }

    /// <summary>
    /// The invite and cancel buttons share one send callback. m_IsInvite tells SendInviteGuild
    /// which action to request, and m_InviteBuddy tells it which friend.
    /// </summary>
    private void OnBtnGuildInvite(BuddyInfo buddy)
    {
        m_InviteBuddy = buddy;
        m_IsInvite = true;
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO,Table<InGameMessageTable,GameMessage>.GetProperty("GUILD_INVITEFRIEND_QUESTION").text,new Callback(SendInviteGuild));
    }

    private void OnBtnGuildInviteCancel(BuddyInfo buddy)
    {
        m_InviteBuddy = buddy;
        m_IsInvite = false;
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INVITEFRIENDCANCEL_QUESTION").text, new Callback(SendInviteGuild));
    }

    private void SendInviteGuild()
    {
        cLinkManager.Instance.TryInviteGuild(m_InviteBuddy.UserUID,m_IsInvite);
    }

    /// <summary>
    /// On success, the cached invite list is edited to match the answer instead of being fetched
    /// again. The packet's IsInvite flag picks the branch: add an entry built from m_InviteBuddy,
    /// or remove every entry with that user uid. The current tab is then redrawn.
    /// </summary>
    private void OnInviteGuildResult()
    {
        PKT_InviteGuildResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_InviteGuildResult) as PKT_InviteGuildResult;

        if(packet.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
            return;
        }

        PKT_GetGuildInviteListForMemberResult packet1 = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInviteListForMemberResult) as PKT_GetGuildInviteListForMemberResult;
        
        if(packet.IsInvite == true)
        {
            GuildInviteInfoForMember member = new GuildInviteInfoForMember(); 
            member.UserUid = m_InviteBuddy.UserUID;
            member.KaoNick = m_InviteBuddy.Name;
            member.ImageUrl = m_InviteBuddy.Snapshot;
            member.LastLoginPassSec = m_InviteBuddy.LastLoginPassSec;
            packet1.GuildInviteList.Add(member);
        }
        else
        {
            packet1.GuildInviteList.RemoveAll(rx => rx.UserUid == m_InviteBuddy.UserUID);
        }

        InitTab(m_CurrentTab);
    }

    /// <summary>
    /// On failure, the message is shown and bit 2 stays clear, so the next visit to the tab sends
    /// the request again.
    /// </summary>
    private void OnGetGuildInviteListResult()
    {
        PKT_GetGuildInviteListForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInviteListForMemberResult) as PKT_GetGuildInviteListForMemberResult;

        if(packet.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
            return;
        }

        m_Tab3UI.m_InviteCount.text = string.Format("{0}", packet.GuildInviteList.Count);
        // The view gets the cached packet's list object itself, so later in-place edits in
        // OnInviteGuildResult reach it too.
        m_Tab3UI.m_GuildMyFriendScrollView.GuildInviteList = packet.GuildInviteList;
        m_SendPacket |= 1 << 2;
        // Redraws with the fetched flag set; when the invite tab is current, this fills the friend
        // list.
        InitTab(m_CurrentTab);
        m_Tab3UI.m_Reposition.Reposition();
    }

    private void OnBtnHomeVisit(BuddyInfo buddy)
    {
        // The uid and display name are passed together as an object array to the home-info
        // request; OnGetBuddyHomeUserInfo handles the answer.
        cLinkManager.Instance.TryGetBuddyHomeUserInfo(new object[]{buddy.UserUID , buddy.Name}); 
    }
    #endregion

    #region Tab4
    /// <summary>
    /// Fills the join-request tab from the cached packet first: the auto-join toggle is on only
    /// when AutoJoin is 1. The request list is fetched once, guarded by bit 3. The guild uid for
    /// that fetch comes from the cached user info packet.
    /// </summary>
    private void InitGuildJoinRequest()
    {
        m_Tab4UI.m_AutoJoinCheck.value = (m_GuildInfo.AutoJoin == 1 ? true : false);
        PKT_GetGuildJoinRequestForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinRequestForMemberResult) as PKT_GetGuildJoinRequestForMemberResult;
        m_Tab4UI.m_GuildJoinRequestScrollView.GuildJoinRequestInfo = packet.GuildJoinRequestList;
        m_Tab4UI.m_GuildJoinRequestScrollView.Initialize();
        m_Tab4UI.m_JoinRequestCount.text = string.Format("{0}",packet.GuildJoinRequestList.Count);
        if ((m_SendPacket & (1 << 3)) != 0)
        {
            return;
        }

        PKT_GetUserInfoResult pkt = cPacketManager.Instance.GetUserInfoResult();
        cLinkManager.Instance.TryGuildJoinRequestForMember(pkt.UserInfoGuild.GuildUID);
    }

    /// <summary>
    /// Sets bit 3 and redraws. The ResultCode is not read here, and the list comes from the cached
    /// packet in InitGuildJoinRequest.
    /// </summary>
    private void OnGetGuildJoinRequestResult()
    {
        m_SendPacket |= 1 << 3;
        InitTab(m_CurrentTab);
        m_Tab4UI.m_Reposition.Reposition();
    }

    /// <summary>
    /// Sends an update only when the toggle differs from the cached AutoJoin. For example, toggle
    /// on and AutoJoin 1 returns at once, while toggle on and AutoJoin 0 sends 1.
    /// </summary>
    public void OnCheckAutoJoin()
    {
        if((m_Tab4UI.m_AutoJoinCheck.value == true ? 1 : 0) == (m_GuildInfo.AutoJoin == 1 ? 1 : 0) )
        {
            return;
        }
        m_AutoJoin = 0;
        if(m_Tab4UI.m_AutoJoinCheck.value == true)
        {
            m_AutoJoin = 1;
        }
        cLinkManager.Instance.TryUpdateAutoJoin(m_AutoJoin);
    }

    private void OnBtnAutoJoinExplanation()
    {
        ToolTipManager.Instance.ShowTextToolTip(m_Tab4UI.m_AutoJoinExplanation, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTOJOIN_EXPLANATION").text); 
    }

    private void OnUpdateGuildAutoJoinResult()
    {
        PKT_UpdateGuildAutoJoinResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpdateGuildAutoJoinResult) as PKT_UpdateGuildAutoJoinResult;

        if(packet.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
            return;
        }
        // The confirmed value goes into the cached member-info packet's guild info. m_GuildInfo
        // was taken from that packet, and the toggle is then set from it.
        PKT_GetGuildInfoForMemberResult packet1 = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        packet1.GuildInfo.AutoJoin = m_AutoJoin;
        m_Tab4UI.m_AutoJoinCheck.value = (m_GuildInfo.AutoJoin == 1 ? true : false);
        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet));
    }

    /// <summary>
    /// Works out how many requests fit in the guild before asking. If current members plus requests
    /// exceed GuildMember_MAX, only the free slots are used; otherwise all requests are used. The
    /// first acceptCount requests, in list order, are queued. Example: max 30, 27 members and 5
    /// requests give 32 &gt; 30, so 3 are accepted. With 25 members and 3 requests, all 3 are
    /// accepted.
    /// </summary>
    private void OnBtnAllAccept()
    {
        PKT_GetGuildJoinRequestForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinRequestForMemberResult) as PKT_GetGuildJoinRequestForMemberResult;
        PKT_GetGuildInfoForMemberResult packet1 = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        int count = packet1.GuildInfo.MemberCount + packet.GuildJoinRequestList.Count;
        int acceptCount = 0;
        if (NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX < count)
        {
            acceptCount = NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX - packet1.GuildInfo.MemberCount;
        }
        else
        {
            acceptCount = packet.GuildJoinRequestList.Count;
        }

        // Zero means no free slot at capacity or an empty request list, so a notice is shown and
        // no dialog opens.
        if (acceptCount == 0)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_ALLACCEPT_MEMBERNO").text);
            return;
        }

        m_AcceptUidList.Clear();
        m_IsAccept = true;
        for (int i = 0; i < acceptCount; ++i)
        {
            m_AcceptUidList.Add(packet.GuildJoinRequestList[i].UserUid);
        }

        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_ALLACCEPT_QUESTION").text, m_AcceptUidList.Count), new Callback(SendGuildAcceptJoin), null, null);
    }

    private void OnBtnRequestAccept(GuildJoinRequestInfo user)
    {
        // The dialog opens before the list is filled, but the send callback only runs when OK is
        // chosen, by which time the list and flag below are set.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_ACCEPT_QUESTION").text, GameUtil.GetNameLimited(user.KaoNick, user.UserUid)), new Callback(SendGuildAcceptJoin), null, null);
        m_IsAccept = true;
        m_AcceptUidList.Clear();
        m_AcceptUidList.Add(user.UserUid);
    }

    private void OnBtnRequestReject(GuildJoinRequestInfo user)
    {
        // Reject uses the same send callback as accept; m_IsAccept set to false is what makes it a
        // rejection.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REJECT_QUESTION").text, GameUtil.GetNameLimited(user.KaoNick, user.UserUid)), new Callback(SendGuildAcceptJoin), null, null);
        m_IsAccept = false;
        m_AcceptUidList.Clear();
        m_AcceptUidList.Add(user.UserUid);
    }

    private void SendGuildAcceptJoin()
    {
        cLinkManager.Instance.TryGuildAcceptJoinRequest(m_IsAccept, m_AcceptUidList);
    }

    /// <summary>
    /// On success, shows a result message, adds accepted users to the cached member list, removes
    /// the handled users from the cached request list, and redraws. The names are looked up before
    /// the removal, which must stay last.
    /// </summary>
    private void OnAcceptGuildJoinRequestResult()
    {
        PKT_AcceptGuildJoinRequestResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_AcceptGuildJoinRequestResult) as PKT_AcceptGuildJoinRequestResult;
        if (result.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
        }

        PKT_GetGuildJoinRequestForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinRequestForMemberResult) as PKT_GetGuildJoinRequestForMemberResult;
        if (result.IsAccept == true)
        {
            // One accepted user gets a message with their name; more than one gets a message with
            // the count instead.
            if (result.UserUidList.Count == 1)
            {
                GuildJoinRequestInfo user = packet.GuildJoinRequestList.Find(rx => rx.UserUid == result.UserUidList[0]);
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_LEADER_ACCEPT_RESULT").text, GameUtil.GetNameLimited(user.KaoNick, user.UserUid)));
            }
            else
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_ALLACCEPT_RESULT").text, result.UserUidList.Count));
                
            }
			
			PKT_GetGuildMemberListResult packet1 = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
            // Each accepted uid still in the request list becomes a new member row with authority
            // 0, zero heart counts, an empty message and the result's JoinTime. Uids with no
            // matching request are skipped.
            for (int i = 0; i < result.UserUidList.Count; ++i)
            {
                GuildJoinRequestInfo request = packet.GuildJoinRequestList.Find(rx => rx.UserUid == result.UserUidList[i]);
                if (request == null)
                {
                    continue;
                }
                GuildMemberInfo member = new GuildMemberInfo();
                member.GuildUid = m_GuildInfo.GuildUid;
                member.UserUid = request.UserUid;
                member.KaoNick = request.KaoNick;
                member.KaoImageUrl = request.KaoImageUrl;
                member.LastLoginPassSec = request.LastLoginPassSec;
                member.CharIndex = request.CharIndex;
                member.Authority = 0;
                member.HeartDonation = 0;
                member.HeartUse = 0;
                member.JoinTime = result.JoinTime;
                member.Msg = string.Empty;
                packet1.GuildMemberList.Add(member);
            }
        }
        else
        {
            // A rejection reports only the first uid in the result, since the reject button queues
            // a single user.
            GuildJoinRequestInfo user = packet.GuildJoinRequestList.Find(rx => rx.UserUid == result.UserUidList[0]);
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_LEADER_REJECT_RESULT").text, GameUtil.GetNameLimited(user.KaoNick, user.UserUid)));
        }
        // Drops every request whose uid the result lists, for both accept and reject.
        packet.GuildJoinRequestList.RemoveAll(rx => result.UserUidList.Contains(rx.UserUid));

        InitTab(m_CurrentTab);
    }

    private void OnBtnJoinRequestHome(GuildJoinRequestInfo info)
    {
        // Same home-info request as the invite tab's visit button, using the requester's uid and
        // nickname.
        cLinkManager.Instance.TryGetBuddyHomeUserInfo(new object[]{info.UserUid , info.KaoNick}); 
    }
    #endregion

    #region Region

    /// <summary>
    /// Serializable so its fields can be set in the Unity inspector. Each of these groups holds one
    /// tab's widgets.
    /// </summary>
    [Serializable]
    public class Tab1UI
    {
        public UISprite m_GuildMark;

        public UILabel m_GuildName;

        public UILabel m_GuildMemberCount;

        public UILabel m_GuildMasterName;

        public UILabel m_GuildHeart;

        public UILabel m_GuildScore;

        public UIInput m_GuildIntroduction;

        public UIInput m_GuildNotice;

        public UIButton m_BtnDonation;

        public UILabel m_LabelHeartDonation;

        public GameObject m_BtnLeaveGuild;

        public GameObject m_BtnWithdrawalGuild;

        public UIRepositionScript m_GuildNameReposition;
    }

    [Serializable]
    public class Tab2UI
    {
        public UISprite m_GuildMark;

        public UILabel m_GuildName;

        public UILabel m_GuildMemberCount;

        public UIRepositionScript m_GuildNameReposition;

        public UILabel m_GuildMasterName;

        public MyGuildMemberScrollView m_GuildMemberScrollView;
    }

    [Serializable]
    public class Tab3UI
    {
        public UILabel m_InviteCount;

        public GuildMyFriendScrollview m_GuildMyFriendScrollView;

        public UIRepositionScript m_Reposition;
    }

    [Serializable]
    public class Tab4UI
    {
        public UILabel m_JoinRequestCount;

        public GuildJoinRequestScrollView m_GuildJoinRequestScrollView;

        /// <summary>
        /// Its value is set from cached AutoJoin in InitGuildJoinRequest and compared against it in
        /// OnCheckAutoJoin.
        /// </summary>
        public UIToggle m_AutoJoinCheck;

        /// <summary>
        /// Anchor object that OnBtnAutoJoinExplanation passes to the tooltip for the auto-join
        /// explanation.
        /// </summary>
        public GameObject m_AutoJoinExplanation;

        public UIRepositionScript m_Reposition;
    }
    #endregion
}
