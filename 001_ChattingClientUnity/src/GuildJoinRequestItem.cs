/*
 * Fills one row of the guild join request list and forwards its accept, reject and home presses,
 * with the row's request data, to MessageEventObject by SendMessage. A row with no event object
 * ignores clicks, and DontRequireReceiver keeps a missing handler from raising an error.
 */
using System;
using UnityEngine;

/// <summary>
/// Guild join request item.
/// </summary>
public class GuildJoinRequestItem : InfiniteObjectInfo
{
    public UISprite m_SeizerMark;
    public UILabel m_LabelNick;
    public UILabel m_LabelLastLogin;
    public UILabel m_SeizerTrophy;
    GuildJoinRequestInfo m_JoinRequestInfo;
    
    /// <summary>
    /// Sets the user interface. // 길드 가입 요청 RefreshUI
    /// </summary>
    public void SetUI(GuildJoinRequestInfo joinRequestInfo)
    {
        m_JoinRequestInfo = joinRequestInfo;
        m_LabelNick.text = GameUtil.GetNameLimited(m_JoinRequestInfo.KaoNick, m_JoinRequestInfo.UserUid);
        // LastLoginPassSec is a count of seconds, so 3600 becomes a one-hour TimeSpan for the
        // label.
        TimeSpan time = TimeSpan.FromSeconds(m_JoinRequestInfo.LastLoginPassSec);
        SingletonMonoBehaviour<FriendManager>.Instance.SetFriendLastLoginLabel(m_LabelLastLogin, time);
        // The medal icon is looked up by grade in SeizerMedalTable.MedalList, so the grade must be
        // a valid index there.
        m_SeizerMark.spriteName = SeizerMedalTable.MedalList[joinRequestInfo.SeizerMarkGrade].IconName;
        m_SeizerTrophy.text = string.Format("{0}", m_JoinRequestInfo.SeizerTrophy);

    }

    /// <summary>
    /// Raises the button request accept event.
    /// </summary>
    void OnBtnRequestAccept()
    {
        if(MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("OnBtnRequestAccept", m_JoinRequestInfo, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Raises the button request reject event.
    /// </summary>
    void OnBtnRequestReject()
    {
        if (MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("OnBtnRequestReject", m_JoinRequestInfo, SendMessageOptions.DontRequireReceiver);
    }
    void OnBtnHome()
    {
        if(MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("OnBtnJoinRequestHome", m_JoinRequestInfo, SendMessageOptions.DontRequireReceiver);
    }
}
