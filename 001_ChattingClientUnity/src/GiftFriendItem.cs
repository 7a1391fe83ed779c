/*
 * One row of the gift-friend popup: SetUI fills the row from a buddy and keeps the popup, and
 * OnBtnGift hands that same buddy back to the popup's FriendSelect.
 */
using UnityEngine;

public class GiftFriendItem : MonoBehaviour {

	BuddyInfo m_Buddy = null;

	public UISprite m_KakaoEmpty = null;
	public UITexture m_KakaoPicture = null;
	public UILabel m_LabelName = null;
	public UILabel m_BtnLabel = null;
	public UIButton m_BtnSend = null;

	UIPopupGiftFriend m_root = null;

	public void SetUI(BuddyInfo buddy, UIPopupGiftFriend root)
	{
		m_root = root;
		m_Buddy = buddy;

		this.gameObject.SetActive(true);
		// Social friends pass their snapshot to the picture loader and game friends pass
		// string.Empty; any other friend type leaves the picture as it was.
		if(m_Buddy.FriendType == e_FriendType.SOCIAL)
		{
			SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, m_Buddy.Snapshot, new Vector2(75, 75));
		}
		else if(m_Buddy.FriendType == e_FriendType.GAME)
		{
			SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, string.Empty, new Vector2(75, 75));
		}
        m_LabelName.text = GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID);
	}

	void OnBtnGift()
	{
        m_root.FriendSelect(m_Buddy);
	}
}
