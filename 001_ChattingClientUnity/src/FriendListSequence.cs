/*
 * Runs the three-tab friend window. Tab 1 lists current friends with sorting and batch energy
 * mail. Tab 2 shows Facebook friends. Tab 3 shows friend requests, recommendations and a name
 * search. InitTab is the single entry point: it shows one tab body, runs that tab's initializer,
 * refreshes the new-request badge and records the current tab. Requests go out through
 * cLinkManager Try* calls, and the result handlers read their packets through
 * cPacketManager.Allocate before redrawing the scroll views. Awake points each of those views'
 * message target at this object.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class FriendListSequence : GameSeqence
{
	/// <summary>
	/// Bit positions in m_SortType. Each value picks the field that one sort button orders by.
	/// </summary>
	public enum SortType
	{
		Trophy,
		MarkGrade,
		LastLogin,
		Name,
	}

	/// <summary>
	/// Serializable so the tab's widgets can be wired in the Unity inspector.
	/// </summary>
	[System.Serializable]
	public class Tab1UI
	{
		public UIToggle m_FriendCheck;
		public UILabel m_FriendCount;
		public UILabel m_FriendComent;
		public UIRepositionScript m_Reposition;
		public FriendScrollView m_FriendScrollView;
		/// <summary>
		/// UserUIDs of friends ticked for energy mail. GameFriendCheck fills it and
		/// OnBtnCheckSendEnergyMail sends it.
		/// </summary>
		public System.Collections.Generic.List<long> m_CheckList = new System.Collections.Generic.List<long>();
	}

	[System.Serializable]
	public class Tab2UI
	{
		public UIInput		  m_FindNameInput;
		public GameObject	  m_SocialLogin;
		public SocialGameFriendScrollView m_SocialGameFriendScrollView;
		public GameObject     m_FriendInviteObj;
		public GameObject	  facebookReward;
		public GameObject	  m_FriendFindObj;
	}

	[System.Serializable]
	public class Tab3UI
	{
		public UILabel		  m_LabelRequestCount;
		public UIInput		  m_FriendFindInput;
		public AgreeScrollView m_AgreeScrollView;
		public RecommendScrollView m_RecommendScrollView;
	}

	/// <summary>
	/// One direction bit per SortType. A clear bit means the next press sorts ascending and a set
	/// bit means descending. Each press flips only its own bit.
	/// </summary>
	private int						m_SortType = 0;
	/// <summary>
	/// Time.time of the last recommend request. OnUpdateRecommend uses it to allow at most one
	/// request per second.
	/// </summary>
	private float					UdpateTime;

	public GameObject				m_FriendRequestNew;

	/// <summary>
	/// Updated only at the end of InitTab, so while a tab initializer runs it still holds the
	/// previous tab.
	/// </summary>
	private FriendListUIState.TABTYPE m_CurrentTab;

	public Tab1UI					m_Tab1; 
	public Tab2UI					m_Tab2;
	public Tab3UI					m_Tab3;
	/// <summary>
	/// Both lists are indexed by TABTYPE value, so their order must match the enum.
	/// </summary>
	public List<UIToggle>			m_Tabs = new System.Collections.Generic.List<UIToggle>();
	public List<GameObject>			m_TabUIObject = new System.Collections.Generic.List<GameObject>();
	/// <summary>
	/// Bit (1 &lt;&lt; tab) is set once that tab's scroll view has had its full Initialize.
	/// </summary>
	private int						m_SetInitialize;
	/// <summary>
	/// Bit (1 &lt;&lt; GameFriendInvite) is set after a successful recommend result. Reopening tab
	/// 3 then redraws that data instead of requesting again.
	/// </summary>
	private int						m_SendPacket;
	private List<SocialUserInfo>	m_UserList = new List<SocialUserInfo>();

	#region GAME_FRIEND

	private void InitializeMyFriend()
	{
		// The list is rebuilt from FriendManager on every call, so an earlier sort order is lost
		// on re-entry.
		m_Tab1.m_FriendScrollView.BuddyList = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.ToList();

		// On the first visit the view gets a full Initialize plus a request-list fetch. Later
		// visits only Reset the existing view over the new list.
		if((m_SetInitialize & (1 << (int)(FriendListUIState.TABTYPE.MYFriend))) == 0)
		{
			m_Tab1.m_FriendScrollView.Initialize();
			cLinkManager.Instance.TryGetRequestBuddyList();
			SetInitialize(FriendListUIState.TABTYPE.MYFriend);	
		}
		else
			m_Tab1.m_FriendScrollView.Reset();

		// Current friend count shown against the FRIEND_MAXCOUNT table value.
		m_Tab1.m_FriendCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAME_FRIEND_COUNT").text,
			m_Tab1.m_FriendScrollView.BuddyList.Count, (int)FriendManagementTable.GetVariable(FriendManagementTable.e_ValueType.FRIEND_MAXCOUNT));

		m_Tab1.m_FriendComent.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAME_FRIEND_COMENT").text, (int)FriendManagementTable.GetVariable(FriendManagementTable.e_ValueType.ONEDAY_DeleteCount));

		m_Tab1.m_Reposition.Reposition();
	}

	private void OnBtnCheckSendEnergyMail()
	{
		// An empty checklist stops here, before any packet is sent.
		if(m_Tab1.m_CheckList.Count == 0)
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("CHECKFRIENDZERO").text);
			return;
		}
		cLinkManager.Instance.TrySendEnergyMail(m_Tab1.m_CheckList);
	}

	private	void OnRemoveBuddyResult()
	{
		// Any nonzero ResultCode is an error: its message is shown and nothing is removed.
		PKT_RemoveBuddyResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RemoveBuddyResult) as PKT_RemoveBuddyResult;
		if (recv.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recv));	
			return;
		}
		// The removed ID comes from the PKT_RemoveBuddy object Allocate returns, not from the
		// result packet. The tab is then rebuilt from the shortened dictionary through the Reset
		// path.
		PKT_RemoveBuddy send = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RemoveBuddy) as PKT_RemoveBuddy;
		SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Remove(send.UserID);
		InitializeMyFriend();
	}

	public void GameFriendCheck()
	{
		// Refresh the list first so the check pass sees the current friends.
		m_Tab1.m_FriendScrollView.BuddyList = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.ToList();

		if(m_Tab1.m_FriendCheck.value == true)
		{
			m_Tab1.m_CheckList.Clear();

			// With the toggle on, add every friend for which IsEnergyMailCoolTime returns true and
			// skip the rest.
			foreach(BuddyInfo buddy in m_Tab1.m_FriendScrollView.BuddyList)
			{
				if(FriendManager.IsEnergyMailCoolTime(buddy) == false)
					continue;

				m_Tab1.m_CheckList.Add(buddy.UserUID);
			}
		}
		else
			m_Tab1.m_CheckList.Clear();

		m_Tab1.m_FriendScrollView.Reset();

		// If the toggle was turned on but no friend qualified, show a notice and switch the toggle
		// back off.
		if(m_Tab1.m_FriendCheck.value == true && m_Tab1.m_CheckList.Count == 0)
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ISCHECKFRIENDZERO").text);
			m_Tab1.m_FriendCheck.value = false;
		}
	}

	private void SetSortType(SortType type)
	{
		// Resets the view over the list that was just sorted. The direction bit is flipped
		// afterwards, so the next press of the same button sorts the other way.
		m_Tab1.m_FriendScrollView.Reset();
		m_SortType ^= 1 << ((int)type);
	}

	private void OnBtnTrophySort()
	{
		// Trophies 5, 9, 2 with the Trophy bit clear sort ascending to 2, 5, 9. SetSortType then
		// sets the bit, so the next press gives 9, 5, 2.
		m_Tab1.m_FriendScrollView.BuddyList.Sort(
			(xBuddy, yBuddy) =>
			{
				if((m_SortType & (1 << ((int)(SortType.Trophy)))) != 0)
					return yBuddy.SeizerTrophy.CompareTo(xBuddy.SeizerTrophy);					
				else
					return xBuddy.SeizerTrophy.CompareTo(yBuddy.SeizerTrophy);
			}
		);
		SetSortType(SortType.Trophy);
	}

	private void OnBtnMarkGradeSort()
	{
		m_Tab1.m_FriendScrollView.BuddyList.Sort(
		    (xBuddy, yBuddy) =>
			{
				if((m_SortType & (1 << ((int)(SortType.MarkGrade)))) != 0)
					return yBuddy.SeizerMarkGrade.CompareTo(xBuddy.SeizerMarkGrade);					
				else
					return xBuddy.SeizerMarkGrade.CompareTo(yBuddy.SeizerMarkGrade);
			}
		);
		SetSortType(SortType.MarkGrade);
	}

	private void OnBtnLastLoginSort()
	{
		m_Tab1.m_FriendScrollView.BuddyList.Sort(
		    (xBuddy, yBuddy) =>
			{
				if((m_SortType & (1 << ((int)(SortType.LastLogin)))) != 0)
					return yBuddy.LastLoginPassSec.CompareTo(xBuddy.LastLoginPassSec);					
				else
					return xBuddy.LastLoginPassSec.CompareTo(yBuddy.LastLoginPassSec);
			}
		);
		SetSortType(SortType.LastLogin);
	}

	private void OnBtnNameSort()
	{
		m_Tab1.m_FriendScrollView.BuddyList.Sort(
		    (xBuddy, yBuddy) =>
			{
				// string.CompareTo uses culture-sensitive ordering.
				if((m_SortType & (1 << ((int)(SortType.Name)))) != 0)
					return yBuddy.Name.CompareTo(xBuddy.Name);					
				else
					return xBuddy.Name.CompareTo(yBuddy.Name);
			}
		);
		SetSortType(SortType.Name);
	}

	#endregion

	#region SOCIAL_GAME_FRIEND

	private void InitializeSocialGameFriend()
	{
		// Connection state decides what the tab shows. When disconnected it shows the login
		// button. When connected it shows the friend list, invite and find controls.
		bool isConnected = SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook);
		
		m_Tab2.m_SocialLogin.SetActive(!isConnected);
		m_Tab2.m_SocialGameFriendScrollView.gameObject.SetActive(isConnected);

		// Reassigning from FriendManager also undoes any narrowing left by
		// OnSocialGameFriendFindInput.
		m_Tab2.m_SocialGameFriendScrollView.SocialFriend = SingletonMonoBehaviour<FriendManager>.Instance.SocialFriendList.Values.ToList();
		m_Tab2.m_SocialGameFriendScrollView.Initialize();

		m_Tab2.m_FriendInviteObj.SetActive(isConnected);
		// The reward marker depends only on the first-time Facebook login flag, not on the
		// connection.
		m_Tab2.facebookReward.SetActive(SocialChannelManager.IsFirstTimeLoginFacebook());
		m_Tab2.m_FriendFindObj.SetActive(isConnected);

		if(isConnected)
		{
			// Fresh friend data arrives through FacebookConnectCallback, whose Successed_Friends
			// case runs this method again.
			SingletonMonoBehaviour<SocialChannelManager>.Instance.RequestFriends(FacebookConnectCallback, this);
		}
	}

	public void OnSocialGameFriendFindInput()
	{
		// Empty input shows a prompt. A name with no exact NickName match shows not-found and
		// leaves the list untouched.
		if(string.IsNullOrEmpty(m_Tab2.m_FindNameInput.value))
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("FINDFRIEND").text);
			return;
		}

		if(m_Tab2.m_SocialGameFriendScrollView.SocialFriend.Exists((rx) => 
		{ 
			return rx.NickName == m_Tab2.m_FindNameInput.value;
		}) == false)
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_LIST_FRIEND_NOTFOUND").text);
			return;
		}

		// Only exact matches stay. Entries are removed from the view's own list in place, so the
		// full list returns only when InitializeSocialGameFriend reloads it.
		m_Tab2.m_SocialGameFriendScrollView.SocialFriend.RemoveAll((rx) => 
		{ 
			return rx.NickName != m_Tab2.m_FindNameInput.value;
		});

		m_Tab2.m_SocialGameFriendScrollView.ResetInitialize();
	}

	private void OnBtnFriendInvite()
	{
		SingletonMonoBehaviour<SocialChannelManager>.Instance.InviteFriends(Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_INVITE_FACEBOOK_TITLE").text,
			Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_INVITE_FACEBOOK_MESSAGE").text, OnResultFriendInvite, this);
	}

	private void OnResultFriendInvite(SocialChannelManager.SocialResult eResult, NMResult result, NMChannel eChannel)
	{
	}
	
	private void OnBtnFriendInviteGift()
	{
		WindowManager.Instance.DoModal(ModalType.ModalType_FriendInviteGift);
	}
	
	private void FacebookConnectCallback(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_)
	{
		// Successed_Inviters records the first-time Facebook login, schedules a delayed friend
		// request back into this callback and shows a one-button confirmation. Results other than
		// the two cases are ignored.
		switch (eResult_)
		{
		case SocialChannelManager.SocialResult.Successed_Inviters:
			SocialChannelManager.EventFirsttimeLoginFacebook();
			SingletonMonoBehaviour<SocialChannelManager>.Instance.RequestFriednsWithDelay(FacebookConnectCallback, this);
			WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text,
				new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null), 
				new WindowManager.ModalParameter(string.Empty, string.Empty), null);

			break;

		case SocialChannelManager.SocialResult.Successed_Friends:
			InitializeSocialGameFriend();
			break;
		}
	}

	#endregion

	#region GAME_FRIEND_INVITE
	private void InitializeGameFriendInvite()
	{
	    // The agree list is drawn at once from the current request packet, and then a fresh
	    // request list is asked for.
	    OnGetRequestBuddyListResult();
		cLinkManager.Instance.TryGetRequestBuddyList();

		// Recommend data received earlier is redrawn instead of sending another request.
		if((m_SendPacket & (1 << ((int)(FriendListUIState.TABTYPE.GameFriendInvite)))) != 0)
		{
			OnGetRecommendBuddyListResult();
			return;
		}
		OnUpdateRecommend();
	}

	private void OnFindBuddyResult()
	{
		PKT_FindBuddyResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindBuddyResult) as PKT_FindBuddyResult;
		if (recv.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recv));	
			return;
		}

		// A successful search replaces the recommend list with the single user found.
		m_Tab3.m_RecommendScrollView.BuddyList.Clear();
		m_Tab3.m_RecommendScrollView.BuddyList.Add(recv.FindBuddyInfo);
		m_Tab3.m_RecommendScrollView.ResetInitialize();
	}

	private void OnAddBuddyResult()
	{
		PKT_AddBuddyResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_AddBuddyResult) as PKT_AddBuddyResult;
		if (recv.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recv));			
			return;
		}
		
		// The accepted user's ID comes from the PKT_AddBuddy object, and that user is dropped from
		// the pending request list.
		PKT_AddBuddy send = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_AddBuddy) as PKT_AddBuddy;
	
		PKT_GetRequestBuddyListResult getRequestBuddyList = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRequestBuddyListResult) as PKT_GetRequestBuddyListResult;
		getRequestBuddyList.RequestList.RemoveAll((rx) => { return rx.UserUID == send.UserUID; });

		// 친구카운팅
		PKT_GetNotifyNewResult send2 = cPacketManager.Instance.Allocate<PKT_GetNotifyNewResult>((uint)ePacketID.PKT_GetNotifyNewResult);
		// Stores the remaining request count in the notify packet, which IsNewCheck reads for the
		// new-request badge.
		send2.BuddyCount = getRequestBuddyList.RequestList.Count;
		
		OnGetRequestBuddyListResult();
	}

	public void OnGameFriendFindInput()
	{
		PKT_GetRequestBuddyListResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRequestBuddyListResult) as PKT_GetRequestBuddyListResult;
		
		// Name lookups here use the input label's text rather than its value.
		BuddyInfo buddy = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.FirstOrDefault((rx) => { return rx.Name == m_Tab3.m_FriendFindInput.label.text; });

		// Checks run in this order. A name already in the request list gets a notice. An existing
		// friend gets a message by friend type, and other types get none. Anyone else triggers a
		// find request.
		if(packet.RequestList.Exists((rx) => { return m_Tab3.m_FriendFindInput.label.text == rx.Name; }))
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ALREADY_REQUEST_FRIEND").text);
		}
		else if(buddy != null)
		{
			if (buddy.FriendType == e_FriendType.SOCIAL)
			{
				WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ALREADY_KAKAO_FRIEND").text);				
			}
			else if (buddy.FriendType == e_FriendType.GAME)
			{
				WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ALREADY_GAME_FRIEND").text);
			}
		}
		else
		{
			cLinkManager.Instance.TryFindBuddy(m_Tab3.m_FriendFindInput.label.text);
		}
	}

	private void OnUpdateRecommend()
	{
		// With UdpateTime at 12.0, a call at 12.6 is dropped and a call at 13.0 sends. UdpateTime
		// starts at 0, so calls in the first second of play are dropped too.
		if(Time.time < UdpateTime + 1f)
			return;

		cLinkManager.Instance.TryGetRecommendBuddyList(10);
		UdpateTime = Time.time;
	}

	private void OnGetRecommendBuddyListResult()
	{
		PKT_GetRecommendBuddyListResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendBuddyListResult) as PKT_GetRecommendBuddyListResult;
		if (recv.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recv));	
			return;
		}

		m_Tab3.m_RecommendScrollView.BuddyList = recv.RecommendList;
		m_Tab3.m_RecommendScrollView.ResetInitialize();
		
		// Tab 3 is marked as loaded only after a successful result.
		m_SendPacket |= (1 << ((int)(FriendListUIState.TABTYPE.GameFriendInvite)));
	}

	private void OnRequestBuddyResult()
	{
		PKT_RequestBuddyResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestBuddyResult) as PKT_RequestBuddyResult;
		// SUCCESS and FAILURE_ALREADY_REQUEST both go on to the list update, and the latter also
		// shows its message. Any other code stops here.
		if(recv.ResultCode != (int)PKT_RequestBuddyResult.e_ResultCode.SUCCESS && recv.ResultCode != (int)PKT_RequestBuddyResult.e_ResultCode.FAILURE_ALREADY_REQUEST)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recv));	
			return;
		}
		else if(recv.ResultCode == (int)PKT_RequestBuddyResult.e_ResultCode.FAILURE_ALREADY_REQUEST)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recv)); 
		}

		PKT_RequestBuddy send = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestBuddy) as PKT_RequestBuddy;
		PKT_GetRecommendBuddyListResult getRecommend = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendBuddyListResult) as PKT_GetRecommendBuddyListResult;
		PKT_GetRequestBuddyListResult getRequestBuddyList = cPacketManager.Instance.Allocate<PKT_GetRequestBuddyListResult>((uint)ePacketID.PKT_GetRequestBuddyListResult);

		// Only the two listed tabs react. On any other current tab the UI is left as is.
		switch(m_CurrentTab)
		{
		case FriendListUIState.TABTYPE.SocialGameFriend:
			 m_Tab2.m_SocialGameFriendScrollView.ResetInitialize();
			break;

		case FriendListUIState.TABTYPE.GameFriendInvite:
		{
			// When IsRequest is true, the recommended user is copied into a new entry marked
			// Request, added to the request list and dropped from the recommend list. When false,
			// the user is removed from the request list.
			if(send.IsRequest == true)
			{
				SimpleBuddyInfo eachbuddy = new SimpleBuddyInfo();
				GameUtil.DeepCopy(getRecommend.RecommendList.Find( ( rx ) => { return rx.UserUID == send.UserID; }), eachbuddy);

				eachbuddy.RequestType = SimpleBuddyInfo.Type.Request;
				getRequestBuddyList.RequestList.Add(eachbuddy);
			   
			   m_Tab3.m_AgreeScrollView.Initialize();

				getRecommend.RecommendList.RemoveAll( ( rx ) => { return rx.UserUID == send.UserID; } );
				m_Tab3.m_RecommendScrollView.BuddyList = getRecommend.RecommendList;
				m_Tab3.m_RecommendScrollView.ResetInitialize();
			}
			else
			{
				getRequestBuddyList.RequestList.RemoveAll( ( rx ) => { return rx.UserUID == send.UserID; } );

				m_Tab3.m_AgreeScrollView.BuddyList = getRequestBuddyList.RequestList;
				m_Tab3.m_AgreeScrollView.Initialize();
			}
			// The count label is refreshed after either branch.
			m_Tab3.m_LabelRequestCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REQUEST_COUNT").text, getRequestBuddyList.RequestList.Count);
		}
			break;
		}
	}

	private void OnGetRequestBuddyListResult()
	{
		// No ResultCode check here; the view and count label take the packet's list as is.
		PKT_GetRequestBuddyListResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRequestBuddyListResult) as PKT_GetRequestBuddyListResult;
		m_Tab3.m_AgreeScrollView.BuddyList = recv.RequestList;
		m_Tab3.m_AgreeScrollView.Initialize();

		m_Tab3.m_LabelRequestCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REQUEST_COUNT").text, recv.RequestList.Count);
	}
	#endregion

	
	#region CommonFunction
	public FriendListUIState.TABTYPE CurrentTab
	{
		get
		{
			return m_CurrentTab;		
		}
	}

	private void Awake()
	{
		// All four scroll views report to this object.
		m_Tab1.m_FriendScrollView.m_MessageTargetObject = this.gameObject;
		m_Tab2.m_SocialGameFriendScrollView.m_MessageTargetObject = this.gameObject;
		m_Tab3.m_AgreeScrollView.m_MessageTargetObject = this.gameObject;
		m_Tab3.m_RecommendScrollView.m_MessageTargetObject = this.gameObject;
	}

	private void	 Start()
	{
		// Handlers are registered only if the packet manager exists. Each result ID is bound to
		// this object and paired with its request ID.
		if (cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_InviteKaoResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_InviteKao, (uint)ePacketID.PKT_InviteKaoResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_SendEnergyMailResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_SendEnergyMail, (uint)ePacketID.PKT_SendEnergyMailResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_GetRecommendBuddyListResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_GetRecommendBuddyList, (uint)ePacketID.PKT_GetRecommendBuddyListResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_RequestBuddyResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_RequestBuddy, (uint)ePacketID.PKT_RequestBuddyResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_GetRequestBuddyListResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_GetRequestBuddyList, (uint)ePacketID.PKT_GetRequestBuddyListResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_FindBuddyResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_FindBuddy, (uint)ePacketID.PKT_FindBuddyResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_AddBuddyResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_AddBuddy, (uint)ePacketID.PKT_AddBuddyResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_RemoveBuddyResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_RemoveBuddy, (uint)ePacketID.PKT_RemoveBuddyResult);

			cPacket.AddEventPanel((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult, this.gameObject);
			AddPacketAction((uint)ePacketID.PKT_GetBuddyHomeUserInfo, (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);
		}
	}

	private void OnActivateWindow()
	{
		Initialize();
	}

	private void Initialize()
	{
		InitTab(FriendListUIState.TABTYPE.MYFriend);
	}
	
	public void InitTab(FriendListUIState.TABTYPE type)
	{
		m_Tabs[(int)(type)].startsActive = true;
		
		// Hide every tab body, then show only the requested one.
		foreach(GameObject eachObj in m_TabUIObject)
		{
			eachObj.gameObject.SetActive(false);
		}
		m_TabUIObject[(int)(type)].SetActive(true);
		
		
		switch(type)
		{
		case FriendListUIState.TABTYPE.MYFriend:
			InitializeMyFriend();
			break;
		case FriendListUIState.TABTYPE.SocialGameFriend:
			InitializeSocialGameFriend();
			break;
		case FriendListUIState.TABTYPE.GameFriendInvite:
			InitializeGameFriendInvite();
			break;
		}
		
		IsNewCheck();
		
		// Set last. OnRequestBuddyResult reads it to choose which view to refresh.
		m_CurrentTab = type;
	}
	
	private void IsNewCheck()
	{
		PKT_GetNotifyNewResult recv = cPacketManager.Instance.Allocate<PKT_GetNotifyNewResult>((uint)ePacketID.PKT_GetNotifyNewResult);
		// The badge shows when BuddyCount is above zero.
		m_FriendRequestNew.SetActive(recv.BuddyCount > 0);
	}

	// Tab 버튼 기능
	private void OnBtnTab1()
	{
		// Pressing the tab that is already active does nothing.
		if(m_CurrentTab == FriendListUIState.TABTYPE.MYFriend)
			return;
		
		InitTab(FriendListUIState.TABTYPE.MYFriend);
	}
	private void OnBtnTab2()
	{
		if(m_CurrentTab == FriendListUIState.TABTYPE.SocialGameFriend)
			return;
		
		InitTab(FriendListUIState.TABTYPE.SocialGameFriend);
	}
	private void OnBtnTab3()
	{
		if(m_CurrentTab == FriendListUIState.TABTYPE.GameFriendInvite)
			return;
		
		InitTab(FriendListUIState.TABTYPE.GameFriendInvite);
	}
	private void SetInitialize(FriendListUIState.TABTYPE type)
	{
		// GameFriendInvite (2) sets the bit with value 4.
		m_SetInitialize |= (1 << ((int)(type)));
	}
	#endregion

	/// <summary>
	/// 소셜게임 친구
	/// </summary>
	private void OnBtnSocialLogin()
	{
		// The login result comes back through FacebookConnectCallback.
		SingletonMonoBehaviour<SocialChannelManager>.Instance.ConnectToChannel(NMChannel.Facebook, FacebookConnectCallback, true, this, true);
	}

	private void OnSendEnergyMailResult()
	{
		PKT_SendEnergyMailResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SendEnergyMailResult) as PKT_SendEnergyMailResult;

		// Zero codes are successes. ResultCodeList and UserIDList are parallel by index.
		List<int> resultCount = recv.ResultCodeList.FindAll((rx) => { return rx == 0; });
		if(resultCount.Count == 0)
		{
			// With no success, a single recipient shows its own server message and several show a
			// generic failure.
			if(recv.ResultCodeList.Count == 1)
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recv));
			}
			else
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SENDENERGYFAILED").text));
			}
			return;
		}

		for(int i = 0; i < recv.ResultCodeList.Count; ++i)
		{
			// Only successful sends to users still in the dictionary get the cooldown seconds and
			// a realtimeSinceStartup timestamp.
			if(SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(recv.UserIDList[i]) == false)
				continue;

			if(recv.ResultCodeList[i] != 0)
				continue;
			
			BuddyInfo buddy = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList[recv.UserIDList[i]];
			buddy.SendEnergyMailLeftSec = recv.SendEnergyMailLeftSec;
			buddy.SendEnergyMailSceneTime = Time.realtimeSinceStartup;
		}
		m_Tab1.m_CheckList.Clear();

		// Codes [7, 0] give one success at index 1, so the message names UserIDList[1]. Codes [0,
		// 5, 0] give the list message with count 2.
		int successIndex = recv.ResultCodeList.FindIndex((rx) => { return rx == 0; });
		if(resultCount.Count == 1 && SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(recv.UserIDList[successIndex]))
		{
			// The single-success message names the recipient that succeeded.
			string buddyName = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList[recv.UserIDList[successIndex]].Name;
			
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMESENDENERGY_ONE").text, GameUtil.GetNameLimited(buddyName, recv.UserIDList[successIndex]), recv.RewardHeart));
		}
		else
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMESENDENERGY_LIST").text, resultCount.Count, recv.RewardHeart));
		}

		// Rebuilds the current tab so the new cooldowns and the cleared checklist are shown.
		InitTab(m_CurrentTab);
	}

	private void OnGetBuddyHomeUserInfo()
	{
		PKT_GetBuddyHomeUserInfoResult recvPacket	= cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;

		if(recvPacket.ResultCode != 0)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket));			
			return;
		}

		// A known friend opens the friend home view; anyone else opens the non-friend view.
		if(SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(recvPacket.UserUID) == true)
			IngamePlay.Instance.GotoFriendHome();
		else
			IngamePlay.Instance.GotoNotFriendHome();
	}
}
