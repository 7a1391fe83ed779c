/*
 * Runs the popup for acting on one guild member. Initialize reads the member from
 * GuildManagementState, shows their picture, name and last login, then hides action buttons by the
 * member's rank and by the viewer's own rank. Apart from the two tooltip buttons, each button
 * either sends a request at once or opens an OK/NO modal whose callback sends it. Start registers
 * this object for the result packets, and the result methods report failures in a message box;
 * otherwise they show a result modal and update cached guild data. m_Authority carries the chosen
 * rank from button to send to result.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GuildManagementSequence : GameSeqence
{
    public GameObject m_BtnParent;
    public UIRepositionScript m_UIBtnReposition;
    GuildManagementState m_state;
    public UITexture m_KakaoPicture;
    public UISprite m_KakaoEmpty;
    public UILabel m_LabelNickName;
    public UILabel m_LabelLastLogin;
    /// <summary>
    /// Awake fills this from m_BtnParent's children in hierarchy order, and it is indexed by
    /// e_BtnType. The children must therefore follow the enum's order and number at least MAX,
    /// which is 7.
    /// </summary>
    List<GameObject> m_Btns = new List<GameObject>();
    /// <summary>
    /// Holds the rank chosen by the last rank button. SendAuthority reads it, and
    /// OnUpdateGuildAuthorityResult reads it again.
    /// </summary>
    private int m_Authority;
    public GameObject m_GuildMasterExplanation;
    public GameObject m_ElderExplanationBtn; 
    /// <summary>
    /// Order matters here, because the loops below run from GUILD_MASTER up to MAX and so cover the
    /// four rank buttons and kick.
    /// </summary>
    public enum e_BtnType
    {
        FRIEND_INVEITE,
        HOME_VISIT,
        GUILD_MASTER,
        GUILD_JOINT_MASTER,
        GUILD_ELDER,
        GUILD_MEMBER,
        GUILD_KICK,
        MAX
    }

    void Awake()
    {
        for (int i = 0; i < m_BtnParent.transform.childCount; i++ )
        {
            m_Btns.Add(m_BtnParent.transform.GetChild(i).gameObject);
        }

    }

    void Start()
    {
        // With no packet manager, nothing is registered.
        if(cPacketManager.Instance != null)
        {
            cPacket.AddEventPanel((uint)ePacketID.PKT_RequestBuddyResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_RequestBuddy, (uint)ePacketID.PKT_RequestBuddyResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_UpdateGuildAuthorityResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_UpdateGuildAuthority, (uint)ePacketID.PKT_UpdateGuildAuthorityResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_KickOutGuildMemberResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_KickOutGuildMember, (uint)ePacketID.PKT_KickOutGuildMemberResult);            
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetBuddyHomeUserInfo, (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_RequestBuddyResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_RequestBuddy, (uint)ePacketID.PKT_RequestBuddyResult);            
        }

    }

    /// <summary>
    /// The view is rebuilt each time the window activates.
    /// </summary>
    void OnActivateWindow()
    {
        Initialize();
    }

    void Initialize()
    {
        // m_state is assigned here, so the button handlers rely on Initialize having run first.
        m_state = (GuildManagementState)MyGameState;
        SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, m_state.m_MemberInfo.KaoImageUrl, new Vector2(75, 75));
        m_LabelNickName.text = GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid);
        // LastLoginPassSec is a count of seconds, so 90000 becomes one day and one hour.
        TimeSpan time = TimeSpan.FromSeconds(m_state.m_MemberInfo.LastLoginPassSec);
        SingletonMonoBehaviour<FriendManager>.Instance.SetFriendLastLoginLabel(m_LabelLastLogin, time);
        // The viewer's own membership comes from the cached guild-info result, and its Authority
        // drives the second switch.
        PKT_GetGuildInfoForMemberResult result = (PKT_GetGuildInfoForMemberResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult);
        // The first pass hides the button for the rank the member already holds, so a rank is
        // never offered to its current holder. Any other authority value hides nothing here.
        switch ((GuildAuthorityType)m_state.m_MemberInfo.Authority)
        {
            case GuildAuthorityType.GUILD_MEMBER:
                m_Btns[(int)e_BtnType.GUILD_MEMBER].SetActive(false);
                break;
            case GuildAuthorityType.GUILD_MASTER:
                m_Btns[(int)e_BtnType.GUILD_MASTER].SetActive(false);
                break;
            case GuildAuthorityType.GUILD_JOINT_MASTER:
                m_Btns[(int)e_BtnType.GUILD_JOINT_MASTER].SetActive(false);
                break;
            case GuildAuthorityType.GUILD_ELDER:
                m_Btns[(int)e_BtnType.GUILD_ELDER].SetActive(false);
                break;
        }
        switch ((GuildAuthorityType)result.MemberDataSelf.Authority)
        {
            case GuildAuthorityType.GUILD_MEMBER:
                // A plain member keeps only friend invite and home visit, because every button
                // from GUILD_MASTER through GUILD_KICK is hidden.
                for (e_BtnType i = e_BtnType.GUILD_MASTER; i < e_BtnType.MAX; i++)
                {
                    m_Btns[(int)i].SetActive(false);
                }
                    break;
            // A guild master keeps every button the first pass left visible.
            case GuildAuthorityType.GUILD_MASTER:
                    break;
            // A joint master cannot grant master or joint master, and facing a master or another
            // joint master loses all rank and kick buttons. For example, a joint master viewing an
            // elder sees friend invite, home visit, member and kick after both passes.
            case GuildAuthorityType.GUILD_JOINT_MASTER:
                    m_Btns[(int)e_BtnType.GUILD_MASTER].SetActive(false);
                    m_Btns[(int)e_BtnType.GUILD_JOINT_MASTER].SetActive(false);
                    if (m_state.m_MemberInfo.Authority == (int)GuildAuthorityType.GUILD_MASTER || m_state.m_MemberInfo.Authority == (int)GuildAuthorityType.GUILD_JOINT_MASTER)
                    {
                        for (e_BtnType i = e_BtnType.GUILD_MASTER; i < e_BtnType.MAX; i++)
                        {
                            m_Btns[(int)i].SetActive(false);
                        }
                    }
                    break;
            // An elder loses every rank and kick button, then gets kick back only when facing a
            // plain member. This is the only place a button is re-activated.
            case GuildAuthorityType.GUILD_ELDER:
                for (e_BtnType i = e_BtnType.GUILD_MASTER; i < e_BtnType.MAX; i++)
                {
                    m_Btns[(int)i].SetActive(false);
                }
                    if (m_state.m_MemberInfo.Authority == (int)GuildAuthorityType.GUILD_MEMBER)
                    {
                        m_Btns[(int)e_BtnType.GUILD_KICK].SetActive(true);
                    }
                    break;
        }
        // Runs after all the toggling, so the layout counts only the buttons still active.
        m_UIBtnReposition.Reposition();
        m_UIBtnReposition.SetBackGround();
    }
    void OnBtnFriendInvite()
    {
        // The REQUEST_FRIEND text is formatted with the member's limited name, and
        // SendRequestBuddy is handed to the modal as its callback.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REQUEST_FRIEND").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), SendRequestBuddy);

    }
    void SendRequestBuddy()
    {
        cLinkManager.Instance.TryRequestBuddy(new object[] { m_state.m_MemberInfo.UserUid, string.Empty, true });
    }
    void OnRequestBuddyResult()
    {
        PKT_RequestBuddyResult result = (PKT_RequestBuddyResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestBuddyResult);
        // Only failure is handled, and success shows nothing further.
        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
            return;
        }
    }
    void OnBtnHomeVisit()
    {
        // Sends the request directly, without a confirmation modal.
        cLinkManager.Instance.TryGetBuddyHomeUserInfo(new object[] { m_state.m_MemberInfo.UserUid, m_state.m_MemberInfo.KaoNick });
    }
    void OnGetBuddyHomeUserInfo()
    {
        PKT_GetBuddyHomeUserInfoResult result = (PKT_GetBuddyHomeUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);
        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
            return;
        }
        // Moves to the friend's home only after a successful result.
        IngamePlay.Instance.GotoFriendHome();

    }
    void OnBtnGuildMaster()
    {
        // Each rank button stores its rank before opening the modal, so the value sent and the
        // result text both follow the last button pressed.
        m_Authority = (int)GuildAuthorityType.GUILD_MASTER;
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTHORITY_MASTER").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), SendAuthority);
    }
    void OnBtnGuildJointMaster()
    {
        m_Authority = (int)GuildAuthorityType.GUILD_JOINT_MASTER;
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTHORITY_JOINT_MASTER").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), SendAuthority);
    }
    void OnBtnGuildElder()
    {
        m_Authority = (int)GuildAuthorityType.GUILD_ELDER;
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTHORITY_ELDER").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), SendAuthority);
    }
    void OnBtnGuildMember()
    {
        m_Authority = (int)GuildAuthorityType.GUILD_MEMBER;
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTHORITY_MEMBER").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), SendAuthority);
    }
    void SendAuthority()
    {
        cLinkManager.Instance.TryGuildUpdateAuthority(new object[] { m_Authority, m_state.m_MemberInfo.UserUid });
    }
    void OnUpdateGuildAuthorityResult()
    {
        PKT_UpdateGuildAuthorityResult recv = (PKT_UpdateGuildAuthorityResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpdateGuildAuthorityResult);
        if (recv.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recv, null));
            return;
        }
        // The result text follows the requested rank. After handing over master, the modal leads
        // to GotoGuild, while the other ranks lead to OnReturnBack.
        switch ((GuildAuthorityType)m_Authority)
        {
            case GuildAuthorityType.GUILD_MASTER:
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable,GameMessage>.GetProperty("GUILD_AUTHORITY_MASTER_RESULT").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), SingletonMonoBehaviour<GuildManager>.Instance.GotoGuild);
                break;
            case GuildAuthorityType.GUILD_JOINT_MASTER:
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTHORITY_JOINT_MASTER_RESULT").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), OnReturnBack);
                break;
            // For example, when a plain member is promoted to elder, m_Authority is GUILD_ELDER,
            // so GUILD_AUTHORITY_ELDER_RESULT is shown with their name.
            case GuildAuthorityType.GUILD_ELDER:
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTHORITY_ELDER_RESULT").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), OnReturnBack);
                break;
            case GuildAuthorityType.GUILD_MEMBER:
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_AUTHORITY_MEMBER_RESULT").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), OnReturnBack);
                break;          
        }
        // Copies Authority from the packet object the manager returns for the request ID into the
        // cached member info. The next Initialize reads that value to choose which buttons to
        // hide.
        PKT_UpdateGuildAuthority recv2 = (PKT_UpdateGuildAuthority)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UpdateGuildAuthority);
        m_state.m_MemberInfo.Authority = recv2.Authority;
    }
    void OnBtnGuildKick()
    {
        // The confirmation names the member through GUILD_KICK_QUESTION, and SendKick is the
        // modal's callback.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_KICK_QUESTION").text, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), SendKick);
    }
    void SendKick()
    {
          cLinkManager.Instance.TryGuildKickOutMember(new object[] {m_state.m_MemberInfo.UserUid});
    }
    void OnKickOutGuildMemberResult()
    {
        PKT_KickOutGuildMemberResult result = (PKT_KickOutGuildMemberResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_KickOutGuildMemberResult);
        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
            return;
        }
        // The success text comes from the result table with the member's name, then passes through
        // string.Format with no arguments.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(PacketResultMessageTable.Msg(result, GameUtil.GetNameLimited(m_state.m_MemberInfo.KaoNick, m_state.m_MemberInfo.UserUid)), new object[0]),OnReturnBack);
        // Removes the kicked member from the cached member list by UserUid, then sets the guild's
        // cached MemberCount to the list's new size.
        PKT_GetGuildMemberListResult recv = (PKT_GetGuildMemberListResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult);
        recv.GuildMemberList.RemoveAll(rx => rx.UserUid == m_state.m_MemberInfo.UserUid);
        PKT_GetGuildInfoForMemberResult result2 = (PKT_GetGuildInfoForMemberResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult);
        result2.GuildInfo.MemberCount = recv.GuildMemberList.Count;
    }

    void OnBtnElderExplanation()
    {
        // The tooltip is anchored on the explanation button object.
        ToolTipManager.Instance.ShowTextToolTip(
                    m_ElderExplanationBtn,
                    Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_ELDER_EXPLANATION").text);

    }

    void OnBtnJointMasterExplanation()
    {
        ToolTipManager.Instance.ShowTextToolTip(
                    m_GuildMasterExplanation,
                    Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_JOINT_MASTER_EXPLANATION").text);
    }
}
