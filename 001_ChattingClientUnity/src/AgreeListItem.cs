/*
 * Shows one row for a pending friend request, either sent or received. Assigning Buddy fills the
 * picture, trophy, medal, name and last-login text, and shows the buttons that fit the request
 * type. The agree and delete buttons open an OK/NO modal built from strings loaded in Start.
 * Confirming calls cLinkManager to accept, reject or cancel the request, and the home button asks
 * for the buddy's home info.
 */
using UnityEngine;

public class AgreeListItem : InfiniteObjectInfo 
{
	public UILabel 		m_LabelTrophy;
	public UISprite 	m_SpriteMedal;
	public UILabel		m_LabelVisit;
	public UILabel		m_LabelAgree;
	public UILabel		m_LabelDelete;
	public UISprite 	m_KakaoEmpty;
	public UITexture	m_KakaoPicture;
	public UISprite		m_PetMedal;
	public UILabel		m_LabelName;
	public UILabel 		m_LabelLoginDate;
	public GameObject 	m_HomeBtn;
	public GameObject 	m_AgreeBtn;
	public GameObject 	m_DeleteBtn;
	public UIRepositionScript	m_RepositionScript;
	
	SimpleBuddyInfo m_Buddy;
	string			m_strAccept = string.Empty;
	string			m_strNoAccept = string.Empty;
	string			m_strRequestCancel = string.Empty;
	
	public SimpleBuddyInfo Buddy
	{
		get { return m_Buddy; }
		// Every assignment rebuilds the row through UISetting, which reads m_Buddy directly, so
		// the value must not be null.
		set
		{
			m_Buddy = null;
			m_Buddy = value;
			UISetting();
		}
	}
	
	void Start()
	{
		m_strAccept = Table<InGameMessageTable, GameMessage>.GetProperty("ACCEPTFRIEND").text;
		m_strNoAccept = Table<InGameMessageTable, GameMessage>.GetProperty("NOACCEPTFRIEND").text;
		m_strRequestCancel = Table<InGameMessageTable, GameMessage>.GetProperty("REQUESTCANCEL").text;
	}
	
	/// <summary>
	/// Falls back to the empty-picture sprite and hides the texture.
	/// </summary>
	void LoadFailWWW()
	{
		m_KakaoEmpty.gameObject.SetActive(true);
		m_KakaoEmpty.spriteName = FriendManager.KaoEmpty;
		m_KakaoPicture.gameObject.SetActive(false);	
	}


	void UISetting()
	{
		FriendManager.Instance.SetKaoPicture(m_KakaoPicture,
			m_KakaoEmpty, string.Empty, new Vector2(75, 75));
		
		// LastLoginPassSec is a count of seconds, so 90000 becomes a span of 1 day and 1 hour.
		System.TimeSpan span = System.TimeSpan.FromSeconds(m_Buddy.LastLoginPassSec);
		FriendManager.Instance.SetFriendLastLoginLabel(m_LabelLoginDate, span);
		
		m_LabelTrophy.text = string.Format("{0}", m_Buddy.SeizerTrophy);
		// SeizerMarkGrade is used as an index into MedalList, so it must be within that list's
		// range.
		m_SpriteMedal.spriteName = SeizerMedalTable.MedalList[m_Buddy.SeizerMarkGrade].IconName;
		m_LabelName.text = GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID);
		
		m_LabelVisit.text = Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_VISIT").text;
		m_LabelAgree.text = Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_Agree").text;
		m_LabelDelete.text = Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_Delete").text;
		
		// Request rows show home and delete, and Receive rows also show agree. Any other type
		// leaves the buttons as they were.
		switch(m_Buddy.RequestType)
		{
		case SimpleBuddyInfo.Type.Request:
			m_HomeBtn.SetActive(true);
			m_AgreeBtn.SetActive(false);
			m_DeleteBtn.SetActive(true);
			break;
		case SimpleBuddyInfo.Type.Receive:
			m_HomeBtn.SetActive(true);
			m_AgreeBtn.SetActive(true);
			m_DeleteBtn.SetActive(true);
			break;
		}
		
		// Runs after the buttons are toggled so the layout only covers the visible ones.
		m_RepositionScript.Reposition();
	}
	
	void OnBtnAgree()
	{
		WindowManager.Instance.DoModal (ModalType.ModalType_NewOKNO , string.Format( m_strAccept, GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID)),
					() => Accept());
	}
	
	void OnBtnDelete()
	{
		// For a received request, delete means reject. For a sent request, it means cancelling the
		// request.
		if(m_Buddy.RequestType == SimpleBuddyInfo.Type.Receive)
		{
			WindowManager.Instance.DoModal (ModalType.ModalType_NewOKNO , string.Format( m_strNoAccept, GameUtil.GetNameLimited (m_Buddy.Name, m_Buddy.UserUID)),
					() => NoAccept());	
		}
		else if(m_Buddy.RequestType == SimpleBuddyInfo.Type.Request)
		{
			WindowManager.Instance.DoModal (ModalType.ModalType_NewOKNO , string.Format( m_strRequestCancel, GameUtil.GetNameLimited (m_Buddy.Name, m_Buddy.UserUID)),
					() => RequestCancel());	
		}
	}
	
	void Accept()
	{
		// Accept passes true and NoAccept passes false to the same call.
		cLinkManager.Instance.TryAddBuddy(m_Buddy.UserUID, true);
	}
	
	void NoAccept()
	{
		cLinkManager.Instance.TryAddBuddy(m_Buddy.UserUID, false);
	}
	
	void RequestCancel()
	{
		cLinkManager.Instance.TryRequestBuddy(m_Buddy.UserUID, string.Empty, false);
	}
	
	void OnBtnHome()
	{
		cLinkManager.Instance.TryGetBuddyHomeUserInfo(m_Buddy.UserUID, m_Buddy.Name);
	}
}
