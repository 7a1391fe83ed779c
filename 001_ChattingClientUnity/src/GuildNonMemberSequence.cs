/*
 * Guild screen for a player outside any guild, with two tabs: recommended guilds, and the player's
 * pending join requests and invites. Button handlers send requests through cLinkManager, and Start
 * registers this object for each result packet. The matching On...Result handler reads the packet
 * from cPacketManager, updates the scroll views or the join list, and redraws the current tab.
 * Child items send their clicks here by SendMessage because Awake makes this object their message
 * target. m_RequestGuildUID and m_InviteGuildName carry the guild chosen in a confirmation modal
 * into the send callback and the result handler that follow.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GuildNonMemberSequence : GameSeqence
{
    /// <summary>
    /// Number of guilds asked for in each recommend-list request.
    /// </summary>
    private const int RECOMMEND_COUNT = 10;
    /// <summary>
    /// Parent of the tab toggles. Their hierarchy order must match TABTYPE values, because InitTab
    /// indexes m_Tabs by the enum.
    /// </summary>
    public GameObject m_TabParent = null;
    /// <summary>
    /// Parent whose direct children are the tab pages, also indexed by TABTYPE: child 0 is the
    /// recommend page and child 1 is the request page.
    /// </summary>
    public GameObject m_ToggleObjects = null;
    List<UIToggle> m_Tabs = null;
    List<GameObject> m_ToggleObjectList = null;
    /// <summary>
    /// Bit set of lists already received, one bit per tab (1 << TABTYPE), so the recommend list
    /// is fetched only once.
    /// </summary>
    int m_SendPacket = 0;

    public UILabel m_FindGuildName;
    public UILabel m_LabelRequestJoin;

    /// <summary>
    /// Starts at MAX, a value no tab uses, until InitTab records the first tab actually shown.
    /// </summary>
    GuildNonMemberState.TABTYPE m_CurrentTab = GuildNonMemberState.TABTYPE.MAX;
    public GuildNonMemberState.TABTYPE CurrentTab {
        get { return m_CurrentTab; }        
    }
    /// <summary>
    /// The nested groups are serializable so the inspector can assign each tab's scroll view.
    /// </summary>
    [System.Serializable]
    public class Tab1UI
    {
        public RecommendGuildScrollView m_RecommendGuild;
    }

    [System.Serializable]
    public class Tab2UI
    {
        public RequestJoinGuildScrollView m_RequestJoin;
    }
    
    public Tab1UI m_Tab1UI;
    public Tab2UI m_Tab2UI;

    /// <summary>
    /// Guild picked in the last delete or invite modal. It is read later by the send callbacks and
    /// by OnAcceptInviteGuildResult.
    /// </summary>
    private long m_RequestGuildUID = 0;
    /// <summary>
    /// Name of the invited guild, kept so the accept or reject result message can show it after the
    /// reply arrives.
    /// </summary>
    private string m_InviteGuildName = string.Empty;

    void Awake()
    {
        m_InviteGuildName = string.Empty;
        m_Tabs = new List<UIToggle>();
        // Passing true includes inactive children, so toggles on hidden tabs are collected too.
        UIToggle[] tabMaterial = m_TabParent.GetComponentsInChildren<UIToggle>(true);
        foreach (UIToggle toggle in tabMaterial)
        {
            m_Tabs.Add(toggle);
        }

        m_ToggleObjectList = new List<GameObject>();
        // Only direct children are taken, in hierarchy order.
        for (int i = 0; i < m_ToggleObjects.transform.childCount; i++)
        {
            GameObject obj = m_ToggleObjects.transform.GetChild(i).gameObject;
            m_ToggleObjectList.Add(obj);
        }

        // Routes item clicks from both scroll views to this object's handlers.
        m_Tab1UI.m_RecommendGuild.m_MessageTargetObject = this.gameObject;
        m_Tab2UI.m_RequestJoin.m_MessageTargetObject = this.gameObject;
    }

    void Start()
    {
        // Nothing is registered when no packet manager exists.
        if (cPacketManager.Instance != null)
        {
            // Each pair subscribes this object to a result packet and pairs the request ID with
            // its result ID.
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetRecommendGuildListResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetRecommendGuildList, (uint)ePacketID.PKT_GetRecommendGuildListResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildJoinListForUserResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildJoinListForUser, (uint)ePacketID.PKT_GetGuildJoinListForUserResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_FindGuildResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_FindGuild, (uint)ePacketID.PKT_FindGuildResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildJoinListForUserResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildJoinListForUser, (uint)ePacketID.PKT_GetGuildJoinListForUserResult);
            
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildInfoForUserResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildInfoForUser, (uint)ePacketID.PKT_GetGuildInfoForUserResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_AcceptInviteGuildResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_AcceptInviteGuild, (uint)ePacketID.PKT_AcceptInviteGuildResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_RequestJoinGuildResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_RequestJoinGuild, (uint)ePacketID.PKT_RequestJoinGuildResult);
            
            cPacket.AddEventPanel((uint)ePacketID.PKT_JoinGuildImmadiatelyResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_JoinGuildImmadiately, (uint)ePacketID.PKT_JoinGuildImmadiatelyResult);
        }
    }

    /// <summary>
    /// Runs when the window becomes active. It requests the join list and always reopens on the
    /// recommend tab.
    /// </summary>
    void OnActivateWindow()
    {
        Initialize();
        InitTab(GuildNonMemberState.TABTYPE.RecommendGuild);
    }

    void Initialize()
    {
        // The reply is handled in OnGetGuildJoinListForUserResult, which fills the request tab and
        // the count label.
        cLinkManager.Instance.TryGetGuildJoinListForUser();
    }

    public void InitTab(GuildNonMemberState.TABTYPE type)
    {
        // startsActive is the initial state of this NGUI toggle, set for the chosen tab.
        m_Tabs[(int)type].startsActive = true;

        // The count comes from GuildJoinDic of the packet returned for the join-list result ID.
        // OnRequestJoinGuildResult and OnAcceptInviteGuildResult obtain the same packet ID and
        // edit that dictionary before calling InitTab.
        PKT_GetGuildJoinListForUserResult pktjoinresult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinListForUserResult) as PKT_GetGuildJoinListForUserResult;
        // Example: if the GUILD_REQUEST_COUNT text is "Requests {0}" and the dictionary holds 3
        // entries, the label reads "Requests 3".
        m_LabelRequestJoin.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST_COUNT").text, pktjoinresult.GuildJoinDic.Count);

        // Hides every page, then shows only the page at this tab's index.
        foreach (GameObject obj in m_ToggleObjectList)
        {
            obj.SetActive(false);
        }
        m_ToggleObjectList[(int)type].gameObject.SetActive(true);

        // MAX matches no case, so no scroll view is set up for it.
        switch (type)
        {
            case GuildNonMemberState.TABTYPE.RecommendGuild:
                {
                    InitRecommendGuildScrollView();
                }
                break;
            case GuildNonMemberState.TABTYPE.RequestJoin:
                {
                    InitRequestJoinScrollView();
                }
                break;	 
        }
        // This is recorded last, so OnTab1 and OnTab2 compare against the tab that is actually
        // shown.
        m_CurrentTab = type;
    }

    /// <summary>
    /// Tab toggle callback. Clicking the tab that is already shown does nothing.
    /// </summary>
    void OnTab1()
    {
        if (m_CurrentTab == GuildNonMemberState.TABTYPE.RecommendGuild) return;
        InitTab(GuildNonMemberState.TABTYPE.RecommendGuild);
    }

    void OnTab2()
    {
        if (m_CurrentTab == GuildNonMemberState.TABTYPE.RequestJoin) return;
        InitTab(GuildNonMemberState.TABTYPE.RequestJoin);
    }
    void InitRecommendGuildScrollView()
    {
        // The view is redrawn from the list it already holds before the code decides whether to
        // fetch a new one.
        m_Tab1UI.m_RecommendGuild.Initialize();
        // Once the first reply sets this bit, later tab switches reuse the cached list, and only
        // OnBtnUpdateRecommendGuild fetches again. RecommendGuild is 0, so the bit tested is 1 <<
        // 0 = 1.
        if ((m_SendPacket & (1 << (int)GuildNonMemberState.TABTYPE.RecommendGuild)) != 0)
            return;

        cLinkManager.Instance.TryGetRecommendGuildList(RECOMMEND_COUNT);
    }
    
    void OnBtnFindGuild()
    {
        // Empty search text shows a prompt modal instead of sending a request.
        if (string.IsNullOrEmpty(m_FindGuildName.text))
        {
            WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOK,
                Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_FIND_NAME_INPUT").text,
                null, null, null);
            return;
        }

        cLinkManager.Instance.TryFindGuild(m_FindGuildName.text);
    }

    /// <summary>
    /// On success this opens the guild info screen and hides this window. Any other result code
    /// shows the server's message and leaves the screen as it is.
    /// </summary>
    void OnFindGuildResult()
    {
        PKT_FindGuildResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindGuildResult) as PKT_FindGuildResult;
        if ((int)PKT_FindGuildResult.e_ResultCode.SUCCESS != pkt.ResultCode)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt));
            return;
        }
        IngamePlay.Instance.GotoGuildInfo(pkt.GuildInfo);
        gameObject.SetActive(false);
    }

    void OnBtnCreateGuild()
    {
        IngamePlay.Instance.GotoGuildCreate();
    }

    /// <summary>
    /// Refresh button. It always requests a new list and skips the m_SendPacket check.
    /// </summary>
    void OnBtnUpdateRecommendGuild()
    {
        cLinkManager.Instance.TryGetRecommendGuildList(RECOMMEND_COUNT);        
    }

    /// <summary>
    /// Sets the fetched bit, then swaps in the new list and redraws the recommend view.
    /// </summary>
    void OnGetRecommendGuildListResult()
    {
        PKT_GetRecommendGuildListResult resultpkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendGuildListResult) as PKT_GetRecommendGuildListResult;
        m_SendPacket |= (1 << (int)GuildNonMemberState.TABTYPE.RecommendGuild);
        
        // Replaces the list reference; the scroll view reads its Count in InitDataInfinite.
        m_Tab1UI.m_RecommendGuild.GuildRecommendList = resultpkt.GuildSimpleList;
        m_Tab1UI.m_RecommendGuild.Initialize();
    }

    /// <summary>
    /// RecommendGuildItem and RequestJoinGuildItem both send this with a guild uid. The reply is
    /// handled in OnGetGuildInfoForUserResult.
    /// </summary>
    void OnBtnGuildInfo(long GuildUid)
    {
        cLinkManager.Instance.TryGuildInfoUser(GuildUid);
    }

    void OnGetGuildInfoForUserResult()
    {
        PKT_GetGuildInfoForUserResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForUserResult) as PKT_GetGuildInfoForUserResult;
        if (pkt.ResultCode != (int)PKT_GetGuildInfoForUserResult.e_ResultCode.SUCCESS)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt));
            return;
        }
        IngamePlay.Instance.GotoGuildInfo(pkt.GuildInfo);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Picks the first guild in the last recommend list that has auto-join on (AutoJoin == 1) and a
    /// free slot (MemberCount below GUILD_MEMBERMAX). Example: with a max of 30, a guild at 29
    /// members qualifies and a guild at 30 does not. If no guild qualifies, uid 0 is sent.
    /// </summary>
    void OnBtnJoinGuildImmadiately()
    {
        PKT_GetRecommendGuildListResult recommendpkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendGuildListResult) as PKT_GetRecommendGuildListResult;
        long guilduid = 0;
        // Exists runs first with the same predicate, so Find cannot return null on the next line.
        if (recommendpkt.GuildSimpleList.Exists(rx => rx.AutoJoin == 1 && rx.MemberCount < GuildManager.Instance.GUILD_MEMBERMAX))
        {
            guilduid = recommendpkt.GuildSimpleList.Find(rx => rx.AutoJoin == 1 && rx.MemberCount < GuildManager.Instance.GUILD_MEMBERMAX).GuildUid;
        }

        cLinkManager.Instance.TryJoinGuildImmadiately(guilduid);
    }

    void OnJoinGuildImmadiatelyResult()
    {
        
        PKT_JoinGuildImmadiatelyResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_JoinGuildImmadiatelyResult) as PKT_JoinGuildImmadiatelyResult;
        // Any code other than success or the daily re-join limit shows the server message and
        // stops.
        if (pkt.ResultCode != (int)PKT_JoinGuildImmadiatelyResult.e_ResultCode.SUCCESS && pkt.ResultCode != (int)PKT_JoinGuildImmadiatelyResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt));
            return;
        }

        if (pkt.ResultCode == (int)PKT_JoinGuildImmadiatelyResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
        {
            // The daily-limit message is filled with the remaining wait, which GameUtil.GetTimeStr
            // builds from RejoinLeftSec.
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt, GameUtil.GetTimeStr(pkt.RejoinLeftSec)));
            return;
        }

        // On success the message shows the joined guild's name, and its OK button calls
        // GuildManager.GotoGuild.
        WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOK,
                string.Format(PacketResultMessageTable.Msg(pkt), pkt.GuildName),
                SingletonMonoBehaviour<GuildManager>.Instance.GotoGuild,
                null, null);

        // Joins the guild chat room using the guild uid the MODIFY_GUILD notify brought.
        long GuildUid = cPacket.Notify_nfo.GetNotifyInfo<long>(net.fenreto.dreamc.proto.NotifyType.MODIFY_GUILD);
        ChatClient.Instance.GuildChattingJoin(GuildUid.ToString());
    }

    /// <summary>
    /// Redraws the view with the list it holds, then asks the server for a fresh list.
    /// </summary>
    void InitRequestJoinScrollView()
    {
        m_Tab2UI.m_RequestJoin.Initialize();
        cLinkManager.Instance.TryGetGuildJoinListForUser();
    }

    void OnGetGuildJoinListForUserResult()
    {
        PKT_GetGuildJoinListForUserResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinListForUserResult) as PKT_GetGuildJoinListForUserResult;

        // The GuildJoinInfolist setter sorts the new list by RequestType before it is drawn.
        m_Tab2UI.m_RequestJoin.GuildJoinInfolist = pkt.GuildJoinDic.Values.ToList();
        m_Tab2UI.m_RequestJoin.Initialize();
        m_LabelRequestJoin.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST_COUNT").text, pkt.GuildJoinDic.Count);
    }

    /// <summary>
    /// Stores the guild uid so the OK callback can cancel this request. Choosing NO sends nothing.
    /// </summary>
    void OnBtnRequestDelete(GuildJoinInfoForUser guildinfo)
    {
        m_RequestGuildUID = guildinfo.GuildUid;
        WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOKNO,
                string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST_DELETE_QUESTION").text, guildinfo.GuildName),
                SendRequstDelete,
                null, null);
    }

    void SendRequstDelete()
    {
        // The second argument is false here. OnRequestJoinGuildResult removes the entry when the
        // reply's IsRequest is false.
        cLinkManager.Instance.TryGuildRequestJoin(m_RequestGuildUID, false);
    }

    /// <summary>
    /// Updates the join list locally and does not fetch it again.
    /// </summary>
    void OnRequestJoinGuildResult()
    {
        PKT_RequestJoinGuildResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestJoinGuildResult) as PKT_RequestJoinGuildResult;
        if (pkt.ResultCode != (int)PKT_RequestJoinGuildResult.e_ResultCode.SUCCESS && pkt.ResultCode != (int)PKT_RequestJoinGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt));
            return;
        }
        
        if(pkt.ResultCode == (int)PKT_RequestJoinGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt, GameUtil.GetTimeStr(pkt.RejoinLeftSec)));
            return;
        }

        PKT_GetGuildJoinListForUserResult pktjoinresult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinListForUserResult) as PKT_GetGuildJoinListForUserResult;
        // A new request adds an entry with only its uid and REQUEST type set.
        if (pkt.IsRequest)
        {
            GuildJoinInfoForUser joininfo = new GuildJoinInfoForUser();
            joininfo.GuildUid = pkt.GuildUid;
            joininfo.RequestType = (int)GuildJoinInfoForUser.e_RequestType.REQUEST;
            pktjoinresult.GuildJoinDic.Add(joininfo.GuildUid, joininfo);
        }
        else
        {
            pktjoinresult.GuildJoinDic.Remove(pkt.GuildUid);
        }

        // Redraws the current tab, which also refreshes the request count label.
        InitTab(m_CurrentTab);
    }

    /// <summary>
    /// Keeps both values: the uid for SendInviteGuildJoin and the name for the result message.
    /// </summary>
    void OnBtnGuildInviteJoin(GuildJoinInfoForUser guildinfo)
    {
        m_InviteGuildName = guildinfo.GuildName;
        m_RequestGuildUID = guildinfo.GuildUid;
        WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOKNO,
                string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INVITE_QUESTION").text, guildinfo.GuildName),
                SendInviteGuildJoin,
                null, null);
    }

    void SendInviteGuildJoin()
    {
        // true accepts the invite from the guild stored in m_RequestGuildUID.
        cLinkManager.Instance.TryGuildAccept(true, m_RequestGuildUID);
    }

    /// <summary>
    /// Same bookkeeping as an invite accept, but the OK button sends a rejection.
    /// </summary>
    void OnBtnInviteDelete(GuildJoinInfoForUser guildinfo)
    {
        m_InviteGuildName = guildinfo.GuildName;
        m_RequestGuildUID = guildinfo.GuildUid;
        WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOKNO,
                string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INVITE_DELETE_QUESTION").text, guildinfo.GuildName),
                SendInviteDelete,
                null, null);
    }

    void SendInviteDelete()
    {
        cLinkManager.Instance.TryGuildAccept(false, m_RequestGuildUID);
    }

    /// <summary>
    /// An accepted invite offers to move to the guild. A rejected invite is removed from the join
    /// list. Both paths end by redrawing the current tab.
    /// </summary>
    void OnAcceptInviteGuildResult()
    {
        PKT_AcceptInviteGuildResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_AcceptInviteGuildResult) as PKT_AcceptInviteGuildResult;
        if (pkt.ResultCode != (int)PKT_AcceptInviteGuildResult.e_ResultCode.SUCCESS && pkt.ResultCode != (int)PKT_AcceptInviteGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt));
            return;
        }

        if (pkt.ResultCode == (int)PKT_AcceptInviteGuildResult.e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt, GameUtil.GetTimeStr(pkt.RejoinLeftSec)));
            return;
        }

        PKT_GetGuildJoinListForUserResult pktjoinresult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildJoinListForUserResult) as PKT_GetGuildJoinListForUserResult;

        if (pkt.IsAccept)
        {
            // The OK button calls GuildManager.GotoGuild. In this branch the invite entry is not
            // removed from the join list.
            WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOK,
                string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_USER_ACCEPT_RESULT").text, m_InviteGuildName),
                SingletonMonoBehaviour<GuildManager>.Instance.GotoGuild,
                null, null);
        }
        else
        {
            WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOK,
                string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_USER_REJECT_RESULT").text, m_InviteGuildName),
                null, null, null);
            pktjoinresult.GuildJoinDic.Remove(m_RequestGuildUID);
        }
        InitTab(m_CurrentTab);
    }
}
