/*
 * Fills one row of the guild invite friend list and forwards invite, cancel and home presses, with
 * the row's BuddyInfo, to MessageEventObject.
 */
using System;
using UnityEngine;

public class GuildMyFriendItem : InfiniteObjectInfo
{
    public GameObject m_Invite;
    public GameObject m_Cancel_Invite;
    public UISprite m_SeizerIcon;
    public UILabel m_LabelNickName;
    public UILabel m_LabelLastLogin;
    public GameObject m_WaitObject;
    public UILabel m_SeizerTrophy;
    public UILabel m_LabelWating;
    public UIRepositionScript m_BtnParent;
    BuddyInfo m_Buddy;
    
    /// <summary>
    /// Sets the user interface.
    /// </summary>
    public void SetUI(BuddyInfo buddy, bool Invite)
    {
        m_Buddy = buddy;
        // Invite is true when the friend already has a pending guild invite; then the cancel
        // button and waiting marker show instead of the invite button. GuildMyFriendScrollview
        // computes it by matching the friend's UID in its invite list.
        m_Invite.SetActive(!Invite);
        m_Cancel_Invite.SetActive(Invite);
        m_WaitObject.SetActive(Invite);
        // The grade indexes SeizerMedalTable.MedalList directly.
        m_SeizerIcon.spriteName = SeizerMedalTable.MedalList[m_Buddy.SeizerMarkGrade].IconName;
        m_SeizerTrophy.text = string.Format("{0}", buddy.SeizerTrophy);
        m_LabelNickName.text = GameUtil.GetNameLimited(m_Buddy.Name, m_Buddy.UserUID);
        m_LabelWating.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INVITE_ACCEPTING").text;
        TimeSpan time = TimeSpan.FromSeconds(buddy.LastLoginPassSec);
        SingletonMonoBehaviour<FriendManager>.Instance.SetFriendLastLoginLabel(m_LabelLastLogin, time);
        // Reposition runs last so the button layout follows whichever buttons were just activated.
        m_BtnParent.Reposition();
    }

    /// <summary>
    /// Raises the button invite event.
    /// </summary>
    void OnBtnInvite()
    {
        // Without an event object, the press is ignored.
        if (MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("OnBtnGuildInvite", m_Buddy, SendMessageOptions.DontRequireReceiver);
    }
    void OnBtnInviteCancel()
    {
        if(MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("OnBtnGuildInviteCancel", m_Buddy, SendMessageOptions.DontRequireReceiver);
    }
    void OnBtnHome()
    {
        if (MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("OnBtnHomeVisit", m_Buddy, SendMessageOptions.DontRequireReceiver);
    }

}
