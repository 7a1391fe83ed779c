/*
 * Shows the recent plunder-defence record. On activation it reads the cached seizer info packet
 * and walks its plunder logs in BattleData order. It sums trophies and resources per resource type
 * into m_resourceList, fills the fixed row list and shows the win rate. The scroll view receives
 * that dictionary before its Initialize call. A revenge click checks energy and gold before
 * sending a search; the answer arrives through the handler registered in Awake, which either moves
 * to the plunder state or shows an error box.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeizerAttackRecordSequence : GameSeqence
{
    /// 트로피는 배열안에 존재하지만, 0번째에 세팅
    private const int TROPHY_INDEX = 0;

    /// 방어로그 스크롤
    public SeizerAttackLogScrollView m_scrollView;

    /// 방어로그 5개
    public List<SeizerAttackRecordUser> m_attackList;

    /// 현재수복방어 문구
    public UILabel m_RecentPlunderDefenceLabel;

    /// key: SEIZER_RESOURCE_TYPE value: 획득한 재화
    private Dictionary<SEIZER_RESOURCE_TYPE, int> m_resourceList = new Dictionary<SEIZER_RESOURCE_TYPE, int>();
    public Dictionary<SEIZER_RESOURCE_TYPE, int> ResourceList { get { return m_resourceList; } }

    void Awake()
    {
        // Registers both packet IDs for this sequence and installs the handler that receives the
        // revenge search answer requested by OnClickRevenge.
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
        PKT_GetSeizerInfoResult packet = cPacketManager.Instance.GetSeizerInfoResult();

        int listpos = TROPHY_INDEX;

        m_resourceList.Clear();

        int winCnt = 0;
        int logCnt = 0;

        // Logs whose LogIndex is at or below the stored SeizerRecordTime value are skipped; with
        // nothing stored, the long.MinValue default lets every log through.
        long lastcheckTimet = long.Parse(PlayerPrefs.GetString("SeizerRecordTime", long.MinValue.ToString()));
        List<SeizerBattleLog> attacklist = packet.PlunderLogList;
        // Sorts the packet's own list in place, ascending by BattleData, so rows fill in that
        // order.
        attacklist.Sort((x, y) => { return x.BattleData.CompareTo(y.BattleData); });
        foreach (SeizerBattleLog item in attacklist)
        {
            if (lastcheckTimet >= item.LogIndex)
                continue; // 최근 수복방어를 안했으므로 갯수에 포함시키지 않는다.

            // Trophies from every counted log are summed under the NONE key.
            AddResourceList(ref m_resourceList, SEIZER_RESOURCE_TYPE.NONE
                                , item.Trophy);

            // 골드 => 미스릴 = 미스릴
            if (item.ResourceId == 0)
            {
                // ResourceId 0 books the log's Mithril as MITHRIL; any other id books it under the
                // type that SeizerManager maps that id to.
                AddResourceList(ref m_resourceList, SEIZER_RESOURCE_TYPE.MITHRIL
                                , item.Mithril);
            }
            else
            {
                SEIZER_RESOURCE_TYPE resourceType = SingletonMonoBehaviour<SeizerManager>.Instance.GetResourceSeizerType( item.ResourceId );

                AddResourceList(ref m_resourceList, resourceType
                    , item.Mithril);
            }

            SeizerTowerInfoProperty towerprop = SeizerTowerInfoTable.GetTowerInfoProerty(item.TowerID);

            // The tower resource is converted by integer division, e.g. Resource 250 with
            // ProductExchange 100 adds 2; a log with no production entry adds nothing here.
            SeizerProductionProperty nproperty = SeizerProductionTable.GetSeizerProductionProperty( towerprop.ResourceType, towerprop.TowerType, item.TowerLevel );
            if(nproperty != null)
            {
                AddResourceList(ref m_resourceList, towerprop.ResourceType
                    , item.Resource / nproperty.ProductExchange);
            }

            // Only the first m_attackList.Count logs get a row, but every counted log still adds
            // to the totals and the rate.
            if (listpos < m_attackList.Count)
            {
                SeizerTower tower = packet.TowerInfoList[item.TowerID];

                m_attackList[listpos].MessageEventObject = base.gameObject;
                m_attackList[listpos].Init(item, tower.Level);
            }
            ++logCnt;

            // Only BattleState 3 is counted as a win for the rate below.
            if (item.BattleState == 3)
                ++winCnt;

            ++listpos;
        } // attacklist

        packet.IsExistPlunderLog = false;

        // Rows left after the last counted log are hidden.
        for (; listpos < m_attackList.Count; ++listpos)
        {
            m_attackList[listpos].MyObject.SetActive(false);
        }

        m_scrollView.ResourceList = m_resourceList;
        m_scrollView.Initialize();

        // 퍼센트 표시
        if (logCnt == 0)
            return;

        // E.g. 2 wins of 3 logs gives 66.67, shown truncated as 66; with no counted logs the early
        // return above leaves the label unchanged.
        float winRate = (float)winCnt / (float)logCnt * 100.0f;
        m_RecentPlunderDefenceLabel.text = string.Format( Table<InGameMessageTable, GameMessage>.GetProperty("RECENT_PLUNDER_RATE").text
                                                        , winCnt, logCnt, (int)winRate);
    }

    /// <summary>
    /// Adds resource to the entry for type, creating the entry if it is missing; a zero amount is
    /// ignored, so no zero entries are ever created.
    /// </summary>
    private void AddResourceList(ref Dictionary<SEIZER_RESOURCE_TYPE, int> list, SEIZER_RESOURCE_TYPE type, int resource)
    {
        if (resource == 0)
            return;

        if( list.ContainsKey(type) )
        {
            list[type] += resource;
        }
        else
        {
            list.Add(type, resource);
        }
    }

    /// <summary>
    /// Checks the energy of the character recorded in OldSelectCharacterUID against Revenge_energy.
    /// It then checks gold against the PlunderMatchGold of the medal for the user's MarkGrade, and
    /// sends the search only when both pass.
    /// </summary>
    public void OnClickRevenge( SeizerBattleLog log )
    {
        if (log == null)
            return;

		PKT_GetSeizerInfoResult packet 
						= cPacketManager.Instance.GetSeizerInfoResult();

		CharacterDataInfo characterInfo 
						= cPacketManager.Instance.GetUserInfoResult().Characters.Find(x => x.CharacterUID == packet.OldSelectCharacterUID);

		if (characterInfo.SeizerEnergy < NonePropertyTable<SeizerSettingTable>.Instacne.Revenge_energy)
		{
			// Modal창 "소탕집중력이 부족합니다.", 수복하기 버튼을 눌러 수복석 구매!
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, 
				string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PLUNDER_MSG_ENERGY").text,
					NonePropertyTable<SeizerSettingTable>.Instacne.Revenge_energy));

			return;
		}

        PKT_GetUserInfoResult library = cPacketManager.Instance.GetUserInfoResult();

        SeizerMedalProperty seizerMedalProperty = SeizerMedalTable.MedalList[library.UserInfo2Seizer.MarkGrade];
		if (seizerMedalProperty.PlunderMatchGold > library.Gold)
        {
            WindowManager.Instance.DoModal( ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("BUYITEM_FAIL_GOLD").text );
            return;
        }
        cLinkManager.Instance.FindRevengeSeizer(log.FromUID, log.LogIndex);
    }

    /// <summary>
    /// Success moves play to the seizer plunder state. FAILURE_NOT_SEIZER_INIT shows a tutorial
    /// message during the tutorial, or otherwise a box that returns to town on close. Other codes
    /// only show the server result message, and every failure reports ERROR.
    /// </summary>
    private int FindPlunderSeizerResult(cPacket packet, string jsonpacket)
    {
        PKT_FindPlunderSeizerResult recv = (PKT_FindPlunderSeizerResult)packet;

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

        IngamePlay.Instance.GotoSeizerPlunderState();

        return (int)cPacketExcuteErrorCode.SUCCESS;
    }

    /// <summary>
    /// Marks SeizerManager with CheckSeizerConnect, then disables every active state in the Game
    /// group.
    /// </summary>
    private void OnReturnBackTownWindow()
    {
        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;
        Main.Instance.Machine.DisableCurrentGameAllState(StateGroupType.Game);
    }
}
