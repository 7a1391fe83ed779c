/*
 * One friend row of a PvP ranking list, built on PartyFriendInfo: it shows the rank and drives a
 * boast button whose enabled state comes from the PvpLastWeekSequence on the message target.
 */
using UnityEngine;

public class PvpFriendInfo : PartyFriendInfo
{
	public UILabel		m_LevelLabel;
	public UILabel		m_BattlePointLabel;

	public GameObject			m_boastObject;


	private	int				m_rankIndex;
	public	int	RankIndex
	{
		get	{
			return m_rankIndex;
		}set	{
			m_rankIndex = value;
			m_RankLabel.text = string.Format("{0}", value);
		}
	}
	
	private PvpLastWeekSequence		m_sequence;

	protected override void DataInit()
	{
		base.DataInit();
		// The sequence is looked up once and reused on later data refreshes.
		if ( null == m_sequence )
			m_sequence = MessageEventObject.GetComponent<PvpLastWeekSequence>();

		m_RankLabel.text = m_rankIndex.ToString();

		long leaderuid = cPacketManager.Instance.LeaderCharacterDataInfo ().UserUID;
		
		// The boast button is hidden on the row whose UserUID matches the leader character's and
		// shown on every other row, then enabled only if that buddy hasn't been boasted yet.
		if (m_boastObject != null) {
			if (Buddy.UserUID == leaderuid) {
				m_boastObject.SetActive (false);
			} else {
				m_boastObject.SetActive (true);
			}
			ResetBoast ();
		}
	}

	void ResetBoast()
	{
		if (null == m_boastObject)
			return;
		UIButton button = m_boastObject.GetComponent<UIButton> ();
		if (null == button)
			return;
		if (m_sequence.IsBoast (Buddy.UserUID)) {
			button.isEnabled = false;
		} else {
			button.isEnabled = true;
		}
	}

	void OnClickFriend()
	{
		UIPopupPvpFriend modalUI = WindowManager.Instance.Modalbase.GetModalList<UIPopupPvpFriend> (ModalType.ModalType_PVPFriendInfo);

		if (null == modalUI)
			return;

		WindowManager.Instance.DoModal(ModalType.ModalType_PVPFriendInfo);

		modalUI.Init (Buddy, m_rankIndex);
	}
	
	void OnClickBoast()
	{
	}

	void KaoResult()
	{
		m_sequence.AddBoast (Buddy.UserUID);
		ResetBoast ();
	}
}
