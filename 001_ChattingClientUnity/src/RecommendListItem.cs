/*
 * One row of the recommend list. Assigning Buddy fills the name, medal, picture and last-login
 * label. The buttons either open that user's home or confirm and send a friend request.
 */
using UnityEngine;

public class RecommendListItem : InfiniteObjectInfo
{
	public UISprite			m_SpriteMedal;
	public UILabel			m_LabelVisit;
	public UILabel			m_LabelInvite;
	public UISprite			m_KakaoEmpty;
	public UITexture		m_KakaoPicture;
	public UISprite			m_PetMedal;
	public UILabel			m_LabelName;
	public UILabel			m_BtnLabel;
	private SimpleBuddyInfo	m_Buddy;
	public UILabel			m_LabelLastConnected;

	private string			m_strRequest = string.Empty;

	public SimpleBuddyInfo Buddy
	{
		get
		{
			return m_Buddy;
		}
		set
		{
			// Every assignment redraws the row immediately.
			m_Buddy = value;
			UISetting();
		}
	}

	private void Start()
	{
		// Loaded in Start; until then the confirmation text is formatted from an empty string.
		m_strRequest = Table<InGameMessageTable, GameMessage>.GetProperty("REQUEST_FRIEND").text;
	}

	private void LoadFailWWW()
	{
		m_KakaoEmpty.gameObject.SetActive(true);
		m_KakaoEmpty.spriteName = FriendManager.KaoEmpty;
		m_KakaoPicture.gameObject.SetActive(false);
	}

	private void UISetting()
	{
		SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, string.Empty, new Vector2(75, 75));

		m_LabelVisit.text = Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_VISIT").text;
		m_LabelInvite.text = Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_INVITE").text;
		m_LabelName.text = GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID);
		// SeizerMarkGrade is used directly as an index into MedalList.
		m_SpriteMedal.spriteName = SeizerMedalTable.MedalList[m_Buddy.SeizerMarkGrade].IconName;

	
		// Seconds since last login become a TimeSpan; 90000 seconds is 1 day 1 hour.
		System.TimeSpan timeSpan = System.TimeSpan.FromSeconds(m_Buddy.LastLoginPassSec);
		SingletonMonoBehaviour<FriendManager>.Instance.SetFriendLastLoginLabel(m_LabelLastConnected, timeSpan);
	}

	private void OnBtnRequest()
	{
		// 자기자신이다
		if(cPacketManager.Instance.GetUserInfoResult().UID == m_Buddy.UserUID)
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_REQUEST_ME").text);
			return;
		}

		// For a user already in the buddy list, a game friend gets a notice. In every such case
		// the user is removed from the recommend packet and the message target is told to redraw
		// that list, and no request is sent.
		if(SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.ContainsKey(m_Buddy.UserUID))
		{
			BuddyInfo	buddy = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList[m_Buddy.UserUID];

			if(buddy.FriendType == e_FriendType.GAME)
			{
				WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ALREADY_GAME_FRIEND").text);
			}
			
			PKT_GetRecommendBuddyListResult getRecommend = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendBuddyListResult) as PKT_GetRecommendBuddyListResult;
			getRecommend.RecommendList.RemoveAll( ( rx ) => { return rx.UserUID == m_Buddy.UserUID; } );
		
			m_messageeventObject.SendMessage("OnGetRecommendBuddyListResult");
			return;
		}

		// Request is passed as the modal's callback.
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(m_strRequest, GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID)), Request, null);
	}

	private void Request()
	{
		cLinkManager.Instance.TryRequestBuddy(m_Buddy.UserUID, string.Empty, true);
	}

	private void OnBtnHome()
	{
		cLinkManager.Instance.TryGetBuddyHomeUserInfo(m_Buddy.UserUID, m_Buddy.Name);
	}
}
