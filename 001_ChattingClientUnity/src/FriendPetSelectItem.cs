/*
 * Fills one row of the friend-pet picker. A null friend turns the row into an invite cell and
 * disables its collider. Otherwise the row shows the friend's pet icon, level and name, the
 * friend's name and picture, and marks itself chosen when the party state's FriendBuddy has the
 * same UserUID. While the friend's reuse time is still running, ShowTimer counts down on the use
 * button and keeps it disabled. Clicks are forwarded to MessageEventObject, and a click during
 * cooldown gets a message box instead.
 */
using System;
using System.Collections;
using UnityEngine;

public class FriendPetSelectItem : InfiniteObjectInfo
{
	public PetIconItemBase m_FriendPet;

	public UILabel m_PetLevel;

	public UILabel m_PetName;

	public UILabel m_FriendName;

	public UITexture m_FriendPicture;

	public UISprite m_PictureEmpty;

	private PetProperty m_PetProperty;

	private long m_FriendCoolTime;

	public Color m_CoolTimeColor = Color.white;

	public UIButton m_UseBtn;

	public UILabel m_UseBtnLabel;

	private PartyUI2State m_PartyState;

	public UnityEngine.GameObject m_ChiosSprite;

	private bool m_IsUse;

	public UIToggle m_BtnToggle;

	public UIToggle m_Background;

	private BuddyInfo m_Friend;

	public UnityEngine.GameObject m_FriendPetSelect;

	public UnityEngine.GameObject m_FriendInvite;

	/// <summary>
	/// One PetInfo is reused for every SetUI call and carries only index, enchant level and level
	/// to the icon.
	/// </summary>
	private PetInfo m_PetInfo = new PetInfo();

	public Color m_JoinColor = Color.white;

	public Color m_UnJoinColor = Color.white;

	private Color m_defaultColor = Color.white;

	private void Start()
	{
		SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(base.gameObject);
	}

	public void SetUI(BuddyInfo friend)
	{
		if (friend == null)
		{
			this.m_FriendPetSelect.SetActive(false);
			this.m_FriendInvite.SetActive(true);
			this.collider.enabled = false;
			return;
		}
		this.m_FriendPetSelect.SetActive(true);
		this.m_FriendInvite.SetActive(false);
		this.collider.enabled = true;
		this.m_Friend = friend;
		// The party state is looked up on every fill, so the chosen mark follows the current
		// FriendBuddy.
		this.m_PartyState = Main.Instance.Machine.GetState2<PartyUI2State>(StateGroupType.Game, StateType.Game_partyui2state);
		this.m_PetProperty = Table<PetTable, PetProperty>.GetProperty(friend.PetIndex);
		// With no pet table entry, the row frame is shown but the labels, timer and toggles are
		// left unchanged.
		if (this.m_PetProperty == null)
		{
			return;
		}
		this.m_PetInfo.PetIndex = friend.PetIndex;
		this.m_PetInfo.EnchantLevel = friend.PetEnchantLevel;
		this.m_PetInfo.Level = (ushort)friend.PetLevel;
		this.m_FriendPet.SetUI(this.m_PetInfo);
		this.m_PetLevel.text = string.Format("Lv{0}", friend.PetLevel);
		this.m_PetName.text = string.Format("{0}", this.m_PetProperty.Name);
		this.m_FriendName.text = GameUtil.GetNameLimited(friend.Name, friend.UserUID);
		SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(this.m_FriendPicture, this.m_PictureEmpty, friend.Snapshot, new Vector2(80f, 80f));
		double leftTime = 0.0;
		// When UserUID equals PetIndex, the reuse times are first refreshed from the user info
		// result before the left time is computed.
		if (friend.UserUID == friend.PetIndex)
		{
			PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
			this.m_Friend.QuestReuseLeftTime = userInfo.GetUpdateFriendUseLeftTime(friend.UserUID);
			this.m_Friend.UseLeftSceneTime = userInfo.GetUpdateFriendUseLeftSceneTime(friend.UserUID);
			leftTime = GameUtil.GetLeftTime(this.m_Friend.QuestReuseLeftTime, this.m_Friend.UseLeftSceneTime);
		}
		else
		{
			leftTime = GameUtil.GetLeftTime(this.m_Friend.QuestReuseLeftTime, this.m_Friend.UseLeftSceneTime);
		}
		if (this.m_PartyState.FriendBuddy != null && this.m_PartyState.FriendBuddy.UserUID == this.m_Friend.UserUID)
		{
			this.m_IsUse = true;
		}
		else
		{
			this.m_IsUse = false;
		}
		// Stops any earlier countdown on this row before deciding whether to start a new one, so
		// that a refilled row does not keep ticking an old friend's timer.
		base.StopCoroutine("ShowTimer");
		// Records the label's own color the first time it is not white, so ShowTimer can restore
		// it after using the cooldown color.
		if (this.m_defaultColor == Color.white)
		{
			this.m_defaultColor = this.m_UseBtnLabel.color;
		}
		this.m_UseBtnLabel.color = this.m_defaultColor;
		this.m_UseBtn.isEnabled = true;
		// A running cooldown takes priority: the countdown replaces the select or unselect text
		// even on the chosen row.
		if (leftTime > 0.0)
		{
			base.StartCoroutine("ShowTimer");
		}
		else if (this.m_IsUse)
		{
			this.m_UseBtnLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("QuestPartyUnSelect").text, new object[0]);
		}
		else
		{
			this.m_UseBtnLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("QuestPartySelect").text, new object[0]);
		}
		this.m_BtnToggle.value = this.m_IsUse;
		this.m_Background.value = this.m_IsUse;
		this.m_ChiosSprite.SetActive(this.m_IsUse);
	}

	private IEnumerator ShowTimer()
	{
		this.m_UseBtnLabel.color = this.m_CoolTimeColor;
		while (true)
		{
			// Recomputed every half second from the stored times. For example, 3725 seconds left
			// shows "01:02:05".
			double interval = GameUtil.GetLeftTime(this.m_Friend.QuestReuseLeftTime, this.m_Friend.UseLeftSceneTime);
			if (interval <= 0.0)
			{
				break;
			}
			TimeSpan t = TimeSpan.FromSeconds(interval);
			this.m_UseBtnLabel.text = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
			this.m_UseBtn.isEnabled = false;
			yield return new WaitForSeconds(0.5f);
		}
		this.m_UseBtnLabel.color = this.m_defaultColor;
		this.m_UseBtnLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("QuestPartySelect").text, new object[0]);
		this.m_UseBtn.isEnabled = true;
		yield break;
	}

	private void OnBtnClick()
	{
		if (this.MessageEventObject == null)
		{
			return;
		}
		double leftTime = GameUtil.GetLeftTime(this.m_Friend.QuestReuseLeftTime, this.m_Friend.UseLeftSceneTime);
		if (leftTime > 0.0)
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("FRIEND_COOL_TIME").text);
			return;
		}
		// DontRequireReceiver lets the message go out even when no handler exists on the target.
		this.MessageEventObject.SendMessage("OnFriendSelect", this.m_Friend, SendMessageOptions.DontRequireReceiver);
	}

	private void OnBtnFriendInvite()
	{
		if (this.MessageEventObject == null)
		{
			return;
		}
		this.MessageEventObject.SendMessage("OnFriendInvite", SendMessageOptions.DontRequireReceiver);
	}
}
