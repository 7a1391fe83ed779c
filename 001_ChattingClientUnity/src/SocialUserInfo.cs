/*
 * Holds one social friend's nickname, user id, photo URL, an app-friend flag and an
 * invite-rejection flag behind plain properties. FriendManager stores these in a list keyed by id
 * string and reads NickName and PhotoURL from them. The four-argument constructor leaves the
 * invite-rejection flag at false. Init clears only the three strings, so both flags keep their
 * values.
 */
using UnityEngine;

#pragma warning disable 0108, 0168, 0219, 0414
public class SocialUserInfo 
{
    private string m_nickname;
    private string m_userid;
    private string m_photourl;
    private bool m_isappFriend;
    private bool m_isInviteRejec;   // 친구초대거부

    public SocialUserInfo()
    {
    }

    public SocialUserInfo(string nick, string userid, string photourl, bool appfriend)
    {
        m_nickname = nick;
        m_userid = userid;
        m_photourl = photourl;
        m_isappFriend = appfriend;
    }

    public SocialUserInfo(string nick, string userid, string photourl, bool appfriend, bool isInviterejec)
    {
        m_nickname = nick;
        m_userid = userid;
        m_photourl = photourl;
        m_isappFriend = appfriend;
        m_isInviteRejec = isInviterejec;
    }

    public void Init()
    {
        m_nickname = string.Empty;
        m_userid = string.Empty;
        m_photourl = string.Empty;
    }

    public string NickName
    {
        get { return m_nickname; }
        set { m_nickname = value; }
    }

    public string UserID
    {
        get { return m_userid; }
        set { m_userid = value; }
    }

    public string PhotoURL
    {
        get { return m_photourl; }
        set { m_photourl = value; }
    }

    public bool IsAppFriend
    {
        get { return m_isappFriend; }
        set { m_isappFriend = value; }
    }

    public bool IsInviteReJec
    {
        get { return m_isInviteRejec; }
        set { m_isInviteRejec = value; }
    }

}
