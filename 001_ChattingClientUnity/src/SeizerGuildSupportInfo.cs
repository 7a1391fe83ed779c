/*
 * Shows one guild member's pending tower-upgrade donation request with a support button. Init
 * resolves the requester in the guild member list, then shows their medal, the tower name and
 * level, and donations received against guild size. It also colours the support cost red when the
 * user's MithRil is below it. If the requester is not in the guild list, Init returns before
 * storing anything.
 */
using UnityEngine;

public class SeizerGuildSupportInfo : InfiniteObjectInfo {
	
	public UISprite m_MarkGrade;
	public UILabel	m_UserName;
	
	public UILabel	m_TowerDesc;
	
	/// <summary>
	/// Defaults that stay in place only when Init returns early.
	/// </summary>
	private int		m_CurSupport = 6;
	private int		m_MaxSupport = 8;
	
	public UILabel	m_BtnCost;
	
	public UILabel	m_SupportText;
	public UISlider	m_SupportGauge;
	
	net.fenreto.dreamc.proto.GuildSeizerTowerDonate m_GuildSeizerTowerDonate;
	
	public void Init(net.fenreto.dreamc.proto.GuildSeizerTowerDonate donInfo) {
		
		PKT_GetGuildMemberListResult GuildMember = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		
		GuildMemberInfo info = GuildMember.GuildMemberList.Find(x => x.UserUid == donInfo.userId);
		
		if(info == null) {
			return;
		}
		
		// The gauge maximum is the guild member count. For example, 6 donations in an 8-member
		// guild show "6 / 8" and a gauge of 0.75.
		m_MaxSupport = GuildMember.GuildMemberList.Count;
		
		SeizerTowerInfoProperty towerProperty = SeizerTowerInfoTable.GetTowerInfoProerty(donInfo.towerId);
		
		SeizerTowerControlProperty towerControl = SeizerTowerControlTable.GetTowerControlProperty((int)towerProperty.TowerType, donInfo.towerLevel);
		
		m_GuildSeizerTowerDonate = donInfo;
		
		m_UserName.text = GameUtil.GetNameLimited(info.KaoNick, info.UserUid);

		m_CurSupport = donInfo.donateCount;
		
		// Indexes MedalList directly by the member's mark grade.
		SeizerMedalProperty MedalProp = SeizerMedalTable.MedalList[info.SeizerMarkGrade];
		
		m_MarkGrade.spriteName = MedalProp.IconName;
		
		m_TowerDesc.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSEIZER_SUPPORT_MSG").text,
			towerProperty.Name, donInfo.towerLevel);
		
		m_SupportText.text = string.Format("{0} / {1}", m_CurSupport, m_MaxSupport);
		m_SupportGauge.value = (((float)m_CurSupport) / ((float)m_MaxSupport));
		
		m_BtnCost.text = towerControl.UpgradeSupportCost.ToString();
		if(cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.MithRil < towerControl.UpgradeSupportCost) {
			m_BtnCost.color = new Color(1.0f, 0.0f, 0.0f);
		}else {
			m_BtnCost.color = new Color(1.0f, 1.0f, 1.0f);
		}
	}
	
	void OnBtnClickSupport() {
		// Forwards the stored donation record to the object two levels above MessageEventObject.
		MessageEventObject.transform.parent.parent.gameObject.SendMessage("OnBtnClickSupport", m_GuildSeizerTowerDonate);
	}
}
