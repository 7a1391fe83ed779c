/*
 * Shows one member who donated to the tower the user is upgrading, with a message chosen by
 * donation state.
 */
using UnityEngine;

public class SeizerGuildSupportedInfo : InfiniteObjectInfo
{
	public  UISprite	m_MarkGrade;
	
	public UILabel				m_UserName;
	// 서포팅정보
	public UILabel				m_SupportText;

	public void Init(net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember info)
	{
		PKT_GetGuildMemberListResult GuildMember = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;

		GuildMemberInfo Member = GuildMember.GuildMemberList.Find(x => x.UserUid == info.donateUserId);

		// Without a tower currently being upgraded, Init returns before setting any text.
		SeizerTower towerinfo = SingletonMonoBehaviour<SeizerManager>.Instance.GetUpgradeSeizerTower();
		
		if(towerinfo == null) {
			return;
		}
		
		SeizerTowerInfoProperty towerProperty = SeizerTowerInfoTable.GetTowerInfoProerty(towerinfo.TowerID);
		
		
		SeizerTowerControlProperty towerControl = SeizerTowerControlTable.GetTowerControlProperty((int)towerProperty.TowerType, towerinfo.Level);
		
		// The name is set only if the donor is still in the guild member list.
		if (Member != null) {
			m_UserName.text = GameUtil.GetNameLimited(Member.KaoNick, Member.UserUid);
		}
		
		
		// INTIME and OUTTIME each format their message with UpgradeSupport divided by 60; any
		// other state uses the plain MSG1 text.
		if(info.donateState == (int)GuildSeizerDonateType.INTIME) {
			m_SupportText.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSEIZER_SUPPORT_MSG2").text, towerControl.UpgradeSupport / 60);
		}
		else if (info.donateState == (int)GuildSeizerDonateType.OUTTIME) {
			m_SupportText.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSEIZER_SUPPORT_MSG3").text, towerControl.UpgradeSupport / 60);
		}
		else {
			m_SupportText.text = Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSEIZER_SUPPORT_MSG1").text;
		}
	}
}
