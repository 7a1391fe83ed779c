/*
 * Runs the PvP battle screen: on activation it reads the player's rank index, starts two countdown
 * coroutines and fills the rank scroll view. The energy countdown first credits any charges earned
 * since the saved scene time, then polls every half second. Each new charge is written back
 * through a callback into the cached user-info packet and the energy store. Start registers the
 * packet handler and packet actions that tie the start and pet-info requests to their results. The
 * start buttons check energy through PartyManager before play begins, and a pet-info result opens
 * the user info popup.
 */
using System.Collections;
using UnityEngine;

public class PvpBattleModeSequence : GameSeqence
{
    public const int VIEW_RANK = 100;

    public UILabel m_CurrentPointLabel;
    public UILabel m_CurrentPointLabel_String;
    public UILabel m_CurrentRankLabel;
    public UILabel m_CurrentRankLabel_String;
    public UILabel m_JoinCountLabel;
    public UILabel m_JoinCountLabel_String;
    public UILabel m_OldRankLabel;
    public UILabel m_OldRankLabel_String;
    public RankScrollView m_rankScrollObject;
    private RewardScrollView m_rewardScrollObject;
    public PetIconItemBase[] m_PetIconInfo;
    public UILabel m_RankResetLabel;
    public UILabel m_JointTotalLabel;
    public UILabel m_JointTimeLabel;

    /// <summary>
    /// Single timer state shared by StartCheckEnergyTime and the CheckEnergyTime coroutine, which
    /// keeps updating it while it runs.
    /// </summary>
    private CheckTimeInfo m_energyInfo = new CheckTimeInfo();
    private CheckTimeInfo m_resettimeInfo = new CheckTimeInfo();

    /// <summary>
    /// Timer snapshot: leftTime is the progress carried over, startime is the
    /// Time.realtimeSinceStartup value it was taken at, maxtime is one charge interval, and
    /// SetValueFunc saves each change.
    /// </summary>
    protected class CheckTimeInfo
    {
        public double leftTime;
        public double startime;
        public double maxtime;

        public int maxcount;
        public int currentcount;

        public SetValueDelegate SetValueFunc;

        public delegate void SetValueDelegate(long Lefttime, double SceneTime, int value);
    }

    private void Awake()
    {
    }

    void Start()
    {
        if (IngamePlay.Instance == null)
        {
            return;
        }
        cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_GetPvpPetInfoResult, new HTTPPacketExecute(GetPvpPetInfoResult));

        cPacket.AddEventPanel((ushort)ePacketID.PKT_StartPvpExResult, this.gameObject);

