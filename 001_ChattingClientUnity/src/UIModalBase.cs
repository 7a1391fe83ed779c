/*
 * Runs the pet-versus-pet battle screens: a lobby sequence, a result sequence and two game states
 * that load their UI prefabs. The lobby registers packet handlers and shows the player's points,
 * rank, previous rank, energy and season-reset countdowns and a ranking list, then starts a match
 * after a confirmation dialog. The result sequence reads the finished-match packet to show rank
 * change, points gained and win or lose visuals. Data passes through packets cached by
 * cPacketManager: the info-result handler stores the current point as OldPoint in the finish
 * packet, and the result screen compares against it and then writes the new rank back into the
 * cached info. A flag on PvpModeState decides whether the lobby asks the server for fresh info and
 * ranking or redraws from the cache.
 */
using UnityEngine;

public class PetBattleModeSequence : PvpBattleModeSequence
{
    protected const int RecvRankCount = 20;

    public UILabel m_WinningTime;

    public PetBattleRankFriendInfo m_MyRanking;
    public PetBattleRankScrollView m_PetBattleRankScrollView;

    /// <summary>
    /// Start offset sent with the total-ranking request; InitBuddyInfo sets it back to zero on
    /// every pass.
    /// </summary>
    protected int m_RANKSTART;

    public HeaderPetEffectUI m_HeaderPetEffect;

    /// <summary>
    /// Countdown state for the season reset timer; the same object is overwritten by InitResetTime
    /// and handed to the CheckResetTime coroutine.
    /// </summary>
    PvpBattleModeSequence.CheckTimeInfo m_resettimeInfo = new PvpBattleModeSequence.CheckTimeInfo();

    /// <summary>
    /// Pairs each request this screen sends with its result packet and attaches result handlers for
    /// ranking, pet info and pet PvP info to methods below.
    /// </summary>
    private void Awake()
    {
        // Messages sent by the rank scroll view are delivered to this object, so its buttons reach
        // handlers such as OnBtnPetRankHome.
        m_PetBattleRankScrollView.m_MessageTargetObject = gameObject;

		// Without a packet manager nothing is registered, so none of the result handlers below can
		// fire.
		if (cPacketManager.Instance != null)
		{
            cPacket.AddEventPanel((uint)ePacketID.PKT_StartPetPvpResult, gameObject);
			AddPacketAction((uint)ePacketID.PKT_StartPetPvp, (uint)ePacketID.PKT_StartPetPvpResult);

            cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetPetPvpTotalRankingResult, new HTTPPacketExecute(GetPetPvpTotalRankingResult));
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetPetPvpTotalRankingResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetPetPvpTotalRanking, (uint)ePacketID.PKT_GetPetPvpTotalRankingResult);

