/*
 * Lists the seizer battle log through its scroll view and lets a row either jump to a tower or
 * start a revenge search. On activation the scroll view is initialized first, then pointed back at
 * this sequence, and the no-log marker shows when its list is empty. Revenge checks and handling
 * of the search answer match SeizerAttackRecordSequence: energy and gold are checked before the
 * request, and the handler registered in Awake picks the next state.
 */
using UnityEngine;

public class SeizerBattleLogSequence : GameSeqence
{
    public GameObject ScrollViewObject;

	public GameObject m_NoLog;

    SeizerBattleLogScrollView m_battleLogScrollView;

    void Awake()
    {
        // ScrollViewObject must carry a SeizerBattleLogScrollView; the component is looked up once
        // here and reused on each activation.
        m_battleLogScrollView = ScrollViewObject.GetComponent<SeizerBattleLogScrollView>();

        AddPacketAction((uint)ePacketID.PKT_GetSeizerInfo,
                        (uint)ePacketID.PKT_FindPlunderSeizerResult);

        // Revenge결과 받기
        cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_FindPlunderSeizerResult, FindPlunderSeizerResult);
    }

    //-------------------
    // sequece 메시지 수신함수
    //-------------------
    void OnActivateWindow()
    {
        m_battleLogScrollView.Initialize();
        m_battleLogScrollView.MessageSequence = this;
        m_NoLog.SetActive(m_battleLogScrollView.GetListCount() == 0);
    }

    /// <summary>
    /// Writes the chosen tower id and clears the selected character uid in the cached seizer info
    /// before returning back from this window.
    /// </summary>
    public void OnClickGotoTower(int towerid)
    {
        cPacketManager.Instance.GetSeizerInfoResult().SelectTowerID = towerid;
        cPacketManager.Instance.GetSeizerInfoResult().SelectCharacterUID = 0;
        OnReturnBack();
    }

    public void OnClickRevenge( SeizerBattleLog log )
    {
        if (log == null)
            return;

		PKT_GetSeizerInfoResult packet 
						= cPacketManager.Instance.GetSeizerInfoResult();

		CharacterDataInfo characterInfo 
						= cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == packet.OldSelectCharacterUID);

		// Energy below Revenge_energy stops the request with a message that shows the required
		// amount.
		if (characterInfo.SeizerEnergy < NonePropertyTable<SeizerSettingTable>.Instacne.Revenge_energy)
		{
			// Modal창 "소탕집중력이 부족합니다.", 수복하기 버튼을 눌러 수복석 구매!
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, 
				string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PLUNDER_MSG_ENERGY").text,
					NonePropertyTable<SeizerSettingTable>.Instacne.Revenge_energy));

			return;
		}

        PKT_GetUserInfoResult library = cPacketManager.Instance.GetUserInfoResult();

        // The gold cost comes from the medal table row for the user's MarkGrade; too little gold
        // stops the request.
        SeizerMedalProperty seizerMedalProperty = SeizerMedalTable.MedalList[library.UserInfo2Seizer.MarkGrade];
		if (seizerMedalProperty.PlunderMatchGold > library.Gold)
        {
            WindowManager.Instance.DoModal( ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("BUYITEM_FAIL_GOLD").text );
            return;
        }
        cLinkManager.Instance.FindRevengeSeizer(log.FromUID, log.LogIndex);
    }

    private int FindPlunderSeizerResult(cPacket packet, string jsonpacket)
    {
        PKT_FindPlunderSeizerResult recv = (PKT_FindPlunderSeizerResult)packet;

        // Any non-success code reports ERROR; only FAILURE_NOT_SEIZER_INIT outside the tutorial
        // returns to town when its box is closed.
        if (recv.ResultCode != (int)PKT_FindPlunderSeizerResult.e_ResultCode.SUCCESS)
        {
            if (recv.ResultCode == (short)PKT_FindPlunderSeizerResult.e_ResultCode.FAILURE_NOT_SEIZER_INIT)
            {
                if (NewTutorialManager.Instance.isTutorial() == true)
                {
                    WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK
                    , Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_FAILURE_NOT_SEIZER_INIT").text
                    , NewTutorialManager.Instance.OnFailureNotSeizerInitTutorial, null, null);
                }
                else
                {
                    WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK
                        , PacketResultMessageTable.Msg(recv)
                        , OnReturnBackTownWindow);
                }
            }
            else
            {
                WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(recv));
            }

            return (int)cPacketExcuteErrorCode.ERROR;
        }

        // Only a successful search leaves this window for the plunder state.
        IngamePlay.Instance.GotoSeizerPlunderState();

        return (int)cPacketExcuteErrorCode.SUCCESS;
    }

    /// <summary>
    /// Sets CheckSeizerConnect on SeizerManager before disabling every active Game-group state.
    /// </summary>
    private void OnReturnBackTownWindow()
    {
        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;
        Main.Instance.Machine.DisableCurrentGameAllState(StateGroupType.Game);
    }
}
