/*
 * One row of the recommended-guild list. SetUI shows the guild name, mark icon, member count
 * against GUILD_MEMBERMAX, and an auto-join marker. The info button sends the guild uid to the
 * message target as OnBtnGuildInfo.
 */
using UnityEngine;

public class RecommendGuildItem : InfiniteObjectInfo {

    public UILabel m_GuildScore;
    public UILabel m_GuildName;
    public UILabel m_GuildMemberCount;
    public UISprite m_GuildMark;    
    public GameObject m_AutoJoin;
    public UIRepositionScript m_GuildNameParent;
    GuildSimpleInfo m_simpleinfo;

	public void SetUI(GuildSimpleInfo simpleInfo)
    {
        m_simpleinfo = simpleInfo;
        m_GuildName.text = string.Format("{0}", m_simpleinfo.GuildName);
        GuildMarkProperty markproperty = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(m_simpleinfo.GuildMark);
        // A mark ID missing from the table keeps the sprite this recycled cell showed before.
        if (markproperty != null)
        {
            m_GuildMark.spriteName = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(m_simpleinfo.GuildMark).IconName;
        }
        // Example: 12 members with a max of 30 shows "(12/30)".
        m_GuildMemberCount.text = string.Format("({0}/{1})", m_simpleinfo.MemberCount, GuildManager.Instance.GUILD_MEMBERMAX);

        

        // AutoJoin values other than 0 and 1 leave the marker as it was.
        if (m_simpleinfo.AutoJoin == 1)
        {
            m_AutoJoin.SetActive(true);
        }
        else if (m_simpleinfo.AutoJoin == 0)
        {
            m_AutoJoin.SetActive(false);
        }
        m_GuildNameParent.Reposition();
    }

    void OnBtnGuildInfo()
    {
        if (null == MessageEventObject) return;

        MessageEventObject.SendMessage("OnBtnGuildInfo", m_simpleinfo.GuildUid, SendMessageOptions.DontRequireReceiver);
    }
    
}