            AddPacketAction((uint)ePacketID.PKT_GetPvpPetInfo, (uint)ePacketID.PKT_GetPvpPetInfoResult);
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetPvpPetInfoResult, gameObject);
            cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetPvpPetInfoResult, new HTTPPacketExecute(GetPvpPetInfoResult));

            cPacket.AddEventPanel((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_GetBuddyHomeUserInfo, (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult);

            cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetPetPvpInfoResult, new HTTPPacketExecute(GetPetPvpInfoResult));
            AddPacketAction((uint)ePacketID.PKT_GetPetPvpInfo, (uint)ePacketID.PKT_GetPetPvpInfoResult);

            cPacket.AddEventPanel((uint)ePacketID.PKT_PetEquipHeaderResult, gameObject);
            AddPacketAction((uint)ePacketID.PKT_PetEquipHeader, (uint)ePacketID.PKT_PetEquipHeaderResult);
		}
    }

    /// <summary>
    /// Reads the inspected user's five pet slots, indices 0 through 4, and passes them to
    /// PopupUserInfo in slot order.
    /// </summary>
    protected override int GetPvpPetInfoResult(cPacket packet, string jsonpacket)
    {
        PKT_GetPvpPetInfoResult pkt = (PKT_GetPvpPetInfoResult)packet;
        PopupUserInfo(pkt.UserUID, pkt.GetPetInfo(0), pkt.GetPetInfo(1), pkt.GetPetInfo(2), pkt.GetPetInfo(3), pkt.GetPetInfo(4));
        return 0;
    }

    /// <summary>
    /// Opens the pet battle user popup only for a user found in the last ranking result; a uid not
    /// in RankerList, for example one that dropped out since the last fetch, returns without
    /// showing anything.
    /// </summary>
    protected override void PopupUserInfo(long uid, params object[] list)
    {
        // Allocate is used here to read the most recent total-ranking result, whose RankerList is
        // searched below.
        PKT_GetPetPvpTotalRankingResult pkt = (PKT_GetPetPvpTotalRankingResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetPetPvpTotalRankingResult);

        if (pkt.RankerList.Exists(rx => rx.UserUID == uid) == false)
        {
            return;
        }

        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_USERINFO_PET);
        UIPopupUserInfo_PetBattle popupInfo = modal.GetModalList<UIPopupUserInfo_PetBattle>(ModalType.ModalType_USERINFO_PET);
        if (popupInfo == null)
        {
            return;
        }

        // Find cannot return null here because the Exists check above already confirmed a match
        // for this uid.
        popupInfo.Init(pkt.RankerList.Find(rx => rx.UserUID == uid), list);
    }

    /// <summary>
    /// Every activation of the window rebuilds the whole lobby display through InitBuddyInfo.
    /// </summary>
    void OnActivateWindow()
    {
        InitBuddyInfo();
    }

    void OnDeactivateWindow()
    {
        // Stops every coroutine on this component, including the CheckResetTime countdown, so
        // nothing ticks while the window is inactive.
        StopAllCoroutines();
    }

    /// <summary>
    /// On the first pass the flag is false, so pet PvP info and ranking are requested;
    /// GetPetPvpInfoResult then sets the flag and calls this again, and the second pass redraws
    /// with the fresh data without sending anything. The first pass still draws immediately from
    /// whatever is cached.
    /// </summary>
    protected override void InitBuddyInfo()
    {
        PvpModeState PvaModeState = Main.Instance.Machine.GetState2<PvpModeState>(StateGroupType.Game, StateType.Game_PvpModeState);

        if (PvaModeState.IsSendPetPvpInfo == false)
        {
            cLinkManager.Instance.GetPetPvpInfos();
            SendTotalRanking();
        }
        m_RANKSTART = 0;

        InitMyRanking();

        InitPetBattleInfo();
        InitEnergyTime();

        PKT_GetPetPvpInfoResult info = cPacketManager.Instance.GetPetPvpInfoResult();
        // The reset countdown starts from the remaining milliseconds and the start stamp held in
        // the cached pet PvP info.
        InitResetTime(info.SessionFinishMilliSecLeft, info.SessionFinishMilliSecStart);

        InitWholeRank();

        // Header pet effect is drawn for the pet battle mode, slot 0.
        m_HeaderPetEffect.SetUI(WorldManager.BattleMod.BattleMod_PetBattle, 0);
    }

    /// <summary>
    /// Builds the player's own ranking row by filling a protocol RankerInfo with the own uid,
    /// display nickname, rank and point, then converting it with PROTOUnmarshall into the client
    /// RankerInfo that m_MyRanking.Init accepts.
    /// </summary>
    protected virtual void InitMyRanking()
    {
        // 랭킹 UI 표시
        PKT_GetPetPvpInfoResult info = cPacketManager.Instance.GetPetPvpInfoResult();

        net.fenreto.dreamc.proto.RankerInfo protoranker = new  net.fenreto.dreamc.proto.RankerInfo();
        protoranker.userId = cLinkManager.Instance._UserUID;
        protoranker.nick = Main.Instance.GetRealOrSubNickNameForDisplay();
        protoranker.rank = info.Rank;
        protoranker.point = info.PetPvpPoint;

        RankerInfo ranker = new RankerInfo();
        ranker.PROTOUnmarshall(protoranker);

        m_MyRanking.Init(ranker);
    }

    /// <summary>
    /// Stopping by name before starting keeps a single CheckResetTime running across repeated
    /// activations; Unity's StopCoroutine with a string only stops coroutines started with a
    /// string, so both calls must stay name-based.
    /// </summary>
    protected override void InitResetTime(long left, double start)
    {
        m_resettimeInfo.leftTime = left;
        m_resettimeInfo.startime = start;
        StopCoroutine("CheckResetTime");
        StartCoroutine("CheckResetTime", m_resettimeInfo);
    }

    /// <summary>
    /// A non-zero result code shows the server message and leaves the header effect as it was;
    /// success redraws it for slot 0.
    /// </summary>
    private void OnPetEquipHeaderResult()
    {
        PKT_PetEquipHeaderResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEquipHeaderResult) as PKT_PetEquipHeaderResult;
        if (pkt.getResultCode() != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt));
            return;
        }

        m_HeaderPetEffect.SetUI(WorldManager.BattleMod.BattleMod_PetBattle, 0);
    }

    /// <summary>
    /// Feeds the base energy timer with the charge interval, current energy, maximum energy and the
    /// remaining-time pair stored in the cached user info; SetEnergyTime is the callback that
    /// writes progress back.
    /// </summary>
    protected override void InitEnergyTime()
    {
        PKT_GetUserInfoResult pkt = cPacketManager.Instance.GetUserInfoResult();    

        int maxTime = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PET_ENERGY_CHARGY_TIME);
        int value = PlatformHelper.Instance.secPetPvpEnergy.GetValue();
        int maxvalue = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PET_MAX_ENERGY);
        long Lefttime = pkt.UserInfo2Inven.PetPvpEnergyLeftTime;
        double SceneTime = pkt.UserInfo2Inven.PetPvpEnergyLeftSceneTime;

        StartCheckEnergyTime(maxTime, value, maxvalue, Lefttime, SceneTime, new CheckTimeInfo.SetValueDelegate(SetEnergyTime));
    }

    /// <summary>
    /// Writes timer progress into the cached user info and the stored energy value, so the next
    /// InitEnergyTime resumes from these numbers instead of from older ones.
    /// </summary>
    protected override void SetEnergyTime(long Lefttime, double SceneTime, int value)
    {
        PKT_GetUserInfoResult pkt = cPacketManager.Instance.GetUserInfoResult();
        pkt.UserInfo2Inven.PetPvpEnergyLeftTime = Lefttime;
        pkt.UserInfo2Inven.PetPvpEnergyLeftSceneTime = SceneTime;

        PlatformHelper.Instance.secPetPvpEnergy.SetValue(value);
    }

    /// <summary>
    /// Pet 대전 정보
    /// </summary>
    void InitPetBattleInfo()
    {
        PKT_GetPetPvpInfoResult pkt = cPacketManager.Instance.GetPetPvpInfoResult();
        SetInfo(pkt.PetPvpPoint, pkt.Rank, pkt.RankRate, pkt.OldRank, pkt.OldRankRate, pkt.RankTime, pkt.TotalCount);
        InitIcon();
    }

    /// <summary>
    /// A rank of -1 means unranked and shows "-"; ranks 1 to 100 show the place with the ONLY_RANK
    /// suffix; above 100 the percentile is shown instead, so rank 250 with rankrate 12.5 shows
    /// "12.5" and "%". On -1 the suffix label keeps its previous text.
    /// </summary>
    protected void SetInfo(int point, int rank, float rankrate, int oldrank, float oldrankrate, long lefttime, int joincount)
    {
        m_CurrentPointLabel.text = string.Format("{0}", point);

        if (rank == -1)
            m_CurrentRankLabel.text = "-";
        else if (rank <= 100)
        {
            m_CurrentRankLabel.text = string.Format("{0}", rank);
            m_CurrentRankLabel_String.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("ONLY_RANK").text);
        }
        else
        {
            m_CurrentRankLabel.text = string.Format("{0}", rankrate);
            m_CurrentRankLabel_String.text = string.Format("%");
        }

        m_JoinCountLabel.text = string.Format("{0}", joincount);

        // The previous-season rank follows the same three cases using oldrank and oldrankrate.
        if (oldrank == -1)
            m_OldRankLabel.text = "-";
        else if (oldrank <= 100)
        {
            m_OldRankLabel.text = string.Format("{0}", oldrank);
            m_OldRankLabel_String.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("ONLY_RANK").text);
        }
        else
        {
            m_OldRankLabel.text = string.Format("{0}", oldrankrate);
            m_OldRankLabel_String.text = string.Format("%");
        }

        // The time line is tied to the current rank: unranked shows "-", otherwise lefttime in
        // milliseconds is formatted into the RECV_TIME_SUCCESS text.
        if (rank == -1)
            m_WinningTime.text = "-";
        else
            m_WinningTime.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RECV_TIME_SUCCESS").text, GameUtil.GetTimeStrMiliSec(lefttime));
    }
    
    /// <summary>
    /// Each icon slot i shows the pet in pet battle slot i of the cached user info; the number of
    /// slots comes from m_PetIconInfo.Length, and Mod is set before SetUI.
    /// </summary>
    protected virtual void InitIcon()
    {
        for (int i = 0; i < m_PetIconInfo.Length; ++i)
        {
            PetInfo petInfo = cPacketManager.Instance.GetUserInfoResult().GetPetBattlePetInfo(i);
            m_PetIconInfo[i].Mod = WorldManager.BattleMod.BattleMod_PetBattle;
            m_PetIconInfo[i].SetUI(petInfo);
        }
    }

    /// <summary>
    /// PvP 시작
    /// </summary>
    protected override void OnClickStart()
    {
        // With no pet equipped for pet battle, a dialog offers to open the pet screen instead of
        // starting a match.
        PKT_GetUserInfoResult pkt = cPacketManager.Instance.GetUserInfoResult();
        if (pkt.IsEmptyPetBattlePet())
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("GOTOPET_FOREQUIP").text, new Callback(IngamePlay.Instance.GotoPet_PetBattle), null, null); 
            return;
        }

		ModalType modalType = ModalType.ModalType_NewOKNO;
		UIModal modal = WindowManager.Instance.DoModal(modalType);

        // The dialog text shows the start energy cost against the current energy, colored by
        // GetColorLabel; OK goes through CheckPetBattle.
        string str = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PVP_PET_Start").text, GameUtil.GetColorLabel(GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETBATTLE_START_ENERGY), PlatformHelper.Instance.secPetPvpEnergy.GetValue(),false,false));

        modal.SetModalText(modalType, str , null, null, null);
		modal.callbackOnOk = CheckPetBattle;
		modal.callbackOnCancel = null;
    }

    // - 보상 보기는 이름 변경시 시퀀스 뿐 아니라 Prefab에도 Reference가 있으므로 주의
    protected override void OnBtnRewardPopup()
    {
        WindowManager.Instance.DoModal(ModalType.ModalType_BattleReward);
        UIPopupRankReward popupRankReward = WindowManager.Instance.Modalbase.GetModalList<UIPopupRankReward>(ModalType.ModalType_BattleReward);   

		// If the reward popup component is not found, nothing is initialized.
		if (popupRankReward == null)
			return;

        popupRankReward.InitSet(UIPopupRankReward.TYPE.PETBATTLE); 
    }

    void CheckPetBattle()
    {
        // PartyManager decides whether a match may start; when it refuses, the UI camera stays
        // enabled.
        if (PartyManager.Instance.CheckPetBattlePlay() == false)
            return;

        UICameraEnable(false); // UI Open 시 카운트 다운 방지
        PartyManager.Instance.StartPetPvp();
    }

    /// <summary>
    /// A failed result returns -1 and leaves the list unchanged; success rebuilds the scroll view
    /// from the new data.
    /// </summary>
    int GetPetPvpTotalRankingResult(cPacket packet, string jsonpacket)
    {
        PKT_GetPetPvpTotalRankingResult pkt = packet as PKT_GetPetPvpTotalRankingResult;
        if (pkt.getResultCode() != 0)
        {
            return -1;
        }

        InitWholeRank();
        return 0;
    }

    void OnClickPetReg()
    {
        IngamePlay.Instance.GotoPet(PetAdminUIState.EQUIPTYPE.PETPVP);
    }

    protected virtual void InitWholeRank()
    {
        m_PetBattleRankScrollView.Initialize();        
    }

    protected virtual void SendTotalRanking()
    {
        // Requests the ranking page that starts at m_RANKSTART.
        cLinkManager.Instance.GetPetPvpTotalRanking(m_RANKSTART);
    }

    void OnBtnPetRankHome(RankerInfo ranker)
    {
        // Asks for the chosen ranker's home info using their uid and nickname.
        cLinkManager.Instance.TryGetBuddyHomeUserInfo(ranker.UserUID , ranker.Nick);
    }

    void OnBtnHeaderPetChange()
    {
        PetManager.ShowHeaderPetChange(WorldManager.BattleMod.BattleMod_PetBattle, 0);
    }

    void OnBtnShowHeaderPetEffect()
    {
        // When pet battle slot 0 has no header pet, petinfo stays null and no effect is shown.
        PetInfo petinfo = null;
        PetManager.GetHeaderPet(WorldManager.BattleMod.BattleMod_PetBattle, 0, ref petinfo);
        if (petinfo == null)
            return;

        PetManager.ShowHeaderPetEffect(petinfo.PetIndex);
    }

    void OnGetBuddyHomeUserInfo()
    {
        PKT_GetBuddyHomeUserInfoResult pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;
        // A non-zero result shows the server message and stays on this screen; success moves to
        // the friend home.
        if (pkt.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pkt));
            return;
        }

        IngamePlay.Instance.GotoFriendHome();
    }

    /// <summary>
    /// Only FAILURE_UNKNOWN shows a message and leaves the screen; any other code is handled like
    /// success.
    /// </summary>
    int GetPetPvpInfoResult(cPacket packet, string jsonpacket)
    {
        PKT_GetPetPvpInfoResult pkt = (PKT_GetPetPvpInfoResult)packet;

        if (pkt.ResultCode == (int)PKT_GetPetPvpInfoResult.e_ResultCode.FAILURE_UNKNOWN)
        {
            WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(pkt), OnReturnBack);
            return -1;
        }

        PKT_FinishPetPvpResult finishPet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPetPvpResult) as PKT_FinishPetPvpResult;
        // Current point becomes the baseline the result screen subtracts from TotalPoint, so 1150
        // stored here and 1200 after a match shows +50.
        finishPet.OldPoint = pkt.PetPvpPoint;

        PvpModeState PvaModeState = Main.Instance.Machine.GetState2<PvpModeState>(StateGroupType.Game, StateType.Game_PvpModeState);
        // Setting the flag before calling InitBuddyInfo keeps that call from requesting the info
        // again, which would loop back into this handler.
        PvaModeState.IsSendPetPvpInfo = true;

        InitBuddyInfo();
        return 0;
    }
}

