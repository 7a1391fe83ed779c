/*
 * Drives the home screen of another user and takes its target from the last
 * PKT_GetBuddyHomeUserInfoResult held by cPacketManager. Activation reads that packet and sets the
 * picture, name and button group by whether the user is in FriendManager.BuddyList. For friends,
 * it starts a coroutine that counts down until energy can be sent again. Start registers this
 * object for the RequestBuddy and SendEnergyMail results, which arrive in OnRequestBuddyResult and
 * OnSendEnergyMailResult. The buttons either open IngamePlay screens chosen by m_FriendType or
 * send requests through cLinkManager for the cached user.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendHomeSequence : GameSeqence
{
	public UISprite			m_KakaoMark;
	
	public UISprite 		m_KakaoEmpty;
	public UITexture		m_KakaoPicture;
	public UILabel			m_LabelName;
	
	public GameObject		m_FriendBtns;
	public GameObject		m_NotFriendBtns;
	
	public UIButton			m_BtnSend;
	public UILabel			m_BtnLabel;
	
	FriendHomeState			m_HomeState;
	
	/// <summary>
	/// Set in Initialize and read by the navigation handlers to pick the friend or not-friend
	/// screen.
	/// </summary>
	FriendHomeSequence.FriendType m_FriendType;
	
	string					m_strRequest = string.Empty;
	string					m_strFindFriend = string.Empty;
	
	string					m_socialName = string.Empty;
	string					ActivitySend = string.Empty;
	
	enum FriendType
	{
		Friend = 0,
		NotFriend
	}
	
	BuddyInfo				m_FriendBuddy;
	
	void Start()
	{
		m_strRequest = Table<InGameMessageTable, GameMessage>.GetProperty("REQUEST_FRIEND").text;
		// Formatted with this player's own nickname as the push text sent to social friends.
		ActivitySend = Table<InGameMessageTable, GameMessage>.GetProperty("ACTIVITYMESSAGESEND").text;
		m_socialName = Main.Instance.MySocialInfo.NickName;
		
		// Registers this object for each result packet along with its request/result ID pair, but
		// only when a packet manager exists.
		if(cPacketManager.Instance != null)
		{
			cPacket.AddEventPanel((uint)ePacketID.PKT_SendEnergyMailResult, gameObject);
			AddPacketAction((uint)ePacketID.PKT_SendEnergyMail, (uint)ePacketID.PKT_SendEnergyMailResult);
			
			cPacket.AddEventPanel((uint)ePacketID.PKT_RequestBuddyResult, gameObject);
			AddPacketAction((uint)ePacketID.PKT_RequestBuddy, (uint)ePacketID.PKT_RequestBuddyResult);
		}
	}
	
	void OnActivateWindow()
	{
		Initialize ();
	}
	
	void Initialize()
	{
		// Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) is read here as the last home-info result, so that packet must have
		// arrived before the window activates.
		PKT_GetBuddyHomeUserInfoResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult)
			as PKT_GetBuddyHomeUserInfoResult;
				
		// A SOCIAL type is taken to mean the user is in BuddyList, because the snapshot is read
		// from BuddyList without a check.
		e_FriendType fType = FriendManager.Instance.GetFriendType(pk.UserUID);
		if(fType == e_FriendType.SOCIAL)
		{
			FriendManager.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, FriendManager.Instance.BuddyList[pk.UserUID].Snapshot, new Vector2(75, 75));
			m_KakaoMark.gameObject.SetActive(true);
		}
		else
		{
			FriendManager.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, string.Empty, new Vector2(75, 75));
			m_KakaoMark.gameObject.SetActive(false);
		}
			
		m_LabelName.text = GameUtil.GetNameLimited(pk.Name, pk.UserUID);
		
		
		// Friends get the not-friend buttons hidden and the send-energy countdown started.
		// Non-friends get the friend buttons hidden.
		if(FriendManager.Instance.BuddyList.ContainsKey(pk.UserUID) == true)
		{
			m_FriendType = FriendType.Friend;
			m_FriendBuddy = FriendManager.Instance.BuddyList[pk.UserUID];
			m_NotFriendBtns.SetActive(false);
			StartCoroutine("SendTime");
		}
		else
		{
			m_FriendType = FriendType.NotFriend;
			m_FriendBtns.SetActive(false);
		}
		
		// Clears the current background before reloading all characters for this home.
		MainBackground.Instance.Destroy();
		MainBackground.Instance.ReLoadCharacter(MainBackground.ReLoadState.ALL, true);
	}
	
	void OnDeactivateWindow()
	{
		MainBackground.Instance.Destroy();
	}
	
	IEnumerator SendTime()
	{
		yield return new WaitForSeconds(0.1f);
			
		while(true)
		{
			// Seconds left equals the server's wait minus the real time elapsed since it was
			// recorded. For example, a wait of 3600 recorded at 100 s, with 1000 s now, leaves
			// 2700 s, shown as "0:45".
			double LeftTime = m_FriendBuddy.SendEnergyMailLeftSec - (Time.realtimeSinceStartup - m_FriendBuddy.SendEnergyMailSceneTime);
			// When the wait is over, the button is enabled with its normal label and the coroutine
			// ends.
			if(LeftTime <= 0.0)
			{
				m_BtnLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEND").text;
				m_BtnSend.isEnabled = true;
				break;
			}
			
			System.TimeSpan span = System.TimeSpan.FromSeconds(LeftTime);
			m_BtnSend.isEnabled = false;
			// Hours and minutes are not zero-padded, so 1 h 5 min shows as "1:5".
			m_BtnLabel.text = string.Format("{0}:{1}", span.Hours, span.Minutes);
			yield return new WaitForSeconds(0.1f);
		}
		yield break;
	}
	
	void OnRequestBuddyResult()
	{
		PKT_RequestBuddyResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestBuddyResult)
			as PKT_RequestBuddyResult;

		// An already-sent request still shows its message but then goes on like a success.
		if(pk.ResultCode != (int)cPacket.CoreResultCode.OK &&
			pk.ResultCode != (int)PKT_RequestBuddyResult.e_ResultCode.FAILURE_ALREADY_REQUEST)
		{
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pk));
			return;
		}
		
		if(pk.ResultCode == (int)PKT_RequestBuddyResult.e_ResultCode.FAILURE_ALREADY_REQUEST)
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pk));
		
		// Reads the user ID from the last sent RequestBuddy packet and drops that user from the
		// cached recommendation list.
		PKT_RequestBuddy rpk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestBuddy) as PKT_RequestBuddy;
		PKT_GetRecommendBuddyListResult rlpk =
			cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendBuddyListResult) as PKT_GetRecommendBuddyListResult;
		
		rlpk.RecommendList.RemoveAll(rx => {return (rx.UserUID == rpk.UserID);});
	}
    
    void OnSendEnergyMailResult()
    {
        PKT_SendEnergyMailResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SendEnergyMailResult)
            as PKT_SendEnergyMailResult;

		// Collects the OK codes so the code can tell whether any target succeeded.
		List<int> SuccessList = pk.ResultCodeList.FindAll( rx => { return (rx == (int)(cPacket.CoreResultCode.OK));});

		// With no success, a single target shows the message for its own code, and several targets
		// show a generic failure.
		if(SuccessList.Count == 0)
		{
			if(pk.ResultCodeList.Count == 1)
			{
				WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(pk));
			}
			else
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SENDENERGYFAILED").text), null);
			}
			return;
		}
		
		// UserIDList is read in step with ResultCodeList. Non-buddies and failed entries are
		// skipped, and each successful entry gets the packet's single wait value.
		for(int i = 0; i < pk.ResultCodeList.Count; ++i)
		{
			if(FriendManager.Instance.BuddyList.ContainsKey(pk.UserIDList[i]) == false)
				continue;
			
			if(pk.ResultCodeList[i] != (int)cPacket.CoreResultCode.OK)
				continue;
			
			BuddyInfo kInfo = FriendManager.Instance.BuddyList[pk.UserIDList[i]];
			
			// Social buddies also get a push notification that carries this player's nickname.
			if(kInfo.FriendType == e_FriendType.SOCIAL)
			{
				string socialid = FriendManager.Instance.GetSocialID(pk.UserIDList[i]);
				
				PlatformHelper.Instance.StartPushNotification();
				PlatformHelper.Instance.AddPushNotificationTarget(socialid);
				PlatformHelper.Instance.EndPushNotificationTo(string.Format(ActivitySend, m_socialName));
			}
			
			FriendManager.Instance.BuddyList[pk.UserIDList[i]].SendEnergyMailLeftSec = pk.SendEnergyMailLeftSec;
		}
		
		// The summary modal looks only at the first target, reads it from BuddyList without a
		// check, and appears only when exactly one send succeeded.
		BuddyInfo Info = FriendManager.Instance.BuddyList[pk.UserIDList[0]];
		if(Info.FriendType == e_FriendType.SOCIAL)
		{
			if(SuccessList.Count == 1)
			{
				string kakaoName = FriendManager.Instance.GetBuddyName(pk.UserIDList[0]);
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("KAOSENDENERGY_ONE").text, GameUtil.GetNameLimited(kakaoName, pk.UserIDList[0]), pk.RewardHeart) , null);
			}
		}
		else if(Info.FriendType == e_FriendType.GAME)
		{
			if(SuccessList.Count == 1)
			{
				WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMESENDENERGY_ONE").text, GameUtil.GetNameLimited(Info.Name, 0), pk.RewardHeart) , null);
			}	
		}
    }
	
	void OnBtnCharInfo()
	{
		if(m_FriendType == FriendType.Friend)
		{
			IngamePlay.Instance.GotoFriendCharInfo();
		}
		else
		{
			IngamePlay.Instance.GotoNotFriendCharInfo();
		}
	}
	
	void GotoPet()
	{
		if(m_FriendType == FriendType.Friend)
		{
			IngamePlay.Instance.GotoFriendPetInfo();
		}
		else
		{
			IngamePlay.Instance.GotoNotFriendPetInfo();
		}
	}
	
	void GotoPetLibrary()
	{
		if(m_FriendType == FriendType.Friend)
		{
			IngamePlay.Instance.GotoFriendPetLibrary();
		}
		else
		{
			IngamePlay.Instance.GotoNotFriendPetLibrary();
		}
	}
	
	void OnBtnRequest()
	{
		// An existing buddy only gets an "already friends" message by type. Anyone else gets a
		// confirmation modal that leads to Request.
		PKT_GetBuddyHomeUserInfoResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult)
			as PKT_GetBuddyHomeUserInfoResult;
		if(FriendManager.Instance.BuddyList.ContainsKey(pk.UserUID) == true)
		{
			BuddyInfo info = FriendManager.Instance.BuddyList[pk.UserUID];
			if(info.FriendType == e_FriendType.SOCIAL)
				WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ALREADY_KAKAO_FRIEND").text);
			else if(info.FriendType == e_FriendType.GAME)
				WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ALREADY_GAME_FRIEND").text);
		}
		else
		{
			WindowManager.Instance.DoModal (ModalType.ModalType_NewOKNO , string.Format( m_strRequest, GameUtil.GetNameLimited(pk.Name, 0)),
					() => Request());
		}
	}
	
	void Request()
	{
		PKT_GetBuddyHomeUserInfoResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult)
			as PKT_GetBuddyHomeUserInfoResult;
		
		cLinkManager.Instance.TryRequestBuddy(pk.UserUID, string.Empty, true);
	}
	
	void OnBtnSendEnergyMail()
	{
		// Sends energy to the single user from the cached home-info packet.
		PKT_GetBuddyHomeUserInfoResult pk = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult)
			as PKT_GetBuddyHomeUserInfoResult;
		
		List<long> SendList = new List<long>();
		SendList.Add(pk.UserUID);
		cLinkManager.Instance.TrySendEnergyMail(SendList);
	}
	
	void OnBtnShop()
	{
		IngamePlay.Instance.GotoShop(SHOPTAB_TYPE.GEM);
	}
}
