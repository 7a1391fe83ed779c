using UnityEngine;

public class SocialFriendInviteItem : InfiniteObjectInfo
{
    private SocialUserInfo m_SocialUserInfo;
    public UIToggle m_ToggleCheck;
    public UILabel m_InviteFinish, m_LabelName;
    public UISprite m_SocialEmpty;
    public UITexture m_SocialPicture;

    /// <summary>
    /// Sets the name and the picture, at a 75 by 75 size. The toggle and finished label keep
    /// whatever they showed before.
    /// </summary>
    public void SetUI(SocialUserInfo userinfo)
    {
        m_SocialUserInfo = userinfo;
        m_LabelName.text = m_SocialUserInfo.NickName;

        SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_SocialPicture, m_SocialEmpty, m_SocialUserInfo.PhotoURL, new Vector2(75, 75));
    }

    void SetCheck()
    {

    }
}
