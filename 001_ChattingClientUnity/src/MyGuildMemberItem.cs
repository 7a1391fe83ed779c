/*
 * Extends the guild member row with a message field, background and new-member marker, and
 * forwards management presses and message submits to MessageEventObject.
 */
using UnityEngine;

public class MyGuildMemberItem : OtherGuildInfoMemberItem
{
    const string MyBG = "Frame_Inside23";
    const string OtherBG = "Frame_Inside22";
    public UISprite m_NewMember;
    public UIInput m_MsgInput;    
    public BoxCollider m_MsgCollider;
    public UISprite m_BGSprite;
    public UILabel m_LabelInfo;
    public GameObject m_InfoBtn;
    /// <summary>
    /// Sets the user interface.
    /// </summary>
    public override void SetUI(GuildMemberInfo member)
    {
        base.SetUI(member);
        // m_member is set by the base SetUI, so the base call must come first.
        m_MsgInput.value = m_member.Msg;        
        // Only the viewer's own row gets MyBG, an enabled collider so the message can be edited,
        // and no info button.
        if (m_member.UserUid == cLinkManager.Instance._UserUID)
        {
            m_BGSprite.spriteName = MyBG;
            m_MsgCollider.enabled = true;
            m_InfoBtn.SetActive(false);
        }
        else
        {
            // For other members with an empty message, placeholder text is shown; this changes
            // only the displayed value.
            if (string.IsNullOrEmpty(m_member.Msg))
            {
                m_MsgInput.value = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MYMSSAGE_EMPTY").text;
            }
            m_BGSprite.spriteName = OtherBG;
            m_MsgCollider.enabled = false;
            m_InfoBtn.SetActive(true);
        }
        // A member whose JoinTime is later than GuildManager.NewTime is marked new, and equal
        // times are not.
        if (SingletonMonoBehaviour<GuildManager>.Instance.NewTime < m_member.JoinTime)
        {
            m_NewMember.gameObject.SetActive(true);
        }
        else
        {
            m_NewMember.gameObject.SetActive(false);
        }
    }
    void OnBtnManagement()
    {
        if (MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("GuildManagement", m_member, SendMessageOptions.DontRequireReceiver);
    }
    public void SetSubmit()
    {
        if (MessageEventObject == null) { return; }
        MessageEventObject.SendMessage("MyMsgUpdate", m_MsgInput.value, SendMessageOptions.DontRequireReceiver);       
    }
}
