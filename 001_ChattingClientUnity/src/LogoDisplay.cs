/*
 * Runs the startup flow from launch to game-server login as a per-frame state machine. Update
 * switches on eSequence and runs one step. Most steps then park in Wait while a coroutine,
 * download or platform callback works, and that callback calls ChangeSequence to pick the next
 * step. The flow covers the logo, the server-notice and main config fetches with version gating,
 * sign-in, language choice, bundle table and bundle downloads, terms agreement, touch to start,
 * data loading and the login packets. Login finishes through packet handlers and social-channel
 * callbacks that end in loading friend info, and failures mostly surface as modals whose buttons
 * retry a step, restart or quit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LitJson;

public class LogoDisplay : MonoBehaviour, NoticeViewListener, PromotionViewListener
{
    // The config location is a setting: CDN_CONFIG_URL, else the copies shipped beside the program.
    private static readonly string strCDNRoot = Environment.GetEnvironmentVariable("CDN_CONFIG_URL") ?? new Uri(Application.dataPath + "/Resources/GameConfig/").AbsoluteUri;
    /// <summary>
    /// Fetched first by ServerNoticeCDNProcess; CDNProcess later reads its serveruse flag when
    /// applying the version gates.
    /// </summary>
    private static readonly string strServerNoticeCDNUrl = strCDNRoot + "Android/servernotice_android.json";
	/// <summary>
	/// Format string whose {0} is the build version, so each build reads its own config; for build
	/// version 105 the result is the root followed by Android/105/cdn_config_android.json.
	/// </summary>
	private static readonly string strCDNUrl = strCDNRoot + "Android/{0}/cdn_config_android.json";

    /// <summary>
    /// Set in Awake only while still null, so the first instance to wake stays registered and later
    /// instances do not replace it.
    /// </summary>
    public static LogoDisplay Instance;

    /// <summary>
    /// Serialized holder of the login-related view objects; the list index of each GameObject must
    /// match the numeric value of its LoginSTATE entry.
    /// </summary>
    [Serializable]
    public class LogoObject
    {
        public LoginSTATE m_LoginSTATE;
        public List<GameObject> m_ViewDisPlay;

        private LogoObject() 
        {
            m_ViewDisPlay = new List<GameObject>();
        }

        /// <summary>
        /// Hides every view, then sets only the one indexed by the state, so passing false leaves
        /// all views hidden, which OnGuestLoginBtnClick relies on. A state whose index is past the
        /// end of the list throws ArgumentOutOfRangeException after the views are already hidden.
        /// </summary>
        public void SetState(LoginSTATE state, bool bActive)
        {
            foreach (var obj in m_ViewDisPlay)
            {
                obj.SetActive(false);
            }
            m_ViewDisPlay[(int)state].SetActive(bActive);
        }

        /// <summary>
        /// Drops each reference and empties the list; the GameObjects themselves are not destroyed
        /// here.
        /// </summary>
        public void Destroy()
        {
            for (int i = 0; i < m_ViewDisPlay.Count; i++)
            {
                m_ViewDisPlay[i] = null;
            }
            m_ViewDisPlay.Clear();
        }
    }
    public LogoObject m_LogoState;
    /// <summary>
    /// Values double as indexes into LogoObject.m_ViewDisPlay, so their numbers must stay in step
    /// with the order of the inspector list.
    /// </summary>
    public enum LoginSTATE
    {
	    CONNECTSERVER = 0,
	    FRIENDINFO = 1,
	    LOGINBTN = 2,
        BUNDLEDOWNLOADTIP = 3,
    }

    public UILabel LOGINID;

    public GameObject btnGameStart;
    public BoxCollider GameStartCollider;
    public Animation m_BIAnimation;

    private string m_GameInfoUrl;
    
    public UIPanel sequenceNoticePanel;
    public UILabel sequenceNoticeLabel;
    public UILabel _version;
    public UIButton _kakaoLoginBtn;
    public UIButton _guestLoginBtn;
    public UILabel _nickNameLabel;
    public UILabel _VersionLabel;

    private string m_strVersion = "VER_01";

	private string m_GameInfoID = string.Empty;

    private string tempUserID = string.Empty;

    private int _loading;

    private float _loadingTextTimer;
    private float _downloadCheckTime;

    private int _downloadCount = -1;
    private int _downloadProgress = -1;
    private int _downloadEndCount = -1;

    private float _loadingTextInterval = 1f;

    // Fenreto BI
    public UIPanel _fenretoLogoPanel;
    public UISpriteAnimation _fenretoLogoSprite;
    private float _logoStartTime;

    public SoundPlayer _bgm;
    public SoundPlayer _logoSound;
    public SoundPlayer _logoVoiceSound;

    public GameObject _title;

    /// <summary>
    /// Time.timeScale as it was at Start, restored in OnGameStart; until then the scale is held at
    /// 1.
    /// </summary>
    private float _saveTimeScale;

    /// <summary>
    /// Steps of the startup state machine, in the order the flow normally reaches them; Wait is the
    /// idle step in which Update does nothing while asynchronous work or user input is pending.
    /// </summary>
    [Serializable]
    public enum LogoDisplaySequence
    {
        Wait = 0,

        ReadyApp,                   // 앱 시작, 화면 Close
        FenretoBI,                // 넷마블 Logo Play
        ConnectServerNoticeCDN,     // ServerNoticeCDN 정보 수신
        ConnectCDN,                 // CDNConfig 정보 수신
        AfterCDN,                   // 타이틀 화면 Open, 타이틀/계정 BI 타이틀 애니메이션
        NMSignIn,                   // SigIn 프로세스
        SelectLanguage,             // Pass If Only One Support, 1개 이상일 경우 선택 창
        DownloadGlobalBundleTable,  // Global AssetBundle Download (Database, Table)
        DownloadGameDataBundleTable,// GameData AssetBundle Download (Database, Table)
        QueryDownloadData,          // 데이터 다운로드 Message Box
        DownloadGlobalData,         // Global 데이터 다운로드 Start Branch
        DownloadingGlobalDataAndChecking,       // Global 다운로드 진행 체크
        DownloadGameData,           // GameData 데이터 다운로드 Start Branch
        DownloadingGameDataAndChecking,         // GameData 다운로드 진행 체크
        GameAgreement,              // 게임 이용약관화면
        ReadyToTouch,               // Touch To Start
        AfterTouch,                 // Touch후 ShowFade, LoadingBar Show
        DataLoading,                // Database Loading
        FenretoBanner,            // Fenreto Banner View
        Notice,                     // Notice View
        Promotion,                  // Promotion View
        AppFalsification,           // 앱 위변조 체크 (서버)
        Login,                      // Login To GameServer
        UserWithDrawCancel,         // 유저 탈퇴철회 체크
    }
    /// <summary>
    /// Current step, read by Update once per frame; it starts at ReadyApp so the first frame begins
    /// the flow.
    /// </summary>
    [UnityEngine.SerializeField]
    public LogoDisplaySequence eSequence = LogoDisplaySequence.ReadyApp;
    /// <summary>
    /// Last step Update actually ran, kept while eSequence sits at Wait; ProcessESC uses it to
    /// decide whether Escape may open the exit view.
    /// </summary>
    public LogoDisplaySequence eLastSequence;

    // SelectLanguage
    public GameObject oSelectLanguageUI;

    // AgreementUI
    public GameObject oGameAgreementUI;
    /// <summary>
    /// Enabled only while both policy toggles are on; OnCBoxUsePolicy and OnCBoxPrivacyPolicy
    /// recompute it.
    /// </summary>
    public UIButton oBtnGameAgreement;
    public UIToggle oCBoxUsePolicy;
    public UIToggle oCBoxPrivacyPolicy;

    private bool _autoLogin;
    /// <summary>
    /// When true, LoginSuccessed posts a first-login log once and then clears this flag.
    /// </summary>
    private bool _firstLogin;
    private bool _agreeCheck;
    /// <summary>
    /// Set when a bundle table load reports a result other than Patch or NoPatch.
    /// </summary>
    private bool _downloadFail;

    /// <summary>
    /// Hold the UID and nickname from a successful mobile login until the app-certificate reply
    /// succeeds and PKT_AppFalsificationHandler passes them to LoginSuccessed.
    /// </summary>
    private long tempuserUID;
    private string tempNickName;

    /// <summary>
    /// Shared by both log senders, which clear it before and after each send.
    /// </summary>
    private Dictionary<string, object> m_logList;

    /// <summary>
    /// Puts the title screen in its idle state and applies stored device settings before Start and
    /// the first Update run the flow.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }

        tempUserID = string.Empty;

        _loadingTextTimer = Time.realtimeSinceStartup;
        _loadingTextInterval = 0.3f;

        ShowSequenceNoticeBar(false, string.Empty);

        btnGameStart.SetActive(false);
        GameStartCollider.enabled = false;

        oSelectLanguageUI.SetActive(false);

        _version.gameObject.SetActive(false);

        // Stopped here and started in AfterCDN; ReadyToTouch waits for this animation to end.
        m_BIAnimation.Stop();

        SetFPS();
        SetQualitySettings();
        SetSoundSettings();
        SetPushOnOffSetting();
    }

    void Start()
    {
        // The scale is forced to 1 because BIDelayCoroutine, OpenPromotionView and WaitForPacket
        // wait with WaitForSeconds, which uses scaled time and would not advance at a scale of 0.
        _saveTimeScale = Time.timeScale;
        Time.timeScale = 1f;

        // Fenreto BI
        _logoStartTime = Time.realtimeSinceStartup;

		// Initialized here so the download UI exists before any bundle step calls
		// SetDownLoadBundle or UpdateDownLoadUI.
		DownLoaderManager.Instance.Initalize();

        // The panel events are registered only when the packet manager singleton exists; without
        // it the withdraw and buddy-list results are not routed to this object.
        if (cPacketManager.Instance != null)
		{
            cPacket.AddEventPanel((ushort)ePacketID.PKT_UserWithdrawResult, gameObject);
            cPacket.AddEventPanel((uint)ePacketID.PKT_GetGameBuddyListResult, gameObject);
		}
    }

    /// <summary>
    /// Reads the stored target frame rate, 60 if there is none, and writes it back so the key
    /// exists afterwards.
    /// </summary>
    void SetFPS()
    {
        Application.targetFrameRate = PlayerPrefs.GetInt("TargetFPS", 60);
        PlayerPrefs.SetInt("TargetFPS", Application.targetFrameRate);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Maps the stored quality index to a quality level. A missing key yields 3, which falls to the
    /// default branch: level 2 is applied and 2 is saved, so the next launch reads 2. Values 0, 1
    /// and 2 apply directly, and any other value is treated like 3.
    /// </summary>
    void SetQualitySettings()
    {
        var quality = PlayerPrefs.GetInt("Quality", 3);
        // The low-RAM override applies level 0 for this run only; it is not saved, so the stored
        // choice stays as it was.
        if ( PlatformHelper.IsLowRamDevice() == true )                              // 저사양 단말이면 로우퀄리티로 설정되도록
        {
            quality = 0;
        }
        switch (quality)
        {
            case 0:
                QualitySettings.SetQualityLevel(0);
                break;
            case 1:
                QualitySettings.SetQualityLevel(1);
                break;
            case 2:
                QualitySettings.SetQualityLevel(2);
                break;
            default:
                QualitySettings.SetQualityLevel(2);
                PlayerPrefs.SetInt("Quality", 2);
                PlayerPrefs.Save();
                break;
        }
    }

    /// <summary>
    /// Writes defaults only for missing keys, so settings the player already changed survive.
    /// </summary>
    void SetSoundSettings()
    {
        if (PlayerPrefs.HasKey("Vibrator") == false)
        {
            // 기본 진동 true
            PlayerPrefs.SetInt("Vibrator", 1);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.HasKey("BGM") == false)
        {
            // 기본 BGM On
            PlayerPrefs.SetInt("BGM", 1);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.HasKey("Sound") == false)
        {
            // 기본 Sound Fx On
            PlayerPrefs.SetInt("Sound", 1);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// A missing key and an empty stored string both read as empty here, and either one is replaced
    /// by on.
    /// </summary>
    void SetPushOnOffSetting()
    {
        var pushOnOffKey = PlayerPrefs.GetString("PushOnOff", string.Empty);
        if (pushOnOffKey.Equals(string.Empty))
        {
            PlayerPrefs.SetString("PushOnOff", "on");
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Called from OnGameStart, before the Login step sends the request, so the result handlers
    /// below are registered by the time a reply arrives.
    /// </summary>
    void InitAfterCDNConfigInit()
    {
        GameObject oGameAPP = GameObject.Find("GameAPP");
        if (oGameAPP == null)
        {
            // The GameAPP object is created only if the scene lacks one. Renaming it drops the
            // (Clone) suffix that Instantiate adds, so the new object carries the prefab's own
            // name.
            GameObject oGameAPPPrefeb = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/GameAPP");
            oGameAPP = Instantiate(oGameAPPPrefeb) as GameObject;
            oGameAPP.name = oGameAPPPrefeb.name;
            // RequireReceiver makes Unity log an error if no component on the new object handles
            // this message.
            oGameAPP.SendMessage("OnlyRegisterGameState", SendMessageOptions.RequireReceiver);
        }

		// The login reply goes to PKT_LoginMobileResultHandler, which requests the app token whose
		// reply is handled by PKT_AppFalsificationHandler.
		cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_LoginMobileResult, PKT_LoginMobileResultHandler);
        cPacketManager.Instance.AddHandler((ushort)ePacketID.PKT_GetMarbleSecureCodeAuthResult, PKT_AppFalsificationHandler);

        LOGINID.text = m_GameInfoID;
    }
    

    public void Do()
    {
    }

    /// <summary>
    /// Handles the user-confirm reply and returns -1 for results 0 and 2 and 0 for every other
    /// result. Result 2 offers only a restart. Result 3 returns to the ingame state when on a
    /// battlefield and otherwise tries login again, as does any other code.
    /// </summary>
    public static int Handler(cPacket packet, string jsonpack)
    {
        PKT_UserConfirmResult confirmPacket = (PKT_UserConfirmResult)packet;
        // 접속 성공
        if (confirmPacket.ResultCode == 0)
        {
            // The first successful confirm sets up buddies and sets the joined flag, so later
            // confirms take the else path; both paths then request an app token.
            if (!cLinkManager.Instance._JoinedGameServer)
            {
                SingletonMonoBehaviour<FriendManager>.Instance.InitBuddy();
                cLinkManager.Instance._JoinedGameServer = true;
            }
            else
			{
				PKT_GetUserInfoResult user_info_packet = cPacketManager.Instance.GetUserInfoResult();
                // With LeaderCharacterUID 0, a repeat confirm sends nothing and SucceedConfirm is
                // not called.
                if (user_info_packet.LeaderCharacterUID != 0)
                {
                    cLinkManager.Instance.SendCharacterSelect(user_info_packet.LeaderCharacterUID);
                    cLinkManager.Instance.GetUserInfoReq(PlatformHelper.GetDeviceCountry(true));
                    cLinkManager.Instance.SucceedConfirm();
                }
            }
            cLinkManager.Instance.SendRequestApkToken();

            return (-1);
        }
        else if (confirmPacket.ResultCode == 2)
        {                   
            // Both branches show the already-joined message and send OK, Cancel and close to a
            // restart; only the modal type differs by battle mode.
            if (WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_Default))                
            {
                // 배틀 맵의 튜토리얼에서는 다시 접속할수 있도록 해준다.. 단 튜토리얼의 배틀맵이 포험이면 수정 필요..
                WindowManager.Instance.DoModal(ModalType.ModalType_OK, Table<InGameMessageTable, GameMessage>.GetProperty("LOGODISPLAY_FAILURE_ALREADY_JOIN").text,
                                    new Callback(ApplicationRestart), "OK", null, "Cancel", new Callback(ApplicationRestart));
            }
            else
            {  
                    WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, Table<InGameMessageTable, GameMessage>.GetProperty("LOGODISPLAY_FAILURE_ALREADY_JOIN").text,
                    new Callback(ApplicationRestart), "OK", null, "Cancel", new Callback(ApplicationRestart));
                
            }
            return (-1);
        }
        else if (confirmPacket.ResultCode == 3) //이미 접속해있음, 배틀중으로 간주하고.
        {
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Default))
            {
                IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
            }
            else
            {
                cLinkManager.Instance.TryLogin();
            }
        }
        else
        {
            cLinkManager.Instance.TryLogin();
        }
        return (0);
    }
    /// <summary>
    /// Routes results the same way as PKT_LoginMobileResultHandler, except that success goes
    /// straight to LoginSuccessed with the packet's UID and nickname, with no app-certificate step
    /// in between.
    /// </summary>
    private int PKT_LoginResultHandler(cPacket packet, string jsonpacket)
	{
		PKT_LoginResult loginResult = (PKT_LoginResult)packet;

		if ( loginResult.ResultCode == (int)PKT_LoginResult.e_ResultCode.SUCCESS )
		{
            LoginSuccessed(loginResult.UserUID, loginResult.KaoNickName);
		}
		else if ( (int)PKT_LoginResult.e_ResultCode.FAILURE_WITHDRAW == loginResult.ResultCode )
		{
            ChangeSequence( LogoDisplaySequence.UserWithDrawCancel );
		}
		else
		{
            // FAILURE_WITHDRAW_SUCCESS first performs the platform withdrawal, then falls through
            // to the same failure modal as any other code.
            if ( (int)PKT_LoginResult.e_ResultCode.FAILURE_WITHDRAW_SUCCESS == loginResult.ResultCode )
            {
                PlatformHelper.Instance.WithdrawGame(true);
            }

            // The second argument selects the server-maintenance message that quits, instead of
            // the generic result message that restarts.
            ProcessLoginFail( loginResult, (int)PKT_LoginResult.e_ResultCode.FAILURE_SERVERNOTREADY == loginResult.ResultCode );
		}
        // Server notice data is discarded after every login result, whether it succeeded or not.
        ServerNoticeCDNConfigJSON.Instance.ClearAllData();
        return (0);
	}
    
    /// <summary>
    /// leftTime_ is the number of seconds left before the withdrawal ends. Above zero, the player
    /// may cancel it (leading to UserWithDrawStep2) or restart; at zero or below, the login is
    /// resent with mode 1 instead.
    /// </summary>
    private void UserWithDrawStep1( long leftTime_ /* 초*/)
    {
        if ( leftTime_ > 0 )
        {
            // GetTimeStr2 turns the remaining seconds into the text placed in the table message's
            // placeholder.
            string strMsg = string.Format( Table<InGameMessageTable, GameMessage>.GetProperty("GAME_WITHDRAWAL_RECOVER_STEP_1").text, GameUtil.GetTimeStr2(leftTime_) );
            WindowManager.Instance.DoModal( ModalType.ModalType_Template, 
                                            strMsg, 
                                            new WindowManager.ModalParameter( "Button_Yes", Table<InGameMessageTable,GameMessage>.GetProperty( "GAME_WITHDRAWAL_BTN_WITHDRAW_CANCEL" ).text, new Callback( UserWithDrawStep2 ) ),
                                            new WindowManager.ModalParameter( "Button_NO",  Table<InGameMessageTable,GameMessage>.GetProperty( "GAME_WITHDRAWAL_BTN_WITHDRAW_WAIT" ).text,   new Callback( PlatformHelper.Instance.RestartGame ) ),
                                            null );
        }
        else
        {
            // send login req
            string userFenretoID = PlatformHelper.Instance.GetPlayerID();
            // Certification runs with the player ID before the token is read, the same order used
            // by LogInToGameServer and SendUserWithDrawCancel.
            PlatformHelper.RunApkCert(userFenretoID);
            
            string token = PlatformHelper.Instance.GetGameToken();
            string country = PlatformHelper.GetDeviceCountry(true);
            if (null != cLinkManager.Instance)
            {
                // Int32.Parse throws FormatException if the build version string is not a plain
                // integer.
                cLinkManager.Instance.LoginMobile(userFenretoID, token, Int32.Parse(PlatformHelper.GetBuildVersion()), 1); // 탈퇴철회는 로비에서 실행.
            }            
        }
    }
    
    /// <summary>
    /// Second confirmation step: Yes sends the cancel request and No restarts the game.
    /// </summary>
    private void UserWithDrawStep2()
    {
        string strMsg = Table<InGameMessageTable,GameMessage>.GetProperty( "GAME_WITHDRAWAL_RECOVER_STEP_2" ).text;
        WindowManager.Instance.DoModal( ModalType.ModalType_Template,
                                        strMsg,
                                        new WindowManager.ModalParameter( "Button_Yes", Table<InGameMessageTable,GameMessage>.GetProperty( "GAME_WITHDRAWAL_BTN_WITHDRAW_GAME_START" ).text, new Callback ( SendUserWithDrawCancel ) ),
                                        new WindowManager.ModalParameter( "Button_NO",  Table<InGameMessageTable,GameMessage>.GetProperty( "CANCEL" ).text,                         new Callback ( PlatformHelper.Instance.RestartGame ) ),
                                        null );
    }

    /// <summary>
    /// Sends the same login request as LogInToGameServer, but with mode 2; unlike that method, it
    /// does not register the packet wait actions itself.
    /// </summary>
    private void SendUserWithDrawCancel()
    {
        string userFenretoID = PlatformHelper.Instance.GetPlayerID();
        PlatformHelper.RunApkCert(userFenretoID);

        string token = PlatformHelper.Instance.GetGameToken();
        string country = PlatformHelper.GetDeviceCountry(true);
        if (null != cLinkManager.Instance)
        {
            cLinkManager.Instance.LoginMobile(userFenretoID, token, Int32.Parse(PlatformHelper.GetBuildVersion()), 2);
        }            

    }   

    /// <summary>
    /// Reads the withdraw result held by the packet manager. Result 0 moves to Login, whose step
    /// reruns SetLoginServerIPAndPort and LogInToGameServer; any other code only shows the table
    /// message with an OK button and leaves the sequence where it is.
    /// </summary>
    private void OnGameWithdrawalResultHandler()
    {        
        cPacket packet = cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_UserWithdrawResult);
        PKT_UserWithdrawResult result = packet  as PKT_UserWithdrawResult;

        if ( 0 == result.ResultCode )
        {
            // Login Process
            ChangeSequence(LogoDisplaySequence.Login);
        }
        else
        {
            string strMsg = PacketResultMessageTable.Msg(result);
            WindowManager.Instance.DoModal( ModalType.ModalType_TemplateOneButton,
                                            strMsg,
                                            new WindowManager.ModalParameter( "Button_OK", Table<InGameMessageTable,GameMessage>.GetProperty( "MESSAGEBOX_OK" ).text, null ),
                                            new WindowManager.ModalParameter(),
                                            null );
        }
    }

	/// <summary>
	/// Confirms the session, then switches to character selection.
	/// </summary>
	private void OnGetGameBuddyList()
	{
		cLinkManager.Instance.SucceedConfirm();
		Main.Instance.GotoChracterSelect();
	}

    /// <summary>
    /// First half of login: on success, the UID and nickname are parked in fields and an app token
    /// is requested, and LoginSuccessed runs later from PKT_AppFalsificationHandler.
    /// FAILURE_WITHDRAW switches to the UserWithDrawCancel step, which reads the remaining time
    /// from this same packet type.
    /// </summary>
    private int PKT_LoginMobileResultHandler(cPacket packet, string jsonpacket)
    {
        PKT_LoginMobileResult loginResult = (PKT_LoginMobileResult)packet;

        if (loginResult.getResultCode() == 0)
        {
            tempuserUID = loginResult.payLoad.userUID;
            tempNickName = loginResult.payLoad.nickName;                        
            RequestAppCertToken();
        }
        else if ( (int)PKT_LoginMobileResult.e_ResultCode.FAILURE_WITHDRAW == loginResult.ResultCode )
        {
            ChangeSequence(LogoDisplaySequence.UserWithDrawCancel);
        }
        else
        {
            if ( (int)PKT_LoginMobileResult.e_ResultCode.FAILURE_WITHDRAW_SUCCESS == loginResult.ResultCode )
            {
                PlatformHelper.Instance.WithdrawGame(true);
            }

            ProcessLoginFail( loginResult, (int)PKT_LoginMobileResult.e_ResultCode.FAILURE_SERVERNOTREADY == loginResult.ResultCode );
        }
        ServerNoticeCDNConfigJSON.Instance.ClearAllData();
        return (0);
    }

    /// <summary>
    /// Second half of login: result 0 completes it with the values stored by
    /// PKT_LoginMobileResultHandler, and any other result hands control to the platform's
    /// falsification handling, so login does not continue here.
    /// </summary>
    private int PKT_AppFalsificationHandler(cPacket packet, string jsonpacket)
    {
        PKT_GetMarbleSecureCodeAuthResult recv = (PKT_GetMarbleSecureCodeAuthResult)packet;
        if (recv.ResultCode == 0)
        {
            LoginSuccessed(tempuserUID, tempNickName);
        }
        else
        {
            PlatformHelper.DetectAppFalsification();
        }

        return (0);
    }

    private void RequestAppCertToken()
    {
        cLinkManager.Instance.SendRequestApkToken();
    }

    private void LoginSuccessed( long userID_, string strNickName_ )
    {
        // The IAP flag passed is true for any realMarket value other than 1.
        SingletonMonoBehaviourWithName<IAPManager>.Instance.CreateIAP(LoadCDNConfigJSON.Instance.GetData().realMarket != 1);
        // The UID and nickname are written into the link manager and the cached user-info packet
        // before connecting, so code reading either one sees the logged-in user.
        cLinkManager.Instance._UserUID = userID_;
        cPacketManager.Instance.GetUserInfoResult().UID = userID_;
        cPacketManager.Instance.GetUserInfoResult().KaoNickName = strNickName_;
        cLinkManager.Instance.OnConnectionGameServer();
        ShowSequenceNoticeBar(true, Table<InGameMessageTable, GameMessage>.GetProperty("LOGODISPLAY_RECEIVING_FRIENDINFOS").text);
        Main.Instance.SetNickName(strNickName_);

        // The chat name is derived from the real-or-sub nickname after SetNickName has stored the
        // new one.
        ChatClient.Instance.MyName = GameUtil.GetNameLimited(Main.Instance.GetRealOrSubNickName(), 0);

        // 처음 로그인일때 로그 보내기위해
        if (_firstLogin)
        {
            // Builds a JSON object with one Now property holding local time as yyyy-MM-dd
            // HH:mm:ss, stores it in the shared log header with log id 1 and detail id 1, and
            // posts it; the flag is then cleared so the log goes out once.
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();          

            JsonWriter jsonWriter = new JsonWriter(_sb);
            jsonWriter.WriteObjectStart();
            jsonWriter.WritePropertyName("Now");
            jsonWriter.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            jsonWriter.WriteObjectEnd();

            SendLogManager.Instance.HeadLogData.I_LogId = 1;
            SendLogManager.Instance.HeadLogData.I_LogDetailId = 1;
            SendLogManager.Instance.HeadLogData.I_LogDes = _sb.ToString();

            SendLogManager.Instance.POST();

            _firstLogin = false;
        }

        // Starts the social-channel chain, which ends in LoadFriendInfo through the sign-in
        // callbacks below.
        ConnectToGameCenter();      // 넷마블 닉네임을 위한 GameCenter 로그인
    }

    /// <summary>
    /// Connects to the platform's game center channel if it is not connected yet, and otherwise
    /// only refreshes the gift count; both paths report to OnGameCenterChannelSignInCallback.
    /// </summary>
    private void ConnectToGameCenter()
    {
        if ( !SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterChannel() )
        {
 	        SingletonMonoBehaviour<SocialChannelManager>.Instance.ConnectToChannel( SocialChannelManager.GetGameCenterChannelByPlaform(), OnGameCenterChannelSignInCallback, false );
        }
        else
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.UpdateGiftCountInBox(OnGameCenterChannelSignInCallback);
        }
    }

    /// <summary>
    /// Connects to Facebook with a delay if it is not connected, and otherwise requests the
    /// profile; both paths report to OnFacebookChannelSignInCallback.
    /// </summary>
    private void ConnetToFaceBook()
    {
        if (!SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook))
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.ConnectToChannelWithDelay(NMChannel.Facebook, OnFacebookChannelSignInCallback);                    
        }
        else
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.RequestMyProfile(OnFacebookChannelSignInCallback);
        }
    }


    /// <summary>
    /// The maintenance case shows the emergency text and quits on OK or close; any other failure
    /// shows the packet's result message and restarts the game.
    /// </summary>
    private void ProcessLoginFail( object oPack_, bool bShowServerCheckMessageBox_ )
    {
        if( bShowServerCheckMessageBox_ )
        {
            string strMsg = SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetEmercencyText();
            WindowManager.Instance.DoModal( ModalType.ModalType_TemplateOneButton,
                                            strMsg,
                                            new WindowManager.ModalParameter( "Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, new Callback(Application.Quit) ),
                                            new WindowManager.ModalParameter(),
                                            new Callback(Application.Quit) );
        }
        else
        {
            string strMsg = PacketResultMessageTable.Msg(oPack_);
            WindowManager.Instance.DoModal( ModalType.ModalType_TemplateOneButton,
                                            strMsg,
                                            new WindowManager.ModalParameter( "Button_OK", Table<InGameMessageTable,GameMessage>.GetProperty( "MESSAGEBOX_OK" ).text, new Callback( PlatformHelper.Instance.RestartGame ) ),
                                            new WindowManager.ModalParameter(),
                                            new Callback( PlatformHelper.Instance.RestartGame ) );
        }
    }   

	/// <summary>
	/// Reached once the social chain ends. The first call requests the buddy list and marks the
	/// server joined; later calls reselect the leader character, refresh user info and confirm, and
	/// do nothing when LeaderCharacterUID is 0.
	/// </summary>
	private void LoadFriendInfo()
	{
		if ( !cLinkManager.Instance._JoinedGameServer )
		{
            cLinkManager.Instance.TryGetGameBuddyList();
			cLinkManager.Instance._JoinedGameServer = true;
		}
		else
		{
			PKT_GetUserInfoResult user_info_packet = cPacketManager.Instance.GetUserInfoResult();
            if (user_info_packet.LeaderCharacterUID != 0)
            {
                cLinkManager.Instance.SendCharacterSelect(user_info_packet.LeaderCharacterUID);
                cLinkManager.Instance.GetUserInfoReq(PlatformHelper.GetDeviceCountry(true));
                cLinkManager.Instance.SucceedConfirm();
            }
		}
	}

    /// <summary>
    /// Opens the patch URL from the config and quits; it is the Yes action of both update prompts
    /// in CDNProcess.
    /// </summary>
    private void OpenGameDownloadUrl()
    {
        PlatformHelper.OpenGoogleUrl(LoadCDNConfigJSON.Instance.GetData().apkPatchUrl);
        Application.Quit();
    }
    private void ChanageToAfterCDN()
    {
        ChangeSequence(LogoDisplaySequence.AfterCDN);
    }
    /// <summary>
    /// Static wrappers that give the modal Callback delegates a fixed target.
    /// </summary>
    private static void ApplicationQuit() { PlatformHelper.Instance.ApplicationQuit(); }
    private static void ApplicationRestart() { PlatformHelper.Instance.RestartGame(); }


    //////////////////////////////////////////////////////////////////////////////////////////////
    void StartServerNoticeCDNConnectingAndProcessing()
    {
        // Stops any running download and poll first, so a Retry click does not leave two polls
        // running; the coroutine is started by name so it can be stopped by name here.
        ServerNoticeCDNConfigJSON.Instance.StopDownload();
        StopCoroutine("ServerNoticeCDNProcess");
        StartCoroutine("ServerNoticeCDNProcess");
    }
    /// <summary>
    /// Polls every 0.1 s until the notice download completes or 20 seconds pass, then routes the
    /// result to a retry modal, the next step or a quit modal.
    /// </summary>
    System.Collections.IEnumerator ServerNoticeCDNProcess()
    {
        bool bTimeOut = false;
        float fStartTimeStamp = Time.realtimeSinceStartup;
        ServerNoticeCDNConfigJSON.Instance.StartDownload(strServerNoticeCDNUrl);

        // 20초 기다리면서 체크
        while (true)
        {
            if (ServerNoticeCDNConfigJSON.Instance.IsLoadComplete == false)
            {
                // Elapsed time uses realtimeSinceStartup, which ignores Time.timeScale; a timeout
                // stops the download and counts as a failure.
                if ((Time.realtimeSinceStartup - fStartTimeStamp) > 20)
                {
                    bTimeOut = true;
                    ServerNoticeCDNConfigJSON.Instance.StopDownload();
                    break;
                }

                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                break;
            }
        }

        // 체크
        if (ServerNoticeCDNConfigJSON.Instance.IsDownLoadError || bTimeOut)
        {
            // The modal opens at the end of the frame. Its text reads Internet connection fails
            // when the poll timed out or the device reports no internet, and CDN connection fails
            // otherwise; OK and close both rerun StartServerNoticeCDNConnectingAndProcessing.
            yield return new WaitForEndOfFrame();

            WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                                            bTimeOut || !PlatformHelper.IsInternetOk() == true ? "Internet connection fails." : "CDN connection fails.\n",     // AssetbundleDownload_CDNfail 이플로우에서는 해당 텍스트 사용불가
                                            new WindowManager.ModalParameter("Button_OK", "Retry", new Callback(StartServerNoticeCDNConnectingAndProcessing)),
                                            new WindowManager.ModalParameter(),
                                            new Callback(StartServerNoticeCDNConnectingAndProcessing));
        }
        else
        {
            if (ServerNoticeCDNConfigJSON.Instance.IsLoaded)
            {
                ChangeSequence(LogoDisplaySequence.ConnectCDN);
            }
            else if (PlatformHelper.IsInternetOk() == false || LoadCDNConfigJSON.Instance.IsDownLoadError == true)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, "Internet connection fails or is working on a 3G Wi-Fi environment, 4G,. Please check your internet connection and get running again.",
                                                new Callback(ApplicationQuit), "OK", null, "Cancel", new Callback(ApplicationQuit));
            }
        }
    }

    void StartCDNConnectingAndProcessing()
    {
        LoadCDNConfigJSON.Instance.StopDownload();
        StopCoroutine("CDNProcess");
        StartCoroutine("CDNProcess");
    }
    /// <summary>
    /// Uses the same poll, timeout and retry pattern as ServerNoticeCDNProcess for the
    /// build-specific main config, then applies the version gates below on success.
    /// </summary>
    System.Collections.IEnumerator CDNProcess()
    {        
        bool bTimeOut = false;
        float fStartTimeStamp = Time.realtimeSinceStartup;
        LoadCDNConfigJSON.Instance.StartDownload(string.Format(strCDNUrl, PlatformHelper.GetBuildVersion()));

        // 20초 기다리면서 체크
        while ( true )
        {
            if (LoadCDNConfigJSON.Instance.IsLoadComplete == false )
            {
                if ( (Time.realtimeSinceStartup - fStartTimeStamp) > 20 )
                {
                    bTimeOut = true;
                    LoadCDNConfigJSON.Instance.StopDownload();
                    break;
                }

                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                break;
            }
        }

        // 체크
        if (LoadCDNConfigJSON.Instance.IsDownLoadError || bTimeOut)
        {
            yield return new WaitForEndOfFrame();

            WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                                            bTimeOut || !PlatformHelper.IsInternetOk() == true ? "Internet connection fails." : "CDN connection fails.\n",     // AssetbundleDownload_CDNfail 이플로우에서는 해당 텍스트 사용불가
                                            new WindowManager.ModalParameter("Button_OK", "Retry", new Callback(StartCDNConnectingAndProcessing)),
                                            new WindowManager.ModalParameter(),
                                            new Callback(StartCDNConnectingAndProcessing));
        }
        else
        {
            if (LoadCDNConfigJSON.Instance.IsLoaded )
            {
                ShowSequenceNoticeBar(false, string.Empty);

                CDNConfigForServerNotice ServerNoticeConfig = ServerNoticeCDNConfigJSON.Instance.GetData();
                // Gates in order, for build 105: serveruse 0 with openVersion 106 shows the
                // emergency text and quits. Otherwise, limitedVersion 105 forces an update, where
                // No quits. With limitedVersion 104 and openVersion 106, an update is only
                // recommended and No continues to AfterCDN. With openVersion 105 or lower, the
                // flow goes straight to AfterCDN. A build above openVersion also skips the
                // serveruse check.
                if (ServerNoticeConfig.serveruse == 0 && LoadCDNConfigJSON.Instance.GetData().openVersion >= Convert.ToInt32(PlatformHelper.GetBuildVersion()))
                {
                    WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                                                   SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetEmercencyText(),                                          
                                                   new WindowManager.ModalParameter("Button_OK", "OK", new Callback(ApplicationQuit)),
                                                   new WindowManager.ModalParameter(),
                                                   new Callback(ApplicationQuit));
                    
                }
                else
                {
                    if ( LoadCDNConfigJSON.Instance.GetData().limitedVersion >= Convert.ToInt32(PlatformHelper.GetBuildVersion()) )
                    {
                        WindowManager.Instance.DoModal(ModalType.ModalType_Template,
                                                        SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetNewVersionText(),
                                                        new WindowManager.ModalParameter("Button_Yes", "Yes", new Callback(OpenGameDownloadUrl)),
                                                        new WindowManager.ModalParameter("Button_NO", "No", new Callback(ApplicationQuit)),
                                                        new Callback(ApplicationQuit));
                    }
                    else if ( LoadCDNConfigJSON.Instance.GetData().openVersion > Convert.ToInt32(PlatformHelper.GetBuildVersion()) )
                    {
                        WindowManager.Instance.DoModal(ModalType.ModalType_Template,
                                                        SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetRecommendedVersionText(),
                                                        new WindowManager.ModalParameter("Button_Yes", "Yes", new Callback(OpenGameDownloadUrl)),
                                                        new WindowManager.ModalParameter("Button_NO", "No", new Callback(ChanageToAfterCDN)),
                                                        new Callback(ChanageToAfterCDN));
                    }
                    else
                    {
                        ChangeSequence(LogoDisplaySequence.AfterCDN);
                    }
                    
                }
            }
            else if (PlatformHelper.IsInternetOk() == false || LoadCDNConfigJSON.Instance.IsDownLoadError == true)
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, "Internet connection fails or is working on a 3G Wi-Fi environment, 4G,. Please check your internet connection and get running again.",
                                                new Callback(ApplicationQuit), "OK", null, "Cancel", new Callback(ApplicationQuit));
            }
        }
    }

    //----------------------------------------------------------------------//
    //----------------------------------------------------------------------//
    public bool OnResultPromotionViewState(NMUiViewState viewState_)
    {
        // Returns true only for OPENED. When the promotion view fails or closes, notice view 1
        // opens with this object as listener, so the two views appear one after the other.
        switch (viewState_)
        {
        case NMUiViewState.OPENED:
            return true;
        case NMUiViewState.FAILED:
            PlatformHelper.Instance.OpenNoticeView(1, this);
            break;
        case NMUiViewState.CLOSED:
            PlatformHelper.Instance.OpenNoticeView(1, this);
            break;
        case NMUiViewState.REWARDED:
            break;
        default:
            break;
        }
        return false;
    }

    public bool OnResultNoticeViewState(NMUiViewState viewState_)
    {
        // Returns true only for OPENED; no other state leads to any action.
        switch (viewState_)
        {
        case NMUiViewState.OPENED:
            return true;
        case NMUiViewState.FAILED:
            break;
        case NMUiViewState.CLOSED:
            break;
        case NMUiViewState.REWARDED:
            break;
        default:
            break;
        }
        return false;
    }

    //----------------------------------------------------------------------//
    //----------------------------------------------------------------------//
    public void ChangeSequence( LogoDisplaySequence eSequence_ )
    {
        // Only records the step. Update reads eSequence once per frame, so a change takes effect
        // on the next frame, even when made from inside an Update case.
        eSequence = eSequence_;
    }

    /// <summary>
    /// Shows or hides the progress bar. A non-empty text restarts the dot animation, while an empty
    /// text or hiding the bar stops it; the coroutine is started by name so the string-based
    /// StopCoroutine calls can find it.
    /// </summary>
    public void ShowSequenceNoticeBar( bool bShow_, string strText_ )
    {
        if (null != sequenceNoticePanel)
        {
            sequenceNoticePanel.gameObject.SetActive(bShow_);
        }

        if ( bShow_ )
        {
            if ( null != sequenceNoticeLabel )
            {
                sequenceNoticeLabel.text = strText_;

                StopCoroutine( "LoadingShow" );
                if ( !string.IsNullOrEmpty( strText_ ) )
                {
                    StartCoroutine( "LoadingShow", strText_ );
                }                
            }
        }
        else
        {
            StopCoroutine( "LoadingShow" );
        }
    }

    /// <summary>
    /// Appends one to three dots to the text every half second: Count runs 1, 2, 3 and then resets,
    /// giving ., .., ... and then . again. It loops until ShowSequenceNoticeBar stops it.
    /// </summary>
    IEnumerator LoadingShow( string strText )
    {
        int Count = 0;
        while ( true )
        {
            if ( Count == 3 )
            {
                Count = 0;
            }
            ++Count;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for ( int i=0; i<Count; ++i )
            {
                sb.Append( '.' );
            }

            sequenceNoticeLabel.text = string.Format( "{0}{1}", strText, sb.ToString() );

            yield return new WaitForSeconds( 0.5f );
        }
    }

    /// <summary>
    /// With zero supplied languages the platform default is applied, and with one that language is
    /// applied. With more, the selection UI opens with this GameObject as its handler, and the flow
    /// waits for OnSelectedLanguageOK.
    /// </summary>
    private void ProcessSelectLanguage()
    {
        int iSuppliedLanguageCount = SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetSuppliedLanguageCount();
        if ( iSuppliedLanguageCount == 0 )
        {
            PlatformHelper.RequestChangingLanguage( PlatformHelper.DEFAULT_LAGNUAGE, PlatformHelper.DEFAULT_COUNTRY );
            ChangeSequence( LogoDisplaySequence.DownloadGlobalBundleTable );
        }
        else if ( iSuppliedLanguageCount == 1 )
        {
            CDNConfig.LanguageInfo languageInfo = SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetFirstSuppliedLanguageInfo();
            PlatformHelper.RequestChangingLanguage( languageInfo.strLanguage, languageInfo.strCountry );
            ChangeSequence( LogoDisplaySequence.DownloadGlobalBundleTable );
        }
        else
        {
            // UI On
            oSelectLanguageUI.SetActive(true);
            LanguageSelectUISequence temp = oSelectLanguageUI.GetComponentInChildren<LanguageSelectUISequence>();
            if (null != temp)
            {
                temp.oSelectLanguageHandler = this.gameObject;
            }
            // UI Input Wait
            ChangeSequence(LogoDisplaySequence.Wait);
        }
    }

    /// <summary>
    /// Patch and NoPatch both continue to the game data table step and switch the download UI to
    /// the language pack; any other result shows a quit-only modal and sets _downloadFail. Update
    /// also calls this directly with NoPatch when bundles are off.
    /// </summary>
    void OnGlobalBundleTableLoadCompleted(ResourceGlobalDownLoader.BundleTableLoadResult eResult_)
    {
        if ( eResult_ == ResourceGlobalDownLoader.BundleTableLoadResult.Patch || eResult_ == ResourceGlobalDownLoader.BundleTableLoadResult.NoPatch )
        {
            ShowSequenceNoticeBar(false, string.Empty);

            ChangeSequence( LogoDisplaySequence.DownloadGameDataBundleTable );

            DownLoaderManager.Instance.SetDownLoadBundle(DownLoaderManager.BundleType.GlobalLanguagepack);
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_OK, "Global Bundle Object Not Found",
                                                    new Callback(ApplicationQuit), "OK", null, "Cancel", new Callback(ApplicationQuit));
            _downloadFail = true;
        }
    }

    /// <summary>
    /// Applies the language of the downloaded pack and loads the data not linked to tables;
    /// clearing _bNeedPatch is what lets DownloadingGlobalDataAndChecking move on.
    /// </summary>
    void OnGlobalBundleLoadCompleted( string strLangCode_ )
    {
        CDNConfig.LanguageInfo languageInfo = PlatformHelper.GetLanguageInfoFromCode(strLangCode_);
        SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.ChangeLanguage(languageInfo.strLanguage, languageInfo.strCountry);
        SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.LoadUnlinkedData();

        // Need Patch False
        SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance._bNeedPatch = false;        
    }

    /// <summary>
    /// Game data counterpart of OnGlobalBundleTableLoadCompleted; success leads to
    /// QueryDownloadData, with the game bundle selected in the download UI.
    /// </summary>
    void OnGameDataBundleTableLoadCompleted(ResourceManager.BundleTableLoadResult eResult_)
    {
        if (eResult_ == ResourceManager.BundleTableLoadResult.Patch || eResult_ == ResourceManager.BundleTableLoadResult.NoPatch)
        {
            ShowSequenceNoticeBar(false, string.Empty);

            ChangeSequence(LogoDisplaySequence.QueryDownloadData);
            DownLoaderManager.Instance.SetDownLoadBundle(DownLoaderManager.BundleType.GameBundle);
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_OK, "Bundle Object Not Found",
                                                    new Callback(ApplicationQuit), "OK", null, "Cancel", new Callback(ApplicationQuit));
            _downloadFail = true;
        }
    }

    /// <summary>
    /// Clearing _bNeedPatch ends the DownloadingGameDataAndChecking poll, which then moves to
    /// GameAgreement.
    /// </summary>
    void OnGameDataBundleLoadCompleted()
    {
        ShowSequenceNoticeBar(false, string.Empty);

        // Need Patch False
        ResourceManager.Instance._bNeedPatch = false;
    }

    /// <summary>
    /// Keeps the flow in Wait for the given delay, then starts the logo step.
    /// </summary>
    private IEnumerator BIDelayCoroutine(float fDelayTime_)
    {
        yield return new WaitForSeconds(fDelayTime_);
        ChangeSequence(LogoDisplaySequence.FenretoBI);
    }

    /// <summary>
    /// Runs the current step once per frame, then handles Escape. Most steps set eLastSequence,
    /// move to Wait and start asynchronous work whose callback picks the next step; polling steps
    /// stay where they are until their condition holds.
    /// </summary>
    void Update()
    {
        switch (eSequence)
        {
            case LogoDisplaySequence.Wait:
                break;
            case LogoDisplaySequence.ReadyApp:
                {
                    eLastSequence = LogoDisplaySequence.ReadyApp;

                    // Wait is set before the 0.4 s delay starts, so the following frames do not
                    // start another delay coroutine.
                    ChangeSequence(LogoDisplaySequence.Wait);

                    StartCoroutine(BIDelayCoroutine(0.4f));
                }
                break;
            case LogoDisplaySequence.FenretoBI:
                {
                    eLastSequence = LogoDisplaySequence.FenretoBI;

                    SendLogAppStart();

                    _fenretoLogoSprite.enabled = true;
                    _fenretoLogoPanel.gameObject.SetActive(true);
                    _fenretoLogoSprite.gameObject.GetComponent<UISpriteAnimation>().Play();
                    _logoSound.Play();       // _BGMVoiceLogo1 사운드 재생
                    _logoStartTime = Time.realtimeSinceStartup;
                    // The next step polls the logo start time recorded just above.
                    ChangeSequence(LogoDisplaySequence.ConnectServerNoticeCDN);

                    StatisticsManager.EventHandler(StatisticsManager.LogEvent.AppStart);        // AppStart 이벤트 전송
                }
                break;
            case LogoDisplaySequence.ConnectServerNoticeCDN:
                {
                    eLastSequence = LogoDisplaySequence.ConnectServerNoticeCDN;

                    // Waits until 2.77 real seconds have passed since the logo started while its
                    // panel is active, then hides the logo and begins the notice fetch.
                    if (_fenretoLogoPanel.gameObject.activeInHierarchy && Time.realtimeSinceStartup - _logoStartTime >= 2.77)
                    {
                        ChangeSequence(LogoDisplaySequence.Wait);
                        _fenretoLogoSprite.enabled = false;
                        _fenretoLogoPanel.gameObject.SetActive(false);
                        StartServerNoticeCDNConnectingAndProcessing();
                    }
                }
                break;
            case LogoDisplaySequence.ConnectCDN:
                {
                    eLastSequence = LogoDisplaySequence.ConnectCDN;

                    ChangeSequence(LogoDisplaySequence.Wait);
                    StartCDNConnectingAndProcessing();
                }
                break;

            case LogoDisplaySequence.AfterCDN: // Title BI Start
                {
                    CDNConfig data = LoadCDNConfigJSON.Instance.GetData();
                    SendLogLoadEnd();

                    _VersionLabel.text = data.copyright;
                    UpdateBuildInfoUI();

                    _bgm.Play();
                    _fenretoLogoPanel.gameObject.SetActive(false);
                    m_BIAnimation.wrapMode = WrapMode.Once;
                    m_BIAnimation.Play();
                    ChangeSequence(LogoDisplaySequence.NMSignIn);
                    break;
                }
            case LogoDisplaySequence.NMSignIn:
                {
                    eLastSequence = LogoDisplaySequence.NMSignIn;

                    // Wait comes first so the sign-in request is made once;
                    // OnResultNMSigInCallback picks the next step.
                    ChangeSequence(LogoDisplaySequence.Wait);

                    SingletonMonoBehaviour<SocialChannelManager>.Instance.SignIn( OnResultNMSigInCallback );
                    break;
                }
            case LogoDisplaySequence.SelectLanguage:
                {
                    eLastSequence = LogoDisplaySequence.SelectLanguage;

                    // Only a supported current language with a notSet or support check result
                    // skips straight to the table download; every other combination goes to
                    // ProcessSelectLanguage.
                    GlobalLanguageMgr.SelectLanguageResult eLangCheck = SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.CheckLanguage();
                    if ( eLangCheck == GlobalLanguageMgr.SelectLanguageResult.notSet || eLangCheck == GlobalLanguageMgr.SelectLanguageResult.support )
                    {
                        if ( SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.IsSupportingCurrentLanaguage() == false )
                        {
                            ProcessSelectLanguage();
                        }
                        else
                        {
                            ChangeSequence( LogoDisplaySequence.DownloadGlobalBundleTable );
                        }
                    }
                    else
                    {
                        ProcessSelectLanguage();
                    }
                    break;
                }
            case LogoDisplaySequence.DownloadGlobalBundleTable:
                {
                    eLastSequence = LogoDisplaySequence.DownloadGlobalBundleTable;

                    // Wait is set before the branch because the no-bundle path calls the
                    // completion handler synchronously, and that handler's move to the next step
                    // must not be overwritten.
                    ChangeSequence(LogoDisplaySequence.Wait);

                    if (Main.Instance._bUseBundle)
                    {
                        SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.DownloadNLoadBundleTable(OnGlobalBundleTableLoadCompleted);
                        ShowSequenceNoticeBar(true, "Language Checking");
                    }
                    else
                    {
                        OnGlobalBundleTableLoadCompleted(ResourceGlobalDownLoader.BundleTableLoadResult.NoPatch);
                    }
                    break;
                }
            case LogoDisplaySequence.DownloadGameDataBundleTable:
                {
                    eLastSequence = LogoDisplaySequence.DownloadGameDataBundleTable;

                    ChangeSequence(LogoDisplaySequence.Wait);

                    if (Main.Instance._bUseBundle)
                    {
                        ResourceManager.Instance.DownloadNLoadBundleTable(OnGameDataBundleTableLoadCompleted);
                        ShowSequenceNoticeBar(true, "GameData Checking");
                    }
                    else
                    {
                        OnGameDataBundleTableLoadCompleted(ResourceManager.BundleTableLoadResult.NoPatch);
                    }
                    break;
                }
            case LogoDisplaySequence.QueryDownloadData:
                {
                    eLastSequence = LogoDisplaySequence.QueryDownloadData;

                    ChangeSequence(LogoDisplaySequence.Wait);

                    // A download prompt appears when a language change is pending or either loader
                    // needs a patch, and its OK button and close both lead to DownloadGlobalData.
                    // The cache is wiped first when either loader asks for it.
                    if (PlatformHelper.HasRequestLanguage() == true || SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance._bNeedPatch == true || ResourceManager.Instance._bNeedPatch == true )
                    {
                        ShowSequenceNoticeBar(false, string.Empty);

                        if ( SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.IsNeededToCleanCache() || ResourceManager.Instance.IsNeededToCleanCache() )
                        {
                            Caching.CleanCache();
                        }

                        WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                                                        SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.GetDownloadText(),
                                                        new WindowManager.ModalParameter("Button_OK", "OK", new Callback(OnBtnQueryDownloadGlobalData)),
                                                        new WindowManager.ModalParameter(),
                                                        new Callback(OnBtnQueryDownloadGlobalData));
                    }
                    else
                    {
                        ChangeSequence(LogoDisplaySequence.DownloadGlobalData);
                    }
                    // Config text data is cleared on both paths once this decision is made.
                    LoadCDNConfigJSON.Instance.ClearAllTextData();
                    break;
                }
            case LogoDisplaySequence.DownloadGlobalData:
                {
                    eLastSequence = LogoDisplaySequence.DownloadGlobalData;

                    ChangeSequence(LogoDisplaySequence.DownloadingGlobalDataAndChecking);
                    SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.StartBunddleLoad(OnGlobalBundleLoadCompleted);
                    break;
                }
            case LogoDisplaySequence.DownloadingGlobalDataAndChecking:
                {
                    eLastSequence = LogoDisplaySequence.DownloadingGlobalDataAndChecking;

                    // A false return from UpdateDownLoadUI parks the flow in Wait, but the
                    // _bNeedPatch check below runs afterwards in the same frame and, once the
                    // patch is done, overrides that with DownloadGameData.
                    if ( !DownLoaderManager.Instance.UpdateDownLoadUI( DownLoaderManager.BundleType.GlobalLanguagepack, SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.CurrentDownLoadBundle, SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance._downloadProgress,
                                                                        "Downloading language packs.", "The network connection is unstable. Please restart the game." ) )
                    {
                        ChangeSequence( LogoDisplaySequence.Wait );
                    }
                    else
                    {
                        ShowSequenceNoticeBar( true, "Version Check" );
                    }

                    if (!SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance._bNeedPatch)
                    {
                        ChangeSequence(LogoDisplaySequence.DownloadGameData);
                    }                  
                    break;
                }
            case LogoDisplaySequence.DownloadGameData:
                {
                    eLastSequence = LogoDisplaySequence.DownloadGameData;

                    ChangeSequence(LogoDisplaySequence.DownloadingGameDataAndChecking);
                    ResourceManager.Instance.StartBunddleLoad(OnGameDataBundleLoadCompleted);
                    break;
                }
            case LogoDisplaySequence.DownloadingGameDataAndChecking:
                {
                    eLastSequence = LogoDisplaySequence.DownloadingGameDataAndChecking;

                    // Same pattern as the global step, with table texts; once ResourceManager
                    // clears _bNeedPatch, the flow goes to GameAgreement even if this frame's UI
                    // update returned false.
                    if (DownLoaderManager.Instance.UpdateDownLoadUI(   DownLoaderManager.BundleType.GameBundle, 
                                                                        ResourceManager.Instance.CurrentDownLoadBundle, 
                                                                        ResourceManager.Instance._downloadProgress, 
                                                                        Table<InGameMessageTable,GameMessage>.GetProperty( "LOGODISPLAY_DOWNLOAD_DATA" ).text, 
                                                                        Table<InGameMessageTable,GameMessage>.GetProperty( "LOGODISPLAY_DOWNLOAD_ERROR" ).text ) == false)
                    {
                        ChangeSequence( LogoDisplaySequence.Wait );
                    }
                    else
                    {
                        ShowSequenceNoticeBar( true, "Version Check" );
                    }
                    // 다운이 끝나면 끝나는 곳
                    if (ResourceManager.Instance._bNeedPatch == false)
                    {
                        ChangeSequence(LogoDisplaySequence.GameAgreement);
                    }
                    break;
                }
            case LogoDisplaySequence.GameAgreement:
                {
                    eLastSequence = LogoDisplaySequence.GameAgreement;

                    ShowSequenceNoticeBar(false, string.Empty);

                    // The agreement applies only when the device language equals
                    // AGREEMENT_LANGUAGE and the config turns it on. Consent is judged by key
                    // presence alone, so both keys must exist to skip the screen.
                    if (PlatformHelper.AGREEMENT_LANGUAGE == PlatformHelper.GetDeviceLanguage() && LoadCDNConfigJSON.Instance.GetData().useAgreement == (int)PlatformHelper.AgreementUse.ON)
                    {
                        bool bAgreeTerms_ = PlayerPrefs.HasKey(PlatformHelper.PPKEY_AGREEMENT_USE);
                        bool bAgreePrivacy_ = PlayerPrefs.HasKey(PlatformHelper.PPKEY_AGREEMENT_PRIVACY);
                        if (bAgreeTerms_ && bAgreePrivacy_)
                        {
                            ChangeSequence(LogoDisplaySequence.ReadyToTouch);
                        }
                        else
                        {
                            ShowGameAgreementUI();
                            ChangeSequence(LogoDisplaySequence.Wait);
                        }
                    }
                    else
                    {
                        ChangeSequence(LogoDisplaySequence.ReadyToTouch);
                    }
                    break;
                }
            case LogoDisplaySequence.ReadyToTouch:
                {
                    // Polls until the title BI animation started in AfterCDN stops; nothing in
                    // this step runs before that.
                    if (m_BIAnimation.isPlaying == false)
                    {
                        eLastSequence = LogoDisplaySequence.ReadyToTouch;

                        btnGameStart.SetActive(true);
                        GameStartCollider.enabled = true;

                        // Touch Wait Update
                        UILabel uiLabel = btnGameStart.GetComponentInChildren<UILabel>();
                        if (null != uiLabel)
                        {
                            uiLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("LOGODISPLAY_TOUCH_DISPLAY").text;
                        }

                        // Version Update
                        UpdateBuildInfoUI();

                        ChangeSequence(LogoDisplaySequence.Wait);

                        // The promotion view opens a second later, and only when the config flag
                        // is 1.
                        if ( LoadCDNConfigJSON.Instance.GetData().onMarblePopPromotion == 1 )
                        {
                            StartCoroutine(OpenPromotionView());                        
                        }

                        SingletonMonoBehaviour<GameLocalAlarmManager>.Instance.ActivateCombackAlarm();
                    }
                    break;
                }
            case LogoDisplaySequence.AfterTouch:
                {
                    eLastSequence = LogoDisplaySequence.AfterTouch;

                    // The bar text is set in this frame, and the DataLoading work runs on the next
                    // frame.
                    ChangeSequence(LogoDisplaySequence.DataLoading);

                    ShowSequenceNoticeBar(true, Table<InGameMessageTable, GameMessage>.GetProperty("LOGODISPLAY_DATA_LOADING").text);
                    break;
                }
            case LogoDisplaySequence.DataLoading:
                {
                    eLastSequence = LogoDisplaySequence.DataLoading;

                    SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.Init();                                      // Table Bundle Download After Init
                    SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.LoadLinkedData();                            // Table Bundle Download After Load

                    PlatformHelper.Instance.LoadSecureValue();                      // 게임코드 체크용 비밀번호 

                    ChangeSequence(LogoDisplaySequence.Login);
                    break;
                }
            case LogoDisplaySequence.Login:
                {
                    eLastSequence = LogoDisplaySequence.Login;

                    // Wait is set first so the login is sent once; the packet handlers registered
                    // in InitAfterCDNConfigInit decide what follows.
                    ChangeSequence(LogoDisplaySequence.Wait);

                    SetLoginServerIPAndPort();
                    LogInToGameServer();
                    break;
                }
            case LogoDisplaySequence.UserWithDrawCancel:
                {
                    eLastSequence = LogoDisplaySequence.UserWithDrawCancel;

                    ChangeSequence(LogoDisplaySequence.Wait);

                    long leftTime = 0;
		            // The remaining withdrawal time comes from the PKT_LoginMobileResult held by
		            // the packet manager, the reply whose FAILURE_WITHDRAW result routed the flow
		            // here.
		            PKT_LoginMobileResult login = cPacketManager.Instance.Allocate<PKT_LoginMobileResult>((ushort)ePacketID.PKT_LoginMobileResult);
		            leftTime = login.RemainWithDraw;
                    UserWithDrawStep1(leftTime);
                    break;
                }
        }

        // Escape is checked every frame, whatever the current step.
        ProcessESC();
    }

    /// <summary>
    /// With a modal showing, Escape runs the modal's callback once, clears it and closes the modal,
    /// as a close press would. Otherwise the exit view opens only when the last step run was
    /// ReadyToTouch or GameAgreement.
    /// </summary>
    void ProcessESC()
    {
        if ( Input.GetKeyDown( KeyCode.Escape ) )
        {
            if (WindowManager.Instance.ModalUICamera.enabled == true)
            {
                if (WindowManager.Instance.Modalbase.CallBackFunc != null)
                {
                    WindowManager.Instance.Modalbase.CallBackFunc();
                }
                WindowManager.Instance.Modalbase.CallBackFunc = null;
                WindowManager.Instance.FallBack();
            }
            else
            {
                if (eLastSequence == LogoDisplaySequence.ReadyToTouch ||
                    eLastSequence == LogoDisplaySequence.GameAgreement )
                {
                    WindowManager.OpenExitView();
                }
            }
        }
    }
    /// <summary>
    /// The one-second delay uses scaled time, which stays at 1 until OnGameStart restores the saved
    /// scale.
    /// </summary>
    private IEnumerator OpenPromotionView( )
    {
        yield return new WaitForSeconds(1f);
        PlatformHelper.Instance.OpenPromotionView(1, true, this);
    }

    /// <summary>
    /// Picks the login server for the device country. A build newer than openVersion passes false
    /// and any other build passes true; for example, openVersion 106 with build 107 passes false.
    /// UpdateBuildInfoUI uses the same split to label dev builds.
    /// </summary>
    private void SetLoginServerIPAndPort()
    {
        CDNConfig data = LoadCDNConfigJSON.Instance.GetData();
        string strDeviceCountry = PlatformHelper.GetDeviceCountry(false);
        string newServerIP = string.Empty;
        string newServerPort = string.Empty;
        if (data.openVersion < Convert.ToInt32(PlatformHelper.GetBuildVersion()))
        {
            data.GetServerIPByCountry(strDeviceCountry, out newServerIP, out newServerPort, false);
        }
        else
        {
            data.GetServerIPByCountry(strDeviceCountry, out newServerIP, out newServerPort, true);
        }

        cPacketManager.Instance.SetServerIPAndPort( newServerIP, newServerPort );
    }

    private void UpdateBuildInfoUI()
    {
        // int.Parse throws FormatException if the build version is not numeric.
        int iInterfaceVersion = int.Parse(PlatformHelper.GetBuildVersion());
        int iGlobalVersion = PlayerPrefs.GetInt("GlobalVersion", 0);
        int iGameVersion = PlayerPrefs.GetInt("GameVersion", 0);

        // Splits the build number by hundreds using rounding, not truncation. 105 gives 1 and 05,
        // shown as v1.05, but 160 gives Math.Round(1.6) = 2 and 60, shown as v2.60. Midpoints
        // round to even, so 150 and 250 both give 2.
        int iBigVersion = (int)System.Math.Round((double)iInterfaceVersion / 100.0);
        int iSmallVersion = iInterfaceVersion % 100;
        _version.gameObject.SetActive(true);

        CDNConfig data = LoadCDNConfigJSON.Instance.GetData();
        string strZone = NMConfiguration.GetZone();
        // Any zone other than real prefixes the label with D.
        string realVersion = (strZone == "real" ? string.Empty : "D.");
        if (data.openVersion < Convert.ToInt32(PlatformHelper.GetBuildVersion()))
        {
            string strNewServerIP;
            string strNewServerPort;
            data.GetServerIPByCountry(PlatformHelper.GetDeviceCountry(false), out strNewServerIP, out strNewServerPort, false);
            // Example: zone real, build 107 above openVersion, GlobalVersion 3 and GameVersion 12
            // render DevServer: followed by the IP, then V1.07_03.12.
            _version.text = string.Format("{5}DevServer:{4} V{0}.{1:D2}_{2:D2}.{3:D2}", iBigVersion, iSmallVersion, iGlobalVersion, iGameVersion, strNewServerIP, realVersion);
        }
        else
        {
            _version.text = string.Format("{2}v{0}.{1:D2}", iBigVersion, iSmallVersion, realVersion);
        }
    }

    /// <summary>
    /// The packet wait actions are registered before sending, so the outgoing LoginMobile starts
    /// the 20-second watchdog and its reply stops it. Mode 0 is sent here, while the withdrawal
    /// paths send 1 and 2.
    /// </summary>
    private void LogInToGameServer()
    {
       RegisterPacketAction();
        string userFenretoID = PlatformHelper.Instance.GetPlayerID();
        PlatformHelper.RunApkCert(userFenretoID);

        string token = PlatformHelper.Instance.GetGameToken();
        string country = PlatformHelper.GetDeviceCountry(true);
        if ( null != cLinkManager.Instance )
        {
            cLinkManager.Instance.LoginMobile( userFenretoID, token, Int32.Parse( PlatformHelper.GetBuildVersion() ), 0 );
        }

        ShowSequenceNoticeBar(true, Table<InGameMessageTable, GameMessage>.GetProperty("LOGODISPLAY_SERVER_CONNECTING").text);
    }

    /// <summary>
    /// Success moves to SelectLanguage, and failure shows the result code and retries through
    /// RetryDraveLioignin. Other results change nothing, so the flow stays at Wait.
    /// </summary>
    private void OnResultNMSigInCallback( SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_ )
    {
        switch (eResult_)
        {
            case SocialChannelManager.SocialResult.Successed_SignIn:
                {
                    ChangeSequence(LogoDisplaySequence.SelectLanguage);
                    break;
                }
            case SocialChannelManager.SocialResult.Failed:
                {
                    string strMsg = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("FENRETO_AUTH_FAILED").text, result_.Code);
                    WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton,
                                                    strMsg,
                                                    new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable,GameMessage>.GetProperty( "MESSAGEBOX_RETRY" ).text, new Callback(RetryDraveLioignin)),
                                                    new WindowManager.ModalParameter(),
                                                    new Callback(RetryDraveLioignin));

                    break;
                }
        }
    }

    /// <summary>
    /// Returns to NMSignIn so the next frame signs in again.
    /// </summary>
    private void RetryDraveLioignin()
    {
        ChangeSequence( LogoDisplaySequence.NMSignIn );
    }

    /// <summary>
    /// Only the listed results end the game center step; other results are ignored. After it ends,
    /// Facebook is tried if auto-connect is set, and otherwise friend info loads directly.
    /// </summary>
    private void OnGameCenterChannelSignInCallback( SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_ )
    {
        bool bProcessEnd = false;
        bool bConnentToFaceBook = SingletonMonoBehaviour<SocialChannelManager>.Instance.IsAutoConnectToFacebookChannel();
        switch ( eResult_ )
        {
            case SocialChannelManager.SocialResult.Successed_GoogleGiftCount:
            case SocialChannelManager.SocialResult.Successed_SelectOption_Cancel:
            case SocialChannelManager.SocialResult.Canceled:
            case SocialChannelManager.SocialResult.Failed:
                {
                    bProcessEnd = true;
                    break;
                }
        }

        if ( bProcessEnd )
        {
            if ( bConnentToFaceBook )
            {
                ConnetToFaceBook();
            }
            else
            {
                LoadFriendInfo();
            }
        }
    }

    /// <summary>
    /// The listed results, including failure and cancel, all end the chain in LoadFriendInfo; other
    /// results are ignored.
    /// </summary>
    private void OnFacebookChannelSignInCallback( SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_ )
    {
        bool bProcessEnd = false;
        switch ( eResult_ )
        {
            case SocialChannelManager.SocialResult.Successed_Inviters:
            case SocialChannelManager.SocialResult.Successed_SelectOption_Cancel:
            case SocialChannelManager.SocialResult.Canceled:
            case SocialChannelManager.SocialResult.Failed:
                {
                    bProcessEnd = true;
                    break;
                }
        }

        if ( bProcessEnd )
        {
            LoadFriendInfo();
        }
    }
    	
	/// <summary>
	/// Pairs each request packet with StartWaitForPacket and its reply with StopWaitForPacket;
	/// OnDestroy clears these four actions.
	/// </summary>
	void RegisterPacketAction()
	{
        cPacketManager.Instance.ReservationAction((ushort)ePacketID.PKT_LoginMobile, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((ushort)ePacketID.PKT_LoginMobileResult, StopWaitForPacket);
        cPacketManager.Instance.ReservationAction((ushort)ePacketID.PKT_UserConfirm, StartWaitForPacket );
        cPacketManager.Instance.ReservationAction((ushort)ePacketID.PKT_UserConfirmResult, StopWaitForPacket);
	}

	#region - Packet
	
	/// <summary>
	/// Restarts the 20-second timer from zero and cancels any pending retry.
	/// </summary>
	protected void StartWaitForPacket()
	{
		StopCoroutine( "WaitForRetryPacket" );
		StopCoroutine( "WaitForPacket" );
		StartCoroutine( "WaitForPacket" );
	}

	protected void StopWaitForPacket()
	{
		StopCoroutine( "WaitForPacket" );
		StopCoroutine( "WaitForRetryPacket" );
	}

	/// <summary>
	/// Waits for 20 seconds, then shows the retry modal.
	/// </summary>
	protected IEnumerator WaitForPacket()
	{
		// Reaches the modal only if no reply stopped the coroutine within 20 seconds of scaled
		// time; OK and close both go to RetryAction.
		yield return new WaitForSeconds( 20.0f );
		
		WindowManager.Instance.DoModal( ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable,GameMessage>.GetProperty("FAILURE_CONFIRM_ERROR").text,
			                               new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable,GameMessage>.GetProperty("MESSAGEBOX_RETRY").text, new Callback(RetryAction)),
			                               new WindowManager.ModalParameter(),
			                               new Callback(RetryAction));
	}

	private void RetryAction()
	{
		// Started by name so that StartWaitForPacket and StopWaitForPacket can cancel it by name.
		StartCoroutine( "WaitForRetryPacket" );
	}

	private IEnumerator WaitForRetryPacket()
	{
		// Hands the resend to the link manager.
		cLinkManager.Instance.RetryPacketAction();
		yield break;
	}
	
	#endregion

    private void ShowLoginButton()
    {
        // Shows only the login button view and hides the guest button.
        m_LogoState.SetState(LoginSTATE.LOGINBTN, true);
        _guestLoginBtn.gameObject.SetActive(false);
    }

    /////////////////////////////////////////////////////////////////////////////////////////////
    private void OnDestroy()
	{
        // Stops the link manager's coroutines and destroys every other active GameObject found in
        // the scene. It then drops the inspector references, clears the packet actions set by
        // RegisterPacketAction and resets shared scene state before destroying this component.
        if (cLinkManager.Instance != null)
        {
            cLinkManager.Instance.StopAllCoroutines();
        }        
        UnityEngine.Object[] allObjects = FindObjectsOfType(typeof(GameObject));

        foreach ( GameObject gObj in allObjects )
        {
            if ( gObj != gameObject )
            {
                Destroy( gObj );
            }
        }

        btnGameStart = null;
        GameStartCollider = null;
        m_BIAnimation = null;
        sequenceNoticePanel = null;
        sequenceNoticeLabel = null;
        _version = null;
        _kakaoLoginBtn = null;
        _guestLoginBtn = null;
        _nickNameLabel = null;
        _VersionLabel = null;
        _fenretoLogoPanel = null;
        _fenretoLogoSprite = null;
        _bgm = null;
        _logoSound = null;
        _logoVoiceSound = null;
        _title = null;
        oSelectLanguageUI = null;

        // Same four packet ids as RegisterPacketAction, so the wait callbacks no longer point at
        // this destroyed object.
        cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_LoginMobile).ClearPacketAction();
        cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_LoginMobileResult).ClearPacketAction();
        cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_UserConfirm).ClearPacketAction();
        cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_UserConfirmResult).ClearPacketAction();

        InGameState.ClearObject();
        SingletonMonoBehaviour<MainBackground>.Instance = null;        
		Destroy(this);        
    }    

    private void OnSelectedLanguageOK( string strDisplayLang_ )
    {
        // Runs after the player picks a language: it requests that language, detaches this object
        // as handler, hides the UI and resumes at the global table download.
        CDNConfig.LanguageInfo languageInfo = PlatformHelper.GetLanguageInfoFromDisplayLanguage(strDisplayLang_);
        PlatformHelper.RequestChangingLanguage(languageInfo.strLanguage, languageInfo.strCountry);
        LanguageSelectUISequence temp = oSelectLanguageUI.GetComponentInChildren<LanguageSelectUISequence>();
        if ( null != temp )
        {
            temp.oSelectLanguageHandler = null;
        }
        oSelectLanguageUI.SetActive(false);
        ChangeSequence( LogoDisplaySequence.DownloadGlobalBundleTable );
    }

    private void OnBtnQueryDownloadGlobalData()
    {
        ChangeSequence( LogoDisplaySequence.DownloadGlobalData );
    }

    private void ShowGameAgreementUI()
    {
        // OK starts disabled and the toggles show the consent already stored; the toggle handlers
        // enable OK only when both are on.
        oGameAgreementUI.SetActive(true);
        oBtnGameAgreement.isEnabled = false;
        oCBoxUsePolicy.value = PlayerPrefs.HasKey(PlatformHelper.PPKEY_AGREEMENT_USE);
        oCBoxPrivacyPolicy.value = PlayerPrefs.HasKey(PlatformHelper.PPKEY_AGREEMENT_PRIVACY);
    }
    private void OnCBoxUsePolicy()
    {
        // Unchecking deletes the stored consent at once, so quitting before confirming leaves the
        // screen to be shown again on a later run.
        if (!oCBoxUsePolicy.value && PlayerPrefs.HasKey(PlatformHelper.PPKEY_AGREEMENT_USE))
        {
            PlayerPrefs.DeleteKey(PlatformHelper.PPKEY_AGREEMENT_USE);
            PlayerPrefs.Save();
        }
        oBtnGameAgreement.isEnabled = oCBoxUsePolicy.value && oCBoxPrivacyPolicy.value;
    }
    private void OnCBoxPrivacyPolicy()
    {
        if (!oCBoxPrivacyPolicy.value && PlayerPrefs.HasKey(PlatformHelper.PPKEY_AGREEMENT_PRIVACY))
        {
            PlayerPrefs.DeleteKey(PlatformHelper.PPKEY_AGREEMENT_PRIVACY);
            PlayerPrefs.Save();
        }
        oBtnGameAgreement.isEnabled = oCBoxUsePolicy.value && oCBoxPrivacyPolicy.value;
    }

    private void OnBtnUsePolicyURL()
    {
        PlatformHelper.OpenURL(LoadCDNConfigJSON.Instance.GetData().agreementurl);
    }
    private void OnBtnPrivacyPolicyURL()
    {
        PlatformHelper.OpenURL(LoadCDNConfigJSON.Instance.GetData().privacypolicyurl);
    }

    private void OnBtnGameAgreementOK()
    {
        // Stores both consents, of which only their presence is checked later, and continues to
        // ReadyToTouch.
        oGameAgreementUI.SetActive(false);
        PlayerPrefs.SetInt(PlatformHelper.PPKEY_AGREEMENT_USE, 1);
        PlayerPrefs.SetInt(PlatformHelper.PPKEY_AGREEMENT_PRIVACY, 1);
        PlayerPrefs.Save();
        ChangeSequence(LogoDisplaySequence.ReadyToTouch);
    }

    private void OnGameStart()
    {
        // Start button handler: it sets up GameAPP and the login handlers, restores the saved time
        // scale, destroys the logo sound object, hides the title controls and moves to AfterTouch.
        InitAfterCDNConfigInit();

        Time.timeScale = _saveTimeScale;

        // 시작음 지우기 ( 부하 줄이는 목적 )
        Destroy(_logoSound.gameObject);

        _fenretoLogoPanel.gameObject.SetActive(false);

        btnGameStart.SetActive(false);
        GameStartCollider.enabled = false;
        m_BIAnimation.Stop();

        ChangeSequence(LogoDisplaySequence.AfterTouch);
    }

    public void OnNoticeCloseBtnClick()
    {
    }

    private void OnKakaoLoginBtnClick()
    {
    }



    private void OnGuestLoginBtnClick()
    {
        // SetState with false hides every login view before the guest notice modal opens.
        m_LogoState.SetState(LoginSTATE.LOGINBTN, false);

        WindowManager.Instance.DoModal(ModalType.ModalType_GuestNotice);
    }

    private void OnGuestNoticeCancelClick()
    {
        // Closes the notice and brings back the login button.
        WindowManager.Instance.FallBack();
        ShowLoginButton();
    }

    private void OnGuestNoticeOKClick()
    {
    }

    private void OnEventWebViewCloseClick()
    {

    }



	public void OnResultFenretoUIViewState(NMUiViewState viewState_)
	{
		switch( viewState_ ) 
		{
		case NMUiViewState.OPENED: 		
			break;
		case NMUiViewState.FAILED:
			break;
		case NMUiViewState.CLOSED:
			break;
		case NMUiViewState.REWARDED:			
			break;
		default:
			break;
		}
	}    
    
    private void Test()
    {        
    }

    /// <summary>
    /// 로딩 Time 기록 보내기
    /// </summary>
    private void SendLogLoadEnd()
    {
        // Posts a LoadingEnd game log with a Now timestamp, returning without sending if the log
        // table has no entry; the UID sent is whatever the link manager holds when AfterCDN runs.
        if (m_logList == null)
        {
            m_logList = new Dictionary<string, object>();
        }
        m_logList.Clear();

        e_MarbleLog logType = e_MarbleLog.LoadingEnd;
        MarbleLogProperty property = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(logType);
        if (property == null)
        {
            return;
        }

        string timeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        m_logList.Add("Now", timeStr);

        PlatformHelper.SendGameLog(property.LogID, property.LogDetailID, cLinkManager.Instance._UserUID, m_logList);

        m_logList.Clear();
    }

    /// <summary>
    /// 게임 시작 로그
    /// </summary>
    private void SendLogAppStart()
    {
        // Sends the AppStart log from the logo step, using the same shared dictionary and the same
        // silent return when the table lacks the entry.
        if (m_logList == null)
        {
            m_logList = new Dictionary<string, object>();
        }
        m_logList.Clear();

        e_MarbleLog logType = e_MarbleLog.AppStart;
        MarbleLogProperty property = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(logType);
        if (property == null)
        {
            return;
        }

        string timeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        m_logList.Add("Now", timeStr);

        PlatformHelper.SendGameLog(property.LogID, property.LogDetailID, cLinkManager.Instance._UserUID, m_logList);
        m_logList.Clear();
    }
}
