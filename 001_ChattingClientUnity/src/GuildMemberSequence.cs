/*
 * Runs the guild screen for members, with an info tab and a member list tab. Awake collects their
 * toggles and content objects, which are indexed by TABTYPE value. Opening the window selects the
 * info tab and asks for the member list, and every tab switch also refreshes the heart count and
 * the donation cooldown. Data is read from the result packets that cPacketManager.Allocate
 * returns, and the leave, member list and member message replies are handled in their matching
 * On...Result methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class GuildMemberSequence : GameSeqence
{
	/// <summary>
	/// Filled in Awake. The toggle order under m_TabParent must match the TABTYPE order, because
	/// InitTab indexes by enum value.
	/// </summary>
	private List<UIToggle> m_Tabs;
    /// <summary>
    /// The children of m_TabUIParent in order, so child 0 is the MYGUILD page and child 1 is the
    /// GUILDMEMBER page.
    /// </summary>
    private List<GameObject> m_TabUIObject;
	public GameObject m_TabParent;
	public GameObject m_TabUIParent;

    /// <summary>
    /// Bit flags. Only bit 2 is used: OnGetGuildMemberListResult sets it and SendGuildMemeberList
    /// checks it.
    /// </summary>
    private int m_SendPacket;
	
	private GuildMemberState.TABTYPE m_CurrentTab;

	private GuildMemberState m_state;
    /// <summary>
    /// Set by InitializeGuildInfo. OnBtnLeaveGuild reads GuildName from it, which has a value
    /// because the window always opens on the info tab first.
    /// </summary>
    private GuildInfoForMember m_GuildInfo;

	public UILabel m_GuildHeart;
	public UILabel m_GuildScore;
	public UIButton m_BtnDonation;
	public UILabel m_LabelHeartDonation;

	public GuildMemberMainTab m_tab1_UI;

	[System.Serializable]
	public class Tab2UI
	{
		public UILabel		m_GuildMemberCount;
		public MyGuildMemberScrollView m_GuildMemberScrollView;
		public UIRepositionScript m_membercountParent;
	}
	public Tab2UI m_Tab2UI;
    /// <summary>
    /// The message sent by MyMsgUpdate, kept so the local member list can be updated once the
    /// server confirms.
    /// </summary>
    private string m_MsgValue = string.Empty;

	public GuildMemberState.TABTYPE CurrentTab
	{
		get { return m_CurrentTab; }
	}

	/// <summary>
	/// The lists are created in the constructor so that Awake can add to them.
	/// </summary>
	public GuildMemberSequence()
	{
		m_Tabs = new List<UIToggle>();
        m_TabUIObject = new List<GameObject>();
	}

    private void Awake()
    {
        UIToggle[] comp = m_TabParent.GetComponentsInChildren<UIToggle>(true);
        foreach (UIToggle tgl in comp)
        {
            m_Tabs.Add(tgl);
        }

        for (int i = 0; i < m_TabUIParent.transform.childCount; ++i)
        {
            GameObject obj = m_TabUIParent.transform.GetChild(i).gameObject;
            m_TabUIObject.Add(obj);
        }

        m_Tab2UI.m_GuildMemberScrollView.m_MessageTargetObject = this.gameObject;
    }

	// Use this for initialization
	void Start () {
		if (cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildInfoForMemberResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_GetGuildInfoForMember, (uint)ePacketID.PKT_GetGuildInfoForMemberResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGuildMemberListResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetGuildMemberList, (uint)ePacketID.PKT_GetGuildMemberListResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_UpdateGuildMemberMsgResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_UpdateGuildMemberMsg, (uint)ePacketID.PKT_UpdateGuildMemberMsgResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_LeaveGuildResult, this.gameObject);
            AddPacketAction((uint)ePacketID.PKT_LeaveGuild, (uint)ePacketID.PKT_LeaveGuildResult);
		}
	}

	void OnActivateWindow()
	{
		InitTab(GuildMemberState.TABTYPE.MYGUILD);
		SendGuildMemeberList();//길드멤버리스트
	}
	
	public void InitTab(GuildMemberState.TABTYPE type)
	{
		// With TABTYPE values 0 and 1, this marks the first or second toggle as the active one.
		m_Tabs[(int)type].startsActive = true;

        // Hides every tab page before showing the one for this type, so only one page is visible.
        foreach (GameObject obj in m_TabUIObject)
        {
            obj.gameObject.SetActive(false);
        }

        m_TabUIObject[(int)type].SetActive(true);

		switch(type)
		{
		case GuildMemberState.TABTYPE.MYGUILD:InitMyGuild();	break;
		case GuildMemberState.TABTYPE.GUILDMEMBER:InitGuildMember();	break;
		}
		// The heart count and cooldown are refreshed on every tab change, not only on the info
		// tab.
		GuildHeartCoolTime();
		// Recorded after the tab is built, so the OnBtnTab guards and DataReset see the tab now
		// shown.
		m_CurrentTab = type;
	}

	private void OnBtnTab1()
	{
		// Pressing the tab that is already open does nothing, so the tab is not rebuilt.
		if(m_CurrentTab == GuildMemberState.TABTYPE.MYGUILD)
			return;
		
		InitTab(GuildMemberState.TABTYPE.MYGUILD);
	}
	
	private void OnBtnTab2()
	{
		if(m_CurrentTab == GuildMemberState.TABTYPE.GUILDMEMBER)
			return;
		
		InitTab(GuildMemberState.TABTYPE.GUILDMEMBER);
	}

	private void OnBtnHeartDonation()
	{
		IngamePlay.Instance.GotoGuildHeartDonation();
	}
	

    void InitializeGuildInfo()
    {
        PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
		m_GuildInfo = packet.GuildInfo;
		
		m_tab1_UI.InitializeGuildInfo();
	}

	private void GuildHeartCoolTime()
	{
        PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        m_GuildHeart.text = string.Format("{0}", packet.GuildInfo.GuildHeart);
        // Remaining cooldown in seconds, computed from the two cooldown fields in the player's own
        // member data.
        double time = GameUtil.GetLeftTime(packet.MemberDataSelf.HeartDonationLeftSec, packet.MemberDataSelf.HeartDonationCoolSceneTime);
        // Stops any running timer first, so repeated tab changes never leave two ShowTimer
        // coroutines writing to the label.
        StopCoroutine("ShowTimer");
        if (time > 0)
        {
            StartCoroutine("ShowTimer");
        }
        else
        {
            m_LabelHeartDonation.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_HEART_DONATION").text;
            m_BtnDonation.isEnabled = true;
        }
	}

    /// <summary>
    /// Counts the donation cooldown down every half second, showing hours, minutes and seconds and
    /// keeping the button disabled. For example, 3725 seconds left shows 01:02:05. When the time
    /// reaches zero it restores the donate text and enables the button.
    /// </summary>
    IEnumerator ShowTimer()
    {
        // The packet is fetched once, and each tick recomputes the time left from the same fields.
        PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        while (true)
        {
            double LeftTime = GameUtil.GetLeftTime(packet.MemberDataSelf.HeartDonationLeftSec, packet.MemberDataSelf.HeartDonationCoolSceneTime);
            if (LeftTime <= 0)
                break;
            System.TimeSpan ts = System.TimeSpan.FromSeconds(LeftTime);
            m_LabelHeartDonation.text = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
            m_BtnDonation.isEnabled = false;
            yield return new WaitForSeconds(0.5f);
        }
        m_LabelHeartDonation.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_HEART_DONATION").text;
        m_BtnDonation.isEnabled = true;
    }

	void InitMyGuild()
	{
		InitializeGuildInfo();
	}

	void OnBtnLeaveGuild()
	{
        // The question shows the rejoin wait in whole hours and the guild name. OK calls
        // SendLeaveGuild.
        WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_WITHDRAWAL_QUESTION").text,
            SingletonMonoBehaviour<GuildManager>.Instance.GuildReentranceTime.Hours, m_GuildInfo.GuildName), SendLeaveGuild);

	}

	void SendLeaveGuild()
	{
		cLinkManager.Instance.TryLeaveGuild();
	}

	void OnLeaveGuildResult()
	{
        var result = cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_LeaveGuildResult)) as PKT_LeaveGuildResult;

        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
        }

        // On success, OK on the message returns to the previous screen.
        WindowManager.Instance.MessageBox(string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_WITHDRAWAL_RESULT").text, SingletonMonoBehaviour<GuildManager>.Instance.GuildReentranceTime.Hours), OnReturnBack);

        // Guild chat is left only when the leave succeeds.
        ChatClient.Instance.GuildChattingLeave();
	}


	void InitGuildMember()
	{
		PKT_GetGuildMemberListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		// Shows the number of members in the cached list against the GuildTable maximum.
		m_Tab2UI.m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, packet.GuildMemberList.Count, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);
		
		// The scroll view gets a new list holding the same entries, so reordering it leaves the
		// packet's list as it is.
		m_Tab2UI.m_GuildMemberScrollView.GuildMemberList = new List<GuildMemberInfo>(packet.GuildMemberList);
		m_Tab2UI.m_GuildMemberScrollView.Initialize();

		m_Tab2UI.m_membercountParent.Reposition();

        // Asks for the list again, but once bit 2 is set this call sends nothing.
        SendGuildMemeberList();
	}

	void SendGuildMemeberList()
	{
        // Bit 2 is set by the first member list reply, so after that the list is not requested
        // again while this object exists.
        if ((m_SendPacket & 2) != 0)
            return;

		PKT_GetGuildInfoForMemberResult guildInfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
		// The request uses the GuildUid from the player's own member data.
		cLinkManager.Instance.TryGetGuildMemberList(guildInfo.MemberDataSelf.GuildUid);
	}

	void OnGetGuildMemberListResult()
	{		
		var result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		
        // Only marks the reply as received. InitGuildMember later reads the list from the cached
        // packet.
        m_SendPacket |= 2;
	}
	
	void GuildManagement(GuildMemberInfo member)
	{
		IngamePlay.Instance.GotoGuildManagement(member);
	}

    void MyMsgUpdate(string value)
    {
        m_MsgValue = value;
        cLinkManager.Instance.TryUpdateGuildMemberMsg(value);
    }

    void OnUpdateGuildMemberMsgResult()
    {
        var result = cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_UpdateGuildMemberMsgResult)) as PKT_UpdateGuildMemberMsgResult;

        if (result.ResultCode != (int)cPacket.CoreResultCode.OK)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
            return;
        }

        var memberPacket = cPacketManager.Instance.Allocate((uint)(ePacketID.PKT_GetGuildMemberListResult)) as PKT_GetGuildMemberListResult;
        // Puts the saved message into the player's own entry, matched by UserUid, so the list
        // shows it without a new request.
        memberPacket.GuildMemberList.Find(rx => rx.UserUid == cLinkManager.Instance._UserUID).Msg = m_MsgValue;

        WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result));
    }
}
