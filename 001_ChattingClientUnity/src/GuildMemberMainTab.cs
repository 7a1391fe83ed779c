/*
 * Fills the main guild tab from the guild-info-for-member result packet. It sets the mark icon,
 * the guild name, the shortened master name, the member count against GuildMember_MAX and the
 * notice. GuildMemberSequence calls it each time the my-guild tab opens.
 */
using UnityEngine;

public class GuildMemberMainTab : MonoBehaviour {

	public UISprite m_GuildMark;
	public UILabel m_GuildName;
	public UILabel m_GuildMemberCount;
	public UIRepositionScript m_GuildNameReposition;
	public UILabel m_GuildMasterName;
	public UILabel m_GuildNotice;

	private GuildInfoForMember m_GuildInfo;

	public void InitializeGuildInfo()
	{
        var packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        m_GuildInfo = packet.GuildInfo;
		m_GuildMark.spriteName = Table<GuildMarkTable, GuildMarkProperty>.GetProperty(m_GuildInfo.GuildMark).IconName;
		m_GuildName.text = m_GuildInfo.GuildName;
		m_GuildMasterName.text = GameUtil.GetNameLimited(m_GuildInfo.MasterKaoNick);
		m_GuildMemberCount.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, m_GuildInfo.MemberCount, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);
		m_GuildNotice.text = m_GuildInfo.Notice;
		
		// Runs last, after the name text has been set.
		m_GuildNameReposition.Reposition();
	}
}
