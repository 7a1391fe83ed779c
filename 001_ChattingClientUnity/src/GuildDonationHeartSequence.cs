/*
 * Lets the player donate one of three heart amounts, read from GuildTable, to the guild. Start
 * registers this object for the donation result packet, and activation writes the three amounts
 * into the labels. Each GuildDonationN handler opens a yes/no modal with SendHeartDonation as its
 * callback and records the chosen amount in m_DonationHeartCount, which SendHeartDonation then
 * sends. The result handler shows an error message, or adds the donated amount to the current
 * user's entry in the cached member list and shows a confirmation whose OK returns back.
 */
using UnityEngine;

public class GuildDonationHeartSequence : GameSeqence {

	public UILabel m_LabelHeart1;
	public UILabel m_LabelHeart2;
	public UILabel m_LabelHeart3;

	// Use this for initialization
	void Start()
	{
		// Without a packet manager nothing is registered here, so this object receives no donation
		// result.
		if (cPacketManager.Instance != null)
		{
			// Routes the donation result packet to this object and pairs the donation request ID
			// with that result ID.
			cPacket.AddEventPanel((uint)ePacketID.PKT_GuildHeartDonationResult, this.gameObject);
			this.AddPacketAction((uint)ePacketID.PKT_GuildHeartDonation, (uint)ePacketID.PKT_GuildHeartDonationResult);
		}
	}

	protected void OnActivateWindow()
	{
		Initialize();
	}

	void Initialize()
	{
		// These are the same table values that GuildDonation1 to 3 send, so each label matches the
		// amount its button donates.
		m_LabelHeart1.text = string.Format("{0}", NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_1);
		m_LabelHeart2.text = string.Format("{0}", NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_2);
		m_LabelHeart3.text = string.Format("{0}", NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_3);
	}

	void OnGuildHeartDonationResult()
	{
		// Reads the result fields from the packet object that the manager returns for this ID.
		var pkt_ghd = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GuildHeartDonationResult) as PKT_GuildHeartDonationResult;

		// Any nonzero code is treated as a failure: the message is shown and the cached member
		// list is left unchanged.
		if (pkt_ghd.ResultCode != 0)
		{
			//결과창에 메세지 추가.
			WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt_ghd));
			return;
		}

		//Message 출력
		var pkt_gml = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;

		// The local count is only adjusted if the current user is in the cached list. For example,
		// a stored HeartDonation of 10 plus a donation of 5 becomes 15.
		if( pkt_gml.GuildMemberList.Exists(rx => rx.UserUid == cLinkManager.Instance._UserUID) )
		{
			pkt_gml.GuildMemberList.Find(rx => rx.UserUid == cLinkManager.Instance._UserUID).HeartDonation += pkt_ghd.GuildHeartDonation;
		}

		// The donated amount is passed into the result message, and OK runs HeartDonation, which
		// leaves the window through OnReturnBack.
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(pkt_ghd, pkt_ghd.GuildHeartDonation), new Callback(HeartDonation));
	}

	void HeartDonation()
	{
		OnReturnBack();
	}

	/// <summary>
	/// Carries the amount chosen by the last GuildDonationN call to SendHeartDonation.
	/// </summary>
	int m_DonationHeartCount;

	void GuildDonation1()
	{
		// The table amount is the format argument of the question text.
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_HEART_DONATION_QUESTION").text, NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_1), new Callback(SendHeartDonation));
		m_DonationHeartCount = NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_1;
	}

	void GuildDonation2()
	{
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_HEART_DONATION_QUESTION").text, NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_2), new Callback(SendHeartDonation));
		m_DonationHeartCount = NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_2;
	}

	void GuildDonation3()
	{
		WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILD_HEART_DONATION_QUESTION").text, NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_3), new Callback(SendHeartDonation));
		m_DonationHeartCount = NonePropertyTable<GuildTable>.Instacne.GuildHeartDonation_3;
	}

	void SendHeartDonation()
	{
		SoundManager.Instance.PlaySound(SOUND_FILE_ID.HEART_SOUND);
		// Sends the amount recorded by the last GuildDonationN call. The reply comes back through
		// OnGuildHeartDonationResult.
		cLinkManager.Instance.TryGuildHeartDonation(m_DonationHeartCount);
	}
}
