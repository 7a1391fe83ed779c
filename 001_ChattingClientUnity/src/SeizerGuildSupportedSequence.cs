/// <summary>
/// Shows the player's guild siege tower support screen: the tower's name and level, a gauge and
/// label counting donations against guild size, and a scroll list. On activation it registers the
/// donate-result handler (only while IngamePlay.Instance exists) and calls Init. The support button
/// sends a donate request. The result handler merges the returned records into the cached seizer
/// info and calls Init again, so every redraw reads the shared cPacketManager caches rather than
/// state held here.
/// </summary>
public class SeizerGuildSupportedSequence : GameSeqence {
	



	public SeizerGuildSupportedScrollView m_SeizerGuildSupportedScrollView;


	public UISlider m_SupportedGauge;


	public UILabel m_SupportedState;


	public UILabel m_TowerDesc;



	/// <summary>
	/// Init overwrites this with the guild member count, so 8 only remains if Init never runs.
	/// </summary>
	private int m_MaxSupport = 8;



	//------------------------------------------------------------------------------
	// Logic
	//------------------------------------------------------------------------------

	private void OnActivateWindow()
	{

		// The packet handler and action are registered only in game, but Init still runs either
		// way.
		if(IngamePlay.Instance != null) {

			cPacketManager.Instance.AddHandler( ( uint )ePacketID.PKT_ReceiveGuildSeizerTowerDonateResult, 				new HTTPPacketExecute( RecvReceiveGuildSeizerTowerDonateResult ) );

			AddPacketAction(		( uint )ePacketID.PKT_ReceiveGuildSeizerTowerDonate, ( uint )ePacketID.PKT_ReceiveGuildSeizerTowerDonateResult );
		}


		Init();

	}



	void InitScrollView() {

		m_SeizerGuildSupportedScrollView.Initialize();
	}


	public void Init() {

		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();

		long myUid = cPacketManager.Instance.GetUserInfoResult().UID;
		net.fenreto.dreamc.proto.GuildSeizerTowerDonate donateInfo = info.ListGuildSeizerTowerDonate.Find(x=> x.userId == myUid);

		PKT_GetGuildMemberListResult guildMemberRes = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildMemberListResult) as PKT_GetGuildMemberListResult;
		m_MaxSupport = guildMemberRes.GuildMemberList.Count;


		// With no donate record for the player, the tower text, label and gauge keep whatever they
		// showed before.
		if(donateInfo != null)
		{
			SeizerTowerInfoProperty towerProp = SeizerTowerInfoTable.GetTowerInfoProerty(donateInfo.towerId);

			m_TowerDesc.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GUILDSEIZER_SUPPORT_MSG4").text, towerProp.Name, donateInfo.towerLevel);

			m_SupportedState.text = string.Format("{0} / {1}", donateInfo.donateCount, m_MaxSupport);
			// For example, 3 donations in a guild of 8 members gives "3 / 8" and a gauge value of
			// 0.375.
			m_SupportedGauge.value = (float)donateInfo.donateCount / (float)m_MaxSupport;

		}


		m_SeizerGuildSupportedScrollView.Clear();
		// The list is cleared now and refilled 0.01 seconds later through Unity's Invoke by method
		// name, so renaming InitScrollView breaks the refill without a compile error.
		Invoke("InitScrollView", 0.01f);
	}


	void OnClickBtnExit() {
		OnReturnBack();
	}
	


	void OnBtnClickSupported() {
		// The result comes back through RecvReceiveGuildSeizerTowerDonateResult, registered in
		// OnActivateWindow.
		cLinkManager.Instance.ReceiveGuildSeizerTowerDonate(new object[]{0});
	}


	/*! Protocol recieve result function
	 *  
	 *		@return 
	 *		Finish executing : 0
	 *		Now on going 	 : 1
	 *		Fail		     : -1	    
	 */ 

	int RecvReceiveGuildSeizerTowerDonateResult( cPacket packet, string jsonpacket ) {
		
		PKT_ReceiveGuildSeizerTowerDonateResult response = ( PKT_ReceiveGuildSeizerTowerDonateResult )packet;


		if(response.ResultCode != (int)PKT_ReceiveGuildSeizerTowerDonateResult.e_ResultCode.SUCCESS) {

			WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, string.Empty, 
			                                  PacketResultMessageTable.Msg(response), 
			                                  null);

			// After the error box, a seizer heartbeat request is sent and the handler reports
			// failure with -1.
			cLinkManager.Instance.SeizerHeartBit(new object[]{});


			return -1;
		}





		net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonateResult protoData = (net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonateResult)response.getPayload();
		
		
		PKT_GetSeizerInfoResult info = cPacketManager.Instance.GetSeizerInfoResult();

		// Members are matched by donateUserId: unknown ones are deep-copied and appended, while
		// known ones only take the new donateState.
		foreach(net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember member in protoData.donateMemberInfo) {

			{
				net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember temp = info.MyListGuildSeizerTowerDonateMember.Find(x=> x.donateUserId == member.donateUserId);
				
				if(temp == null)  {
					temp = new net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember();
					GameUtil.DeepCopy(member, temp);
					
					info.MyListGuildSeizerTowerDonateMember.Add(temp);
				}
				else {
					temp.donateState = member.donateState;
				}
			}
		}


		{
			// The donate record is matched by userId: a new one is deep-copied in, while an
			// existing one has only these four fields overwritten.
			net.fenreto.dreamc.proto.GuildSeizerTowerDonate temp = info.ListGuildSeizerTowerDonate.Find(x=> x.userId == protoData.donateInfo.userId);
			
			if(temp == null)  {
				temp = new net.fenreto.dreamc.proto.GuildSeizerTowerDonate();
				GameUtil.DeepCopy(protoData.donateInfo, temp);
				
				info.ListGuildSeizerTowerDonate.Add(temp);
			}
			else {

				temp.donateCount = protoData.donateInfo.donateCount;
				temp.towerId = protoData.donateInfo.towerId;
				temp.towerLevel = protoData.donateInfo.towerLevel;
				temp.towerUpgradeDate = protoData.donateInfo.towerUpgradeDate;
			}
		}

		// Redraws the screen from the cache just updated.
		Init();




		return 0;
	}
}
