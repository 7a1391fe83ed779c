/*
 * Shows the guild tower-support screen, where the player spends mithril to donate to guild
 * members' Seizer towers, one at a time or all at once. Each activation clears and, after a short
 * delay, rebuilds the scroll view, then shows the player's mithril beside the total cost, marking
 * the total red when it is more than the player has. Sends go through cLinkManager, and
 * m_SendListCount records how many entries were sent. The result handler, registered on
 * activation, replaces the cached donate-member list, rebuilds the view, and compares the returned
 * count with that number.
 */
using UnityEngine;

public class SeizerGuildSupportSequence : GameSeqence
{
	public SeizerGuildSupportScrollView		m_SeizerGuildSupportScrollView;
	public UILabel							m_AllSupportCost;
	public UILabel							m_InvenMithril;

	/// <summary>
	/// Number of donations in the last request: 1 for a single support, or the list size for
	/// support-all.
	/// </summary>
	int										m_SendListCount;

	void OnActivateWindow()
	{
		Init();

		// The view is rebuilt even without IngamePlay, but then the result handler and packet
		// action are not registered.
		if (IngamePlay.Instance == null)
		{
			return;
		}

		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_SendGuildSeizerTowerDonateResult, RecvSendGuildSeizerTowerDonateResult);
		
		AddPacketAction((uint)ePacketID.PKT_SendGuildSeizerTowerDonate, (uint)ePacketID.PKT_SendGuildSeizerTowerDonateResult);
	}

	public void Init()
	{
		m_SeizerGuildSupportScrollView.Clear();

		// Initialize runs 0.01 s after Clear, and the cost labels are refreshed only after it.
		Invoke("InitScrollView", 0.01f);
	}

	void InitScrollView()
	{
		m_SeizerGuildSupportScrollView.Initialize();

		UpdateAllSupportCost();
	}

	void UpdateAllSupportCost()
	{
		PKT_GetUserInfoResult packet = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		m_InvenMithril.text = packet.UserInfo2Seizer.MithRil.ToString();

		m_AllSupportCost.text = m_SeizerGuildSupportScrollView.GetAllSupportCost().ToString();

		// Equal mithril counts as enough and keeps the total white.
		if (cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.MithRil < m_SeizerGuildSupportScrollView.GetAllSupportCost())
		{
			m_AllSupportCost.color = new Color(1f, 0f, 0f);
		}
		else
		{
			m_AllSupportCost.color = new Color(1f, 1f, 1f);
		}
	}

	void OnClickBtnExit()
	{		
		OnReturnBack();
	}	

	void OnBtnClickSupport(net.fenreto.dreamc.proto.GuildSeizerTowerDonate info)
	{
		SeizerTowerInfoProperty towerInfo = SeizerTowerInfoTable.GetTowerInfoProerty(info.towerId);
		// The cost comes from the tower's type and level; only the userId is sent.
		SeizerTowerControlProperty property = SeizerTowerControlTable.GetTowerControlProperty((int)towerInfo.TowerType, info.towerLevel);
		// 미스릴 부족
		if (cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.MithRil < property.UpgradeSupportCost)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSUPPORT_ERROR_MITHRIL").text);
			return;
		}

		m_SendListCount = 1;

		cLinkManager.Instance.SendGuildSeizerTowerDonate(info.userId);
	}

	void OnBtnClickAllSupport()
	{
		// 미스릴 부족
		if (cPacketManager.Instance.GetUserInfoResult().UserInfo2Seizer.MithRil < m_SeizerGuildSupportScrollView.GetAllSupportCost())
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSUPPORT_ERROR_MITHRIL").text);
			return;
		}


		cLinkManager.Instance.SendGuildSeizerAllTowerDonate(m_SeizerGuildSupportScrollView.GetAllSupportList());

		// The count is taken from the list after sending and is checked by the result handler.
		m_SendListCount = m_SeizerGuildSupportScrollView.GetAllSupportList().Count;
	}

	int RecvSendGuildSeizerTowerDonateResult(cPacket packet, string jsonpacket)
	{
		PKT_SendGuildSeizerTowerDonateResult pktpacket = (PKT_SendGuildSeizerTowerDonateResult)packet;

		// 에러
		if (pktpacket.ResultCode != (int)PKT_SendGuildSeizerTowerDonateResult.e_ResultCode.SUCCESS)
		{
			// On an error code the message box closes the window through OnClose, a heartbeat is
			// sent, and the cached list is kept.
			WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, string.Empty
				, PacketResultMessageTable.Msg(pktpacket),
				new Callback(OnClose));

			cLinkManager.Instance.SeizerHeartBit();

			return -1;
		}

		net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult proto_packet = (net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonateResult)pktpacket.getPayload();

		PKT_GetSeizerInfoResult serverinfo = cPacketManager.Instance.GetSeizerInfoResult();

		// The cached member list is replaced with deep copies of the returned entries, which the
		// rebuilt view then shows.
		serverinfo.OtherListGuildSeizerTowerDonateMember.Clear();
		foreach (net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember prodonate in proto_packet.donateMemberInfo)
		{
			net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember temp = new net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember();
			GameUtil.DeepCopy(prodonate, temp);
			serverinfo.OtherListGuildSeizerTowerDonateMember.Add(temp);
		}

		Init();

		// 보내는데 실패?
		if (m_SendListCount != proto_packet.donateMemberInfo.Count)
		{
			WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, string.Empty, Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSUPPORT_ERROR_ALLMSG").text, new Callback(OnClose));
		}
		
		return 0;
	}

	void OnClose()
	{
		OnReturnBack();
	}
}