/// <summary>
/// Shows the outcome of one pet battle and offers to return home, go back to the lobby or play
/// again.
/// </summary>
public class PetBattleResultInfoSequence : GameSeqence
{
    const string WIN_SPRITE = "Result_Win1";
    const string LOSE_SPRITE = "Result_Lose";

    const string ResultEffectName = "FX_QuestResult_01";

    /// <summary>
    /// Win effect spawned under m_winObject when the player wins.
    /// </summary>
    const string m_WinEffectName    = "FX_PetBattleResultUI_Win_01";    //{승리시에 나오는 이펙트

    public GameObject m_winObject;
    public GameObject m_loseObject;

    public UISprite m_TitleSprite;

    public UILabel m_CurrentRanking;

    public UILabel m_RankingUpDown;
    public UILabel m_CurrentPointLabel;
    public UILabel m_GetPointLabel;
    public UILabel m_HeartPointLabel;

    public Animation m_ResultAnimation;
    
    /// <summary>
    /// Point change shown on the result screen; after a season clear it is measured from the season
    /// base point instead of the previous point.
    /// </summary>
    private int m_GetPoint;

    public Color m_UpPoint;
    public Color m_DownPoint;

    public UILabel m_Point;
    public UILabel m_Point_String;

    private void Awake()
    {
    }

