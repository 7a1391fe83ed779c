/*
 * One row of a join list that mixes the player's own join requests with guild invites. SetUI fills
 * in the name, mark and member count, labels the row by RequestType, and shows the accept button
 * only for invites. Each button sends a SendMessage call to the message target. The delete button
 * picks the invite-reject handler or the request-cancel handler based on RequestType.
 */
using UnityEngine;
using System.Collections.Generic;

public class RequestJoinGuildItem : InfiniteObjectInfo
{
    /// <summary>
    /// These values index m_BtnList, so the buttons must be assigned in this order in the
    /// inspector. SetUI only toggles AGREE.
    /// </summary>
    private enum RequestTYPE
    {
        DELETE,     //요청중일때 요청취소 /초청목록
        INFO,       //길드 정보 확인
        AGREE,      //초청 승인
        REQUEST_INVITE
    };
    public UILabel m_GuildScore;
    public UILabel m_GuildName;
    public UISprite m_GuildMark;
    public UILabel m_LabelState;
    public UILabel m_GuildMember;

    private GuildJoinInfoForUser m_JoinInfo;
    public UIRepositionScript m_GuildBtnParent;
    public UIRepositionScript m_GuildNameParent;
    public List<GameObject> m_BtnList = new List<GameObject>();

    

    public void SetUI(GuildJoinInfoForUser joinInfo)
    {
        m_JoinInfo = joinInfo;

        m_GuildName.text = string.Format("{0}", m_JoinInfo.GuildName);

        GuildMarkProperty markproperty = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(joinInfo.GuildMark);
        if (markproperty != null)
        {
            m_GuildMark.spriteName = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(joinInfo.GuildMark).IconName;
        }

        // The member max here comes from GuildTable, while RecommendGuildItem uses
        // GuildManager.GUILD_MEMBERMAX.
        m_GuildMember.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, joinInfo.MemberCount, 
            NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);

        // A RequestType that is neither INVITE nor REQUEST keeps the label text and button state
        // from this recycled cell's previous data.
        if (joinInfo.RequestType == (int)GuildJoinInfoForUser.e_RequestType.INVITE)
        {
            m_LabelState.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_INVITE").text;
            m_BtnList[(int)RequestTYPE.AGREE].SetActive(true);
            
        }
        else if(joinInfo.RequestType == (int)GuildJoinInfoForUser.e_RequestType.REQUEST)
        {
            m_LabelState.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_REQUEST").text;
            m_BtnList[(int)RequestTYPE.AGREE].SetActive(false);
        }        
        // Repositions after toggling the accept button so the remaining buttons are laid out
        // again.
        m_GuildBtnParent.Reposition();
        m_GuildNameParent.Reposition();
    }

    void OnBtnRequestInviteJoin()
    {
        if (null == MessageEventObject) return;

        MessageEventObject.SendMessage("OnBtnGuildInviteJoin", m_JoinInfo, SendMessageOptions.DontRequireReceiver);
    }

    void OnBtnRequestJoinGuildInfo()
    {
        if (null == MessageEventObject) return;

        MessageEventObject.SendMessage("OnBtnGuildInfo", m_JoinInfo.GuildUid, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// One button serves both kinds of row. The request type decides which confirmation
    /// GuildNonMemberSequence shows, and other types send nothing.
    /// </summary>
    void OnBtnRequestJoinDelete()
    {
        if (null == MessageEventObject) return;
        if(m_JoinInfo.RequestType == (int)GuildJoinInfoForUser.e_RequestType.INVITE)
        {
            MessageEventObject.SendMessage("OnBtnInviteDelete", m_JoinInfo, SendMessageOptions.DontRequireReceiver);
        }
        else if (m_JoinInfo.RequestType == (int)GuildJoinInfoForUser.e_RequestType.REQUEST)
        {
            MessageEventObject.SendMessage("OnBtnRequestDelete", m_JoinInfo, SendMessageOptions.DontRequireReceiver);
        }
    }
}
