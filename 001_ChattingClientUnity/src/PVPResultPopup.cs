/*
 * Fills a two-row PVP ranking popup with the player's and an opponent's info and ranks, plays the
 * ranking sound, and keeps the opponent's name for the boast message. Both DefaultUserInfo rows
 * release their data through Destory.
 */
using System;
using UnityEngine;

public class PVPResultPopup : MonoBehaviour
{
	private enum RecordState
	{
		Win,
		Lose
	}

	private enum SpriteState
	{
		Icon,
		Class
	}

	[Serializable]
	public class UserInfo
	{
		public DefaultUserInfo m_DefualtInfo;

		public UILabel RankLabel;

		public UILabel WinLabel;
	}

	public PVPResultPopup.UserInfo m_DownUserInfo;

	public PVPResultPopup.UserInfo m_MyUserInfo;

	public UIButton m_BoastButton;

	public string m_RankingSound;

	private string TargetName;

	public void RankingUpdate(BuddyInfo myInfo, BuddyInfo otherInfo, int myRanking, int otherRanking)
	{
		this.Result(myInfo, otherInfo, myRanking, otherRanking);
		SoundManager.Instance.PlaySound(this.m_RankingSound);
	}

	private void Result(BuddyInfo myInfo, BuddyInfo otherInfo, int myRanking, int otherRanking)
	{
		this.m_MyUserInfo.m_DefualtInfo.Initialize(myInfo);
		this.m_MyUserInfo.RankLabel.text = string.Format("{0}", myRanking);
		this.m_DownUserInfo.m_DefualtInfo.Initialize(otherInfo);
		this.m_DownUserInfo.RankLabel.text = string.Format("{0}", otherRanking);
		this.TargetName = otherInfo.Name;
		// Each new result re-enables boasting. KaoPushResult disables it again before opening its
		// dialog.
		this.m_BoastButton.isEnabled = true;
	}

	private void OnBoast()
	{
	}

	private void KaoPushResult()
	{
		this.m_BoastButton.isEnabled = false;
		// The opponent name kept by Result fills the message.
		WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("KAKAO_MSGBOX_PROUD").text, this.TargetName), null, null, null);
	}

	private void DestroyTexture()
	{
		this.m_MyUserInfo.m_DefualtInfo.Destory();
		this.m_DownUserInfo.m_DefualtInfo.Destory();
	}

	private void OnOk()
	{
		// OnDestroy calls the same release, so it also runs when the popup goes away without OK.
		this.DestroyTexture();
		WindowManager.Instance.FallBack();
	}

	private void OnDestroy()
	{
		this.DestroyTexture();
	}
}
