/*
 * A friend profile popup with two modes. Each Init overload records the mode, lets InitButton show
 * that mode's buttons, loads the profile image through SetKakao and fills the name and rank text.
 * The pet-battle overload also shows a class icon and level, while the PvP overload hides the icon
 * and shows the given rank. LoadFailWWW is the shared fallback that shows the default sprite.
 */
using UnityEngine;

public class UIPopupPvpFriend : ModalPanel
{
	private enum FriendInfoState
	{
		PVP_INFO,
		PETBATTLE_INFO
	}

	private UIPopupPvpFriend.FriendInfoState m_infoState;

	public GameObject PvpCloseObject;

	public GameObject PetBattleCloseObject;

	public GameObject PetBattleViewObject;

	public GameObject m_KakaoObject;

	public UISprite m_ClassSprite;

	public UISprite m_ClassIconSprite;

	public UILabel m_LevelLabel;

	public UILabel m_NickNameLabel;

	public UILabel m_RankNameLabel;

	public UILabel m_RankLabel;

	public UILabel m_CurrentWinLabel;

	public UILabel m_MaxWinLabel;

	private DownloadTexture m_downloadTexture;

	private void OnClickClose()
	{
		WindowManager.Instance.FallBack();
	}

	private void OnClickPetView()
	{
		WindowManager.Instance.FallBack();
	}

	private void LoadFailWWW()
	{
		this.m_ClassSprite.gameObject.SetActive(true);
		this.m_ClassSprite.spriteName = FriendManager.KaoEmpty;
		this.m_KakaoObject.SetActive(false);
	}

	public void Init(PetPvpInfo info)
	{
		this.m_infoState = UIPopupPvpFriend.FriendInfoState.PETBATTLE_INFO;
		this.InitButton();
		this.m_ClassIconSprite.spriteName = GameUtil.GetClassIcon(info.m_Index);
		this.SetKakao(info.m_strSnapshot);
		// The level is shown one higher than stored, so an m_Level of 4 displays "Lv. 5".
		this.m_LevelLabel.text = string.Format("Lv. {0}", info.m_Level + 1);
		this.m_NickNameLabel.text = info.m_strName;
		PKT_GetPetMercenary pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetMercenary) as PKT_GetPetMercenary;
		// A mercenary kind of 0 selects the total-ranking title, and any other value selects the
		// friend-ranking title.
		if (pkt.Mercenary_Kind == 0)
		{
			this.m_RankNameLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_TOTAL_RANK").text, new object[0]);
			PKT_GetPetPvpTotalRankingResult result = (PKT_GetPetPvpTotalRankingResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetPvpTotalRankingResult);
		}
		else
		{
			this.m_RankNameLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_FRIEND_RANK").text, new object[0]);
		}
	}

	public void Init(BuddyInfo info, int rank)
	{
		this.m_infoState = UIPopupPvpFriend.FriendInfoState.PVP_INFO;
		this.InitButton();
		this.m_ClassIconSprite.gameObject.SetActive(false);
		this.SetKakao(info.Snapshot);
		this.m_NickNameLabel.text = info.Name;
		this.m_RankNameLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_CURRENT_RANK").text, new object[0]);
		this.m_RankLabel.text = rank.ToString();
	}

	private void InitButton()
	{
		// All three are hidden first so that only the current mode's buttons stay visible.
		this.PvpCloseObject.SetActive(false);
		this.PetBattleCloseObject.SetActive(false);
		this.PetBattleViewObject.SetActive(false);
		if (this.m_infoState == UIPopupPvpFriend.FriendInfoState.PVP_INFO)
		{
			this.PvpCloseObject.SetActive(true);
		}
		else
		{
			this.PetBattleCloseObject.SetActive(true);
			this.PetBattleViewObject.SetActive(true);
		}
	}

	private void SetKakao(string snapshot)
	{
		// Without a snapshot, the default sprite is shown at once and nothing is downloaded.
		if (string.IsNullOrEmpty(snapshot))
		{
			this.LoadFailWWW();
		}
		else
		{
			this.m_ClassSprite.gameObject.SetActive(false);
			this.m_KakaoObject.SetActive(true);
			// An existing DownloadTexture on the image object is reused, and one is added only
			// when missing. LoadFailWWW is passed as the failure callback, so a failed download
			// falls back to the default sprite.
			this.m_downloadTexture = this.m_KakaoObject.GetComponent<DownloadTexture>();
			if (this.m_downloadTexture == null)
			{
				this.m_downloadTexture = this.m_KakaoObject.AddComponent<DownloadTexture>();
			}
			PartyManager.Instance.WaitForTexture(this.m_downloadTexture, this.m_ClassSprite, snapshot, null, new PartyManager.WWWLoadSuccessFailDelegate(this.LoadFailWWW));
		}
	}
}
