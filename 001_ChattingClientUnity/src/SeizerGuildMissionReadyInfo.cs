/*
 * Shows one guild member row for seizer mission preparation: name, profile picture, leader pet
 * icon and level, and a join/cancel button. Init fills the row from a GuildMemberInfo. If the
 * packet reports a nonzero friend-use time for the member, Init locks the row and starts a
 * one-second countdown on the button. While m_IsLock is set, SetBtnText leaves the button alone
 * and clicks are ignored. When the countdown reaches zero, the row unlocks and returns to the
 * unselected state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Seizer Guild Mission Ready Info
/// </summary>
public class SeizerGuildMissionReadyInfo : InfiniteObjectInfo {
	
	public GameObject m_Main;
	public GameObject m_SelectBG;
	public GameObject m_Select;
	
	public PetIconItemBase	m_PetIcon;
	public UILabel			m_UserName;
	public UILabel			m_SupportText;
	
	public UITexture		m_KakaoPicture;
	
	public UISprite 		m_KakaoEmpty;
	public UILabel m_BtnText;
	public UISprite m_BtnSprite;
	
	public UILabel m_LevelLabel;
	
	private bool m_IsLock;
	public bool IsLock {
		get {
			return m_IsLock;
		}
	}
	
	private float m_fUseTime;
	/// <summary>
	/// Remaining cooldown taken from GetUpdateFriendUseTime and counted down by UpdateTimeTextFunc;
	/// zero means the member can be picked.
	/// </summary>
	private long m_LeftTime;
	
	private GuildMemberInfo m_GuildMemberInfo;
	public GuildMemberInfo GInfo {
		get {
			return m_GuildMemberInfo;
		}
	}
	
	public void Init(GuildMemberInfo info) {

		// The button is reset to the "together" look before the null check, so a row given null
		// info still shows a neutral button.
		m_BtnText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMISSIONREADY_TOGETHER").text;
		m_BtnSprite.spriteName = string.Format("BTN_Popup46");
		
		if(info == null) {
			return;
		}
	
		m_GuildMemberInfo = info;
		
		m_UserName.text = GameUtil.GetNameLimited(info.KaoNick, info.UserUid);
		
		SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_KakaoPicture, m_KakaoEmpty, info.KaoImageUrl, new Vector2(75, 75));
		
		PetProperty prop = Table<PetTable, PetProperty>.GetProperty(info.LeaderPetIndex);
		
		// The pet icon and support text are set only when the leader pet index resolves in
		// PetTable; otherwise they keep whatever was shown before.
		if(prop != null) {
			m_PetIcon.SetUI(info.GetPetInfo());
			m_SupportText.text = prop.Name;
		}
		
		PKT_GetUserInfoResult getUser = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		m_LeftTime = getUser.GetUpdateFriendUseTime(m_GuildMemberInfo.UserUid);
		// A nonzero time locks the row, shows the remaining time on the button, and restarts the
		// countdown coroutine.
		if(m_LeftTime != 0) {
			m_IsLock = true;
			m_BtnSprite.spriteName = string.Format("BTN_Popup44");
			m_BtnText.text = GameUtil.GetTimeStr(m_LeftTime);
			StopCoroutine("UpdateTimeTextFunc");
			StartCoroutine("UpdateTimeTextFunc");
		}
		
		m_LevelLabel.text = string.Format( Table<InGameMessageTable, GameMessage>.GetProperty("ONLY_LEVEL").text, info.LeaderPetLevel);
		
		bool bTogether = false;
		
		// The member counts as joined only if it is the first entry of PartyManager's seizer
		// member list.
		if(PartyManager.Instance.SeizerMemberList.Count > 0 && PartyManager.Instance.SeizerMemberList[0].UserUID == info.UserUid)
		{
			bTogether = true;
		}
		// Has no effect on locked rows, because SetBtnText returns early while IsLock is set.
		SetBtnText(bTogether);
	}
	
	private void OnClickBtnWithPlay() {
		if(IsLock){
			return;
		}
		// Hands the choice to m_Main by message name, passing the member's UserUid.
		m_Main.SendMessage("OnClickGuildMember", m_GuildMemberInfo.UserUid);
	}
	
	/// <summary>
	/// Switches between the joined look (cancel text, BTN_Popup44, selection highlight on) and the
	/// unjoined look (together text, BTN_Popup46, highlight off).
	/// </summary>
	public void SetBtnText(bool bTogether) {
		if(IsLock){
			return;
		}
		if(bTogether) {
			m_BtnText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMISSIONREADY_CANCEL").text;
			m_BtnSprite.spriteName = string.Format("BTN_Popup44");
			m_SelectBG.SetActive(true);
			m_Select.SetActive(true);
		}
		else {
			m_BtnText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZERMISSIONREADY_TOGETHER").text;
			m_BtnSprite.spriteName = string.Format("BTN_Popup46");
			m_SelectBG.SetActive(false);
			m_Select.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// 함께하기 옆에 출력되는 하단에 붙어 있는 텍스트
	/// </summary>
	private void AddRecommendComment() {
		
		GameObject Bubble4 = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/Bubble4");
		
		GameObject obj = Instantiate(Bubble4) as GameObject;
		
		obj.transform.parent = m_PetIcon.transform;
		obj.transform.localPosition = new Vector3(0, 0, 0);
		
		BubbleMessageBox BMB = obj.GetComponent<BubbleMessageBox>();
		
		// If the prefab has no BubbleMessageBox, the instance stays parented under the pet icon
		// without text.
		if(BMB == null) {
			return;
		}
		
		BMB.SetText(Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_RECOMMED_FRIEND").text);
	}
	
	#region
	private IEnumerator UpdateTimeTextFunc()
	{
		m_fUseTime = Time.realtimeSinceStartup;

		while(true) {
			
			// Whole seconds since the last tick, truncated. For example, 1.9 s elapsed subtracts 1
			// and resets the baseline, dropping the 0.9.
			long _time = (long)(Time.realtimeSinceStartup - m_fUseTime);
				
			if(_time >= 1f) {
				m_LeftTime -= _time;
				if(m_LeftTime <= 0) {
					m_LeftTime = 0;
				}
				m_BtnText.text = GameUtil.GetTimeStr(m_LeftTime);
				m_fUseTime = Time.realtimeSinceStartup;
				
				// On reaching zero the lock is cleared before SetBtnText, so the button actually
				// returns to the "together" state.
				if(m_LeftTime <= 0) {
					m_IsLock = false;
					
					SetBtnText(false);
					break;
				}
			}
			yield return new WaitForSeconds(1f);
		}
	}
	
	#endregion
}
