/*
 * Shows a guild's members in an infinite scroll view. The scroll view holds a member list and sets
 * the scroll data count from it. InitObject receives a pooled row object and a data position,
 * passes that member to the item's SetUI, and hides rows past the end of the list. Each item
 * renders authority, nickname, last login, heart counts and seizer score. Its home button forwards
 * the item's member to MessageEventObject as OnBtnHomeVisit.
 */
using System.Collections.Generic;
using UnityEngine;

public class OtherGuildInfoMemberItem : InfiniteObjectInfo
{
	public UISprite m_GuildAuthority;
	public UISprite m_SeizerIcon;
	public UILabel m_LabelNickName;
	public UILabel m_LabelLastLogin;
	public UILabel m_HeartUse;
	public UILabel m_HeartDonation;
	public UILabel m_SeizerScore;
	public UIRepositionScript m_ScoreReposition;
	public UIRepositionScript m_GuildAuthorityNameReposition;

	protected GuildMemberInfo m_member = null;

	public virtual void SetUI(GuildMemberInfo member)
	{
		m_member = member;

		// An authority of 0 hides the authority sprite; any other value looks up a sprite name
		// through GuildManager.
		if( m_member.Authority == 0)
		{
			m_GuildAuthority.gameObject.SetActive(false);
		}
		else
		{
			m_GuildAuthority.spriteName = GuildManager.GetGuildAuthoritySpriteName(m_member.Authority);
			m_GuildAuthority.gameObject.SetActive(true);
		}

		//닉네임처리
		m_LabelNickName.text = GameUtil.GetNameLimited(m_member.KaoNick, m_member.UserUid);

		//최근 이용 주기
		System.TimeSpan t = System.TimeSpan.FromSeconds(m_member.LastLoginPassSec);
		FriendManager.Instance.SetFriendLastLoginLabel(m_LabelLastLogin, t);

		//하트 보유 수량
		m_HeartUse.text = string.Format("{0}", m_member.HeartUse);
		//하트 기부 수량
		m_HeartDonation.text = string.Format("{0}", m_member.HeartDonation);
		//새이저 점수
		m_SeizerScore.text = string.Format("{0}", m_member.SeizerTrophy);
		//새이저 티어
		m_SeizerIcon.spriteName = SeizerMedalTable.MedalList[member.SeizerMarkGrade].IconName;

		if (m_GuildAuthorityNameReposition != null)
		{
			m_GuildAuthorityNameReposition.Reposition();
		}
	}

	void OnBtnHome()
	{
		// Rows without a message target do nothing when pressed.
		if (MessageEventObject == null)
			return;
		// DontRequireReceiver avoids an error if the target has no OnBtnHomeVisit method.
		MessageEventObject.SendMessage("OnBtnHomeVisit", m_member, SendMessageOptions.DontRequireReceiver);
	}
}

public class OtherGuildInfoMemberScrollView : CustomInfiniteScrollViewMono<OtherGuildInfoMemberItem>
{
	private List<GuildMemberInfo> m_GuildMemberList = new List<GuildMemberInfo>();
	public List<GuildMemberInfo> GuildMemberList
	{
		get { return m_GuildMemberList; }
		set { this.m_GuildMemberList = value; }
	}

	void Awake()
	{
		AwakeInfinite();
	}

	public override void Initialize()
	{
		this.InitInfinite();
		this.InitDataInfinite();
	}

	protected override void InitDataInfinite()
	{
		// The data count comes from the list assigned before Initialize; an empty list gives zero
		// rows.
		this.ScrollView.DataNum = this.m_GuildMemberList.Count;

		this.ScrollView.Init();
	}

	protected override OtherGuildInfoMemberItem InitObject(GameObject obj, int datapos)
	{
		OtherGuildInfoMemberItem item = base.InitObject(obj, datapos);

		// Positions past the end of the list hide the row and return null. For example, with 3
		// members, datapos 3 fails the check because 3 - 1 < 3.
		if (item == null || m_GuildMemberList.Count -1 < datapos)
		{
			obj.SetActive(false);
			return null;
		}
		obj.SetActive(true);
		item.SetUI(this.m_GuildMemberList[datapos]);

		return item;
	}
}