        AddPacketAction((uint)ePacketID.PKT_StartPvp, (uint)ePacketID.PKT_StartPvpResult);
        AddPacketAction((uint)ePacketID.PKT_StartPvpEx, (uint)ePacketID.PKT_StartPvpExResult);
		AddPacketAction((uint)ePacketID.PKT_GetPvpPetInfo, (uint)ePacketID.PKT_GetPvpPetInfoResult);
    }

    private void OnActivateWindow()
    {
        InitBuddyInfo();
    }

    private void OnDeactivateWindow()
    {
        StopAllCoroutines();
    }

    void Init(int mylink)
    {
    }

    /// <summary>
    /// Expects the leader's UserUID to be a key in RankList, because the indexer is read without a
    /// check.
    /// </summary>
    protected virtual void InitBuddyInfo()
    {
        long userUID = cPacketManager.Instance.LeaderCharacterDataInfo().UserUID;
        int mylink = cLinkManager.Instance.RankList[userUID].RankIndex;
        Init(mylink);

        PKT_GetUserInfoResult resultPkt = cPacketManager.Instance.GetUserInfoResult();

        // The reset countdown takes its remaining amount and its start time straight from the
        // cached user-info packet.
        InitResetTime(resultPkt.WeekLeftWin, resultPkt.LeftWeekTime);
        InitEnergyTime();

        m_rankScrollObject.Initialize();

	}

    protected virtual void InitEnergyTime()
    {
        PKT_GetUserInfoResult resultPkt = cPacketManager.Instance.GetUserInfoResult();
        // The charge interval and the energy cap come from the global variable table, and the
        // current energy count comes from PlatformHelper.
        int energychargetime = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_ENERGY_CHARGY_TIME);
        int energycount = PlatformHelper.Instance.secPvpEnergy.GetValue();
        int maxcount = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_MAX_ENERGY);

        long energyLeftsec = resultPkt.UserInfo2Inven.PvpEnergyLeftTime;
        double enargySceneTime = resultPkt.UserInfo2Inven.PvpEnergyLeftSceneTime;

        //자연회복
        StartCheckEnergyTime(energychargetime, energycount, maxcount, energyLeftsec, enargySceneTime, 
            new CheckTimeInfo.SetValueDelegate(SetEnergyTime));
    }

    /// <summary>
    /// Callback for the energy timer: it stores the new progress and baseline in the cached packet,
    /// so the next InitEnergyTime continues from them, and it saves the new energy count.
    /// </summary>
    protected virtual void SetEnergyTime(long Lefttime, double SceneTime, int value)
    {
        PKT_GetUserInfoResult resultPkt = cPacketManager.Instance.GetUserInfoResult();

        resultPkt.UserInfo2Inven.PvpEnergyLeftTime = Lefttime;
        resultPkt.UserInfo2Inven.PvpEnergyLeftSceneTime = SceneTime;

        PlatformHelper.Instance.secPvpEnergy.SetValue(value);
    }

    protected void StartCheckEnergyTime(int chargetime, int currentcount, int maxcount, 
        long LeftSec, double SceneTime, CheckTimeInfo.SetValueDelegate func)
    {
        // Progress is the saved carry-over plus the real time since the saved baseline, e.g. a
        // saved 500 with 250 elapsed gives 750.
        double energyrevivetime = LeftSec + (Time.realtimeSinceStartup - SceneTime);

        // With chargetime 600 and progress 750, one charge is earned and 150 carries over; below
        // 600, nothing changes here.
        if (energyrevivetime >= chargetime && (int)(energyrevivetime / chargetime) >= 1)
        {
            //지금을 기준점서 몇칸이나 넘어섰는가..
            if (currentcount < maxcount)
            {
                // Credits whole intervals, keeps the remainder as the new carry-over, and clamps
                // the count at maxcount, so 4 of 5 plus 3 earned gives 5.
                int getvalue = (int)(energyrevivetime / chargetime);
                long Lefttime = (long)(energyrevivetime % chargetime);
                int setvalue = currentcount + getvalue;
                if (setvalue > maxcount)
                {
                    setvalue = maxcount;
                }
                // Resets the baseline to now so the coroutine does not count the same elapsed time
                // twice.
                LeftSec = Lefttime;
                SceneTime = Time.realtimeSinceStartup;

                func(Lefttime, SceneTime, setvalue);

                currentcount = setvalue;
            }
        }

        m_energyInfo.leftTime = LeftSec;
        m_energyInfo.startime = SceneTime;
        m_energyInfo.maxtime = chargetime;
        m_energyInfo.maxcount = maxcount;
        m_energyInfo.currentcount = currentcount;
        m_energyInfo.SetValueFunc = func;

        // Stopping first keeps a second loop from driving the same labels and mutating
        // m_energyInfo; the string form matches the string-form start below.
        StopCoroutine("CheckEnergyTime");
        StartCoroutine("CheckEnergyTime", m_energyInfo);
    }

    /// <summary>
    /// Shows count/max and, while under the cap, recomputes progress every 0.5 seconds. It credits
    /// whole intervals through SetValueFunc and ends once the cap is reached, showing "-".
    /// </summary>
    IEnumerator CheckEnergyTime(CheckTimeInfo info)
    {
        m_JointTotalLabel.text = string.Format("{0}/{1}", info.currentcount, info.maxcount);

        if (info.maxcount <= info.currentcount)
        {
            m_JointTimeLabel.text = string.Format("-");
            yield break;
        }

        while (true)
        {
            double revivetime = info.leftTime + (Time.realtimeSinceStartup - info.startime);
            // The number of charges earned is truncated to a byte.
            byte Count = (byte)(revivetime / info.maxtime);
            if (Count > 0)
            {
                // The remainder becomes the new carry-over, and the baseline moves to now,
                // matching StartCheckEnergyTime.
                long LeftTime = (int)(revivetime % info.maxtime);
                info.leftTime = LeftTime;
                info.startime = Time.realtimeSinceStartup;

                int setvalue = info.currentcount + Count;
                if (setvalue > info.maxcount)
                {
                    setvalue = info.maxcount;
                }

                info.SetValueFunc((long)info.leftTime, info.startime, setvalue);

                info.currentcount = setvalue;
            }

            m_JointTotalLabel.text = string.Format("{0}/{1}", info.currentcount, info.maxcount);
            if (info.maxcount <= info.currentcount)
            {
                m_JointTimeLabel.text = string.Format("-");
                break;
            }
            // The time to the next charge is the interval minus the progress, shown as minutes and
            // seconds with the REMAIN_TIME_MS format.
            System.TimeSpan value = System.TimeSpan.FromSeconds(info.maxtime - revivetime);
            m_JointTimeLabel.text = string.Format(
            Table<InGameMessageTable, GameMessage>.GetProperty("REMAIN_TIME_MS").text,
            value.Minutes,
            value.Seconds);

            yield return new WaitForSeconds(0.5f);
        }



        yield break;
    }

    /// <summary>
    /// Restarts the reset countdown on the shared m_resettimeInfo; stopping first keeps only one
    /// loop writing m_RankResetLabel.
    /// </summary>
    protected virtual void InitResetTime(long left, double start)
    {
        m_resettimeInfo.leftTime = left;
        m_resettimeInfo.startime = start;

        StopCoroutine("CheckResetTime");
        StartCoroutine("CheckResetTime", m_resettimeInfo);
    }

    protected IEnumerator CheckResetTime(CheckTimeInfo info)
    {
        while (true)
        {
            // Unlike the energy timer, elapsed real time is subtracted, so the value counts down
            // toward zero.
            double revivetime = info.leftTime - (Time.realtimeSinceStartup - info.startime);

            // Below 1 the label shows zeros and the coroutine ends; otherwise it refreshes days,
            // hours and minutes every 30 seconds.
            if (revivetime < 1)
            {
                m_RankResetLabel.text = string.Format(
                    Table<InGameMessageTable, GameMessage>.GetProperty("RECV_TIME").text,
                    0, 0, 0);
                yield break;
            }
            
            System.TimeSpan value = System.TimeSpan.FromMilliseconds(revivetime);
            m_RankResetLabel.text = string.Format(
                                    Table<InGameMessageTable, GameMessage>.GetProperty("RECV_TIME").text,
                                    value.Days, value.Hours, value.Minutes);

            yield return new WaitForSeconds(30);
        }
    }

    private void OnGameStart()
    {
        PKT_GetUserInfoResult resultPkt = cPacketManager.Instance.GetUserInfoResult();
        // Without an equipped PvP pet only an error box is shown, and no confirmation or start
        // request is made.
        if (resultPkt.IsEmptyPvpPet())
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("EQUIP_PET_ERROR").text);
            return;
        }

        ModalType modaltype = ModalType.ModalType_NewOKNO;
        UIModal modal = WindowManager.Instance.DoModal(modaltype);
        // The confirmation text includes the 1v1 start energy cost from the global table; OK leads
        // to StartPvpPlay.
        modal.SetModalText(modaltype, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PVP_1v1_Start").text,
            GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_1vs1_START_ENERGY)));
        modal.callbackOnOk = StartPvpPlay;

    }

    private void StartPvpPlay()
    {
        //에너지 검사
        if (!PartyManager.Instance.CheckPvpPlay()) { return; }

        PartyManager.Instance.StartPvpPlay();
    }
    private void StartPvpExResult()
    {
        PKT_StartPvpExResult resultPkt = cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_StartPvpExResult) as PKT_StartPvpExResult;

        // A confirm error or an unknown failure restarts the game after the message is closed,
        // while any other failure only shows the message and stays on this screen.
        if (resultPkt.ResultCode != (int)PKT_StartPvpExResult.e_ResultCode.SUCCESS)
        {
            if (resultPkt.ResultCode == (int)PKT_StartPvpExResult.e_ResultCode.FAILURE_CONFIRM_ERROR ||
                resultPkt.ResultCode == (int)PKT_StartPvpExResult.e_ResultCode.FAILURE_UNKNOWN)
            {
                WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(resultPkt), () =>
                {
                    PlatformHelper.Instance.RestartGame();
                });
            }
            else
            {
                WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(resultPkt));
            }
            return;
        }

        //전투로
        IngamePlay.Instance.GotoPvpBattleInfo();
    }

    /// <summary>
    /// Same energy gate as StartPvpPlay, but the UI camera is disabled before the start request.
    /// </summary>
    protected virtual void OnClickStart()
    {
        //에너지 검사
        if (!PartyManager.Instance.CheckPvpPlay()) { return; }

        //에너지가 있다면
        UICameraEnable(false);

        PartyManager.Instance.StartPvpPlay();        
    }

    protected virtual int GetPvpPetInfoResult(cPacket packet, string jsonpacket)
    {
        // Passes the two pets at indexes 0 and 1 to the popup and always returns 0.
        PKT_GetPvpPetInfoResult buddyinfo = (PKT_GetPvpPetInfoResult)packet;
        PopupUserInfo(buddyinfo.UserUID, buddyinfo.GetPetInfo(0), buddyinfo.GetPetInfo(1));
        return 0;
    }

    /// <summary>
    /// Silently does nothing if uid is not in RankList or maps to null, or if the USERINFO modal
    /// has no UIPopupUserInfo.
    /// </summary>
    protected virtual void PopupUserInfo(long uid, params object[] list)
    {
        if (!cLinkManager.Instance.RankList.ContainsKey(uid))
        {
            return;
        }
        BuddyInfo buddyinfo = cLinkManager.Instance.RankList[uid];

        if (buddyinfo == null)
        {
            return;
        }

        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_USERINFO);
        UIPopupUserInfo popup = modal.GetModalList<UIPopupUserInfo>(ModalType.ModalType_USERINFO);
        if (popup == null)
        {
            return;
        }
        
        popup.Init(buddyinfo, list);
    }

    private void OnClickPetReg()
    {
        // Opens the pet screen in PvP equip mode.
        IngamePlay.Instance.GotoPet(PetAdminUIState.EQUIPTYPE.PVP);
    }

    protected virtual void OnBtnRewardPopup()
    {
    }
}