    void Start()
    {
        // Outside an IngamePlay session the start-request pairing is not registered.
        if (IngamePlay.Instance == null) return;

        AddPacketAction((uint)ePacketID.PKT_StartPetPvp, (uint)ePacketID.PKT_StartPetPvpResult);        // 결과보기
    }

	void OnActivateWindow() { Initalize(); }

    /// <summary>
    /// When the match gave reward items, the reward animation plays first; otherwise the results
    /// are drawn straight away, and NextStep also leads to FinishSetUI.
    /// </summary>
    void Initalize()
    {
        PKT_FinishPetPvpResult FinishPetPvp = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPetPvpResult) as PKT_FinishPetPvpResult;
        if (FinishPetPvp.ItemIndex.Count > 0)
        {
            ResultAnimation();
        }
        else
            FinishSetUI();
    }

    void FinishSetUI()
    {
        PKT_FinishPetPvpResult FinishPetPvp = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPetPvpResult) as PKT_FinishPetPvpResult;
        PKT_GetPetPvpInfoResult PetPvpInfoResult = cPacketManager.Instance.GetPetPvpInfoResult();

        // A total ranking of 100 or better is shown as a place, anything worse as a percentage
        // from TotalRatio.
        if (FinishPetPvp.TotalRanking <= 100)
        {
			m_CurrentRanking.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK").text, FinishPetPvp.TotalRanking);
        }
        else
        {
            m_CurrentRanking.text = string.Format("{0}%", FinishPetPvp.TotalRatio);
        }

        if (FinishPetPvp.IsSeasonClear)
        {
            m_RankingUpDown.text = Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_SEASONCLEAR").text;
            // After a season clear the gain is measured from the season base point: TotalPoint
            // 1300 with a base of 1000 shows +300.
            m_GetPoint = (int)(FinishPetPvp.TotalPoint - (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETPVP_SEASON_BASE_POINT));
        }
        else
        {
            bool israte = false;
            int rankdiff = 0;

            if (FinishPetPvp.TotalRanking <= 100 )
            {
                // Previous place minus new place, so a positive value is an improvement: 40 to 25
                // gives 15 up. A previous rank of -1 counts as no change.
                rankdiff = PetPvpInfoResult.Rank == -1 ? 0 : PetPvpInfoResult.Rank - FinishPetPvp.TotalRanking ;
                israte = false;
            }
            else
            {
                // For percentages a lower ratio is better: 30 to 20 gives 10 up; a previous rate
                // of zero or less counts as no change.
                rankdiff = PetPvpInfoResult.RankRate <= 0 ? 0 : PetPvpInfoResult.RankRate - FinishPetPvp.TotalRatio;
                israte = true;
            }

            if (rankdiff == 0)
            {
                // No change hides the rank change label.
                m_RankingUpDown.gameObject.SetActive(false);
            }
            else if (rankdiff > 0)
            {
                m_RankingUpDown.text = string.Format(israte ? Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK_UP_RATE").text : Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK_UP").text, Mathf.Abs(rankdiff));
            }
            else if (rankdiff < 0)
            {
                m_RankingUpDown.text = string.Format(israte ? Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK_DOWN_RATE").text : Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK_DOWN").text, Mathf.Abs(rankdiff));
            }
            else
            {
                m_RankingUpDown.gameObject.SetActive(false);
            }

            // Normal matches measure against OldPoint, set by GetPetPvpInfoResult or OnRetry: 1200
            // minus 1150 gives 50.
            m_GetPoint = (int)(FinishPetPvp.TotalPoint - FinishPetPvp.OldPoint);
        }

        // Negative gains use the down color and text; zero counts as a gain. The "{0:#,0}" format
        // adds group separators, so -1234 shows "-1,234".
        if (m_GetPoint < 0)
        {
            m_Point.text = string.Format("{0:#,0}", m_GetPoint);
            m_Point.color = m_DownPoint;
            m_Point_String.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNLIMITED_RESULT_UI_POINT_DOWN").text);   
        }
        else
        {
            m_Point.text = string.Format("{0:#,0}", m_GetPoint);
            m_Point.color = m_UpPoint;
            m_Point_String.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNLIMITED_RESULT_UI_POINT_UP").text); 
        }

        // New rank and ratio are written into the cached info after the difference above is
        // computed, so the next result and the lobby compare against this match.
        PetPvpInfoResult.Rank = FinishPetPvp.TotalRanking;
        PetPvpInfoResult.RankRate = FinishPetPvp.TotalRatio;

        mUIGameUtil.LabelAnimation(m_CurrentPointLabel, 0, (int)FinishPetPvp.TotalPoint, 0.5f);
        mUIGameUtil.LabelAnimation(m_GetPointLabel, 0, m_GetPoint, 0.5f);

        if (FinishPetPvp.m_bWin)
        {
            m_winObject.SetActive(true);
            m_loseObject.SetActive(false);
            // A win clears the title sprite; the win object carries the visuals instead.
            m_TitleSprite.spriteName = string.Empty;

            m_GetPointLabel.color = m_UpPoint;
            mUIGameUtil.LabelAnimation(m_HeartPointLabel, 0, (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETPVP_RESULT_HEART_WIN), 0.5f);
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.MISSION_WIN);

            GameObjGenerator.Instance.GenerateUIEffect(m_winObject, m_WinEffectName, Vector3.zero, LayerMask.NameToLayer("GameUI")); //{승리시에 이펙트 만들기
        }
        else
        {
            m_winObject.SetActive(false);
            m_loseObject.SetActive(true);
            m_TitleSprite.spriteName = LOSE_SPRITE;

            m_GetPointLabel.color = m_DownPoint;
            mUIGameUtil.LabelAnimation(m_HeartPointLabel, 0, (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETPVP_RESULT_HEART_LOSE), 0.5f);
            SoundManager.Instance.PlaySound(SOUND_FILE_ID.MISSION_FAILED);
        }
    }

    /// <summary>
    /// Spawns the reward effect under this object with unit scale and zero offset, then shows the
    /// first reward item and its count with a title holding TotalCount. If the effect cannot be
    /// created, the method returns before anything is shown.
    /// </summary>
    void ResultAnimation()
    {
        PKT_FinishPetPvpResult FinishPetPvp = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPetPvpResult) as PKT_FinishPetPvpResult;
        GameObject effectObject = GameObjGenerator.Instance.GenerateUIEffect(ResultEffectName, Vector3.zero, Vector3.zero);
        if (effectObject == null)
            return;

        effectObject.transform.parent = transform;
        effectObject.transform.localScale = Vector3.one;
        effectObject.transform.localPosition = Vector3.zero;
        QuestResultAnimation questResultAnimation = effectObject.GetComponentInChildren<QuestResultAnimation>();

		string title = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_REWARD_TITLE").text, FinishPetPvp.TotalCount);
        int nItemIndex = FinishPetPvp.ItemIndex[0];
        questResultAnimation.InitSetUI(QuestResultAnimation.AnimationType.Type1, title, nItemIndex, FinishPetPvp.GetItemCount());
    }

    void NextStep()
    {
        FinishSetUI();
    }

    void OnOK()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }

    void OnBtnReady()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_PetBattleModeState);
    }

    /// <summary>
    /// Carries the finished match into the next one: OldPoint takes TotalPoint so the next result
    /// measures from here, and the cached info's point is updated to match before the same play
    /// check the lobby uses.
    /// </summary>
    void OnRetry()
    {
        PKT_FinishPetPvpResult FinishPetPvp = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPetPvpResult) as PKT_FinishPetPvpResult;
        FinishPetPvp.OldPoint = FinishPetPvp.TotalPoint;

        PKT_GetPetPvpInfoResult PetPcpInfoResult = cPacketManager.Instance.GetPetPvpInfoResult();
        PetPcpInfoResult.PetPvpPoint  = (int)FinishPetPvp.TotalPoint;

        IngamePlay.Instance.CanGoBackMenu = true;

        if (PartyManager.Instance.CheckPetBattlePlay() == false)
            return;

        PartyManager.Instance.StartPetPvp();
    }

    void OnBtnHome()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }
}

