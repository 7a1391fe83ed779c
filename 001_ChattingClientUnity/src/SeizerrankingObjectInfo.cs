/*
 * Fills one ranking row with rank, nickname and points from a ranker entry. The user info widget
 * is initialised with two null arguments.
 */
using UnityEngine;

public class SeizerrankingObjectInfo : InfiniteObjectInfo {

	public UILabel 			m_rankLabel;
	public DefaultUserInfo	m_userInfo;
	public UILabel			m_usernameLabel;
	public UILabel 			m_userscoreLabel;

	public void Init(net.fenreto.dreamc.proto.SeizerRankTowerRankerInfo info)
	{
		m_rankLabel.text			= info.rank.ToString();
		m_userInfo.Initialize(null, null);
		m_usernameLabel.text		= info.nick;
		m_userscoreLabel.text		= info.point.ToString();
	}
}
