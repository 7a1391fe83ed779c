/*
 * Writes the member count from the cached guild member list packet, together with the table
 * maximum, into a label, then re-lays out the label's parent.
 */
using UnityEngine;

public class GuildMemberUI : MonoBehaviour {

	public UILabel m_GuildMember;
	public UILabel m_GuildScore;

	public UIRepositionScript m_GuildMemberParent;

	public void Initialize()
	{
		var pktgml = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		m_GuildMember.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_MEMBER_COUNT").text, pktgml.GuildMemberList.Count, NonePropertyTable<GuildTable>.Instacne.GuildMember_MAX);
		m_GuildMemberParent.Reposition();
	}
}