public class PetBattleResultSequence : GameSeqence
{

}

/// <summary>
/// Loads the PetBattleInfoSequence prefab on entry and removes it with a window fallback on exit.
/// </summary>
public class PetBattleInfoState : GameState
{
    private void Awake()
    {
        Statetype = StateType.Game_PetBattleInfoState;
        UIPrefabsName = "GameSquence/PVP_Fight_petvspet";
    }

    public override void Enter()
    {
        SetUIPrefabs<PetBattleInfoSequence>();
        AddWindowFocus();
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }
}

/// <summary>
/// Holds the pet battle lobby state, which loads the PetBattleModeSequence prefab.
/// </summary>
public class PetBattleModeState : InGameState
{
    public bool IsSendRankingInfo { get; set; }

    private void Awake()
    {
        Statetype = StateType.Game_PetBattleModeState;
        UIPrefabsName = "GameSquence/PVP_PetvsPet";
    }

    public override void Enter()
    {
        // Outside the village the base state loads a scene first, so prefab setup and the
        // background change run from the load-done callbacks; in the village they run at once.
        if (DCSceneLoader.Instance.LoadStageName != DCSceneLoader.VILLAGE_NAME)
        {
            base.Enter();
            TopinfoPanel.Instance.ResetTimer();
            m_LoadDoneCallBack = InitPrefabs;
            DCSceneLoader.Instance.m_LoadingDoneState = SetBackGround;
        }
        else
        {
            InitPrefabs();
        }
    }

    protected virtual void InitPrefabs()
    {
        SetUIPrefabs<PetBattleModeSequence>();
        AddWindowFocus();

        // Switches PartyManager to pet mode once the lobby prefab is in place.
        PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.PET;
        SetBackGround();
    }

    void SetBackGround()
    {
        MainBackground.Instance.SetChangeBackGround(true);
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }

    protected override void SetTutorial()
    {
        BaseSetTtutorial();
    }
}
