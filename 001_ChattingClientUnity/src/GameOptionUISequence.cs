/*
 * Runs an options window with four tabs: language, game settings, social account and customer
 * center. InitTab hides every object in tabUIObject, shows the one indexed by the enum value, runs
 * that tab's init routine and records CurrentTab; Start, OnActivateWindow and the tab buttons all
 * go through it. Sound and music buttons write PlayerPrefs and notify SoundManager, while quality
 * changes wait one frame in a coroutine guarded by m_changinSetting. Nickname creation and account
 * withdrawal send requests through cLinkManager, and their result packets are handled in methods
 * registered in Start. Several flows turn on the loading overlay and turn off UI camera input
 * before an async call, and the matching callback turns them back.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;



public class GameOptionUISequence : GameSeqence, PushNotificationListener
{
	[SerializeField]
	public UIToggle[] tabs;
	/// <summary>
	/// Indexed by (int)TABTYPE in InitTab, so the element order must follow the enum values.
	/// </summary>
	public GameObject[] tabUIObject;

    /// <summary>
    /// Serializable widget groups, one per tab, filled from the inspector; Unity creates serialized
    /// instances for these fields, so the null initializers do not stay null at runtime.
    /// </summary>
    [System.Serializable]
    public class Tab1UI
    {
        public GameObject changeLanguageBtn;
        public UILabel serverName;
        
    }
    [SerializeField]
    public Tab1UI m_Tab1UI = null;

    /// <summary>
    /// Guard against a second quality change: set when OnQualityLow or OnQualityHigh start the
    /// coroutine, and cleared when the coroutine finishes or when InitSettings runs. A click while
    /// a change is pending is ignored.
    /// </summary>
    bool m_changinSetting = false;

    [System.Serializable]
    public class Tab2UI
    {
        public UIToggle qualityHighToggle;
        public UIToggle qualityLowToggle;

        public UIToggle bgmOnToggle;
        public UIToggle bgmOffToggle;

        public UIToggle soundFXOnToggle;
        public UIToggle soundFXOffToggle;

        public UIToggle gamePushOnToggle;
        public UIToggle gamePushOffToggle;

        public UIToggle guildPushOnToggle;
        public UIToggle guildPushOffToggle;
    }
    [SerializeField]
    public Tab2UI m_Tab2UI = null;

    [System.Serializable]
    public class Tab3UI
    {
        public UIButton facebookSigninBtn;
        public UILabel nickLabel;

        public UISprite subChannelSprite;
        public UIButton gameCenterBtn;
        public UIButton gameCenterBtnForIOS;
        public GameObject Btnwithdraw;
        public GameObject nickReward;
        public GameObject facebookReward;
        public UILabel    m_rewardMessage;

        public UIButton m_NickNameCreateButton;
    }
    [SerializeField]
    public Tab3UI m_Tab3UI = null;

    /// <summary>
    /// Holds the nickname accepted in OnBtnNickNameOkClick; SendNickName sends it and
    /// OnNickNameResultHandler stores it on success, so it must not change between those steps.
    /// </summary>
    private string strNickName;

    [System.Serializable]
    public class Tab4UI
    {
        public UIButton btnCoupon;
        public UILabel  pIDLabel;
    }
    [SerializeField]
    public Tab4UI m_Tab4UI = null;

    /// <summary>
    /// Last tab shown; Start and OnActivateWindow reopen it, and the tab buttons compare against it
    /// to skip rebuilding the tab that is already open.
    /// </summary>
    public GameOptionUIState.TABTYPE CurrentTab = GameOptionUIState.TABTYPE.SETTINGS;

    public void InitTab(GameOptionUIState.TABTYPE type)
    {
        foreach (GameObject obj in tabUIObject)
        {
            obj.gameObject.SetActive(false);
        }
        // The enum value is used directly as an array index, so a value beyond tabUIObject's
        // length throws IndexOutOfRangeException.
        tabUIObject[(int)type].SetActive(true);

        switch (type)
        {
            case GameOptionUIState.TABTYPE.LANGUAGE: InitializeLanguageInfo(); break;
            case GameOptionUIState.TABTYPE.SETTINGS: InitSettings(); break;
            case GameOptionUIState.TABTYPE.SOCIAL: InitSocial(); break;
            case GameOptionUIState.TABTYPE.CUSTOMERCENTER: InitCustomerCenter(); break;
        }

        // Set after the init routine runs, so during initialization CurrentTab still holds the
        // previous tab.
        CurrentTab = type;
    }

    void Start()
    {
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(gameObject);

        // Registers this object for each result packet and pairs every request id with its result
        // id; the results are read in OnNickNameResultHandler and OnGameWithdrawalResultHandler.
        cPacket.AddEventPanel((uint)ePacketID.PKT_NickNameResult, gameObject);
        AddPacketAction((uint)ePacketID.PKT_NickName, (uint)ePacketID.PKT_NickNameResult);

        cPacket.AddEventPanel((uint)ePacketID.PKT_UserWithdrawResult, gameObject);
        AddPacketAction((uint)ePacketID.PKT_UserWithdraw, (uint)ePacketID.PKT_UserWithdrawResult);

        // Opens the tab held in CurrentTab, which is SETTINGS unless it was changed in the
        // inspector or by a caller before Start.
        InitTab(CurrentTab);
    }

    void OnActivateWindow()
    {
        Initialize();
    }

    void Initialize()
    {
        InitTab(CurrentTab);
    }

    /// <summary>
    /// Each tab button rebuilds its tab only when switching to it; clicking the tab that is already
    /// open leaves its state alone.
    /// </summary>
    void OnBtnTab1()
    {
        if (CurrentTab != GameOptionUIState.TABTYPE.LANGUAGE)
            InitTab(GameOptionUIState.TABTYPE.LANGUAGE);
    }

    void OnBtnTab2()
    {
        if (CurrentTab != GameOptionUIState.TABTYPE.SETTINGS)
            InitTab(GameOptionUIState.TABTYPE.SETTINGS);
    }

    void OnBtnTab3()
    {
        if (CurrentTab != GameOptionUIState.TABTYPE.SOCIAL)
            InitTab(GameOptionUIState.TABTYPE.SOCIAL);
    }

	void OnBtnTab4 ()
	{
		if (CurrentTab != GameOptionUIState.TABTYPE.CUSTOMERCENTER)
			InitTab(GameOptionUIState.TABTYPE.CUSTOMERCENTER);
	}

	void OnDeactivateWindow()
	{
	
	}

	void OnVibOn()
	{
		
	}

	void OnVibOff()
	{
	
	}

	void OnPush()
	{
		
	}

	void OnQualityMiddle()
	{
	}

	void OnCopyToClipBoard()
	{
	
	}
	
	void OnGameOptionClick()
	{
	}
	
	void OnGameInfoClick()
	{
	}

	void OnBtnReturnBack()
	{
		IngamePlay.Instance.GameReturnBack();
	}

    // 언어 설정 Tab ==========================================================
    private void InitializeLanguageInfo()
	{
        // The button's child label also stores the chosen language's display name:
        // OnScrollviewSelectChanged writes it and OnBtnApplyLanguage reads it back.
        UILabel changeLanguageLabel = m_Tab1UI.changeLanguageBtn.GetComponentInChildren<UILabel>();
        if (null != changeLanguageLabel)
        {
            CDNConfig.LanguageInfo currentLanguageInfo = PlatformHelper.GetCurrentLanguageInfo();
            changeLanguageLabel.text = PlatformHelper.GetDisplayLanguage(currentLanguageInfo.strLanguage, currentLanguageInfo.strCountry);
        }

        CDNConfig cdnConfig = LoadCDNConfigJSON.Instance.GetData();
        // The server name is looked up by device country; a null or empty result shows the
        // fallback text instead.
        string serverName = cdnConfig.GetServerNameByCountry(PlatformHelper.GetDeviceCountry(false));
        m_Tab1UI.serverName.text = (string.IsNullOrEmpty(serverName)) ? "Unknown Server" : serverName;
	}

    private void SetCurrentLanguage()
    {
        
    }

	void OnBtnChanageLanguage()
	{
        // Opens the language selector modal and passes this GameObject to it through SetData; if
        // the modal lookup returns null, the dialog stays open with no target.
        UIModal uimodalSelectLanugage = WindowManager.Instance.DoModal(ModalType.ModalType_SelectLanguage);
        UIModalSelectLanguage modal = uimodalSelectLanugage.GetModalList<UIModalSelectLanguage>(ModalType.ModalType_SelectLanguage) ;
        if (null != modal)
            modal.SetData(this.gameObject);
	}

    /// <summary>
    /// An empty selection leaves the label as it is, but the modal is closed with FallBack either
    /// way.
    /// </summary>
    void OnScrollviewSelectChanged(string strDisplayLanguage_)
    {
        if (false == string.IsNullOrEmpty(strDisplayLanguage_))
        {
            UILabel label = m_Tab1UI.changeLanguageBtn.GetComponentInChildren<UILabel>();
            
            if (null != label)
                label.text = strDisplayLanguage_;
        }

        WindowManager.Instance.FallBack();
    }    
	void OnBtnApplyLanguage()
	{
        UILabel label = m_Tab1UI.changeLanguageBtn.GetComponentInChildren<UILabel>();
        if (null == label)
            return;

        // The label text is turned back into a language and country, so it has to be a display
        // string that PlatformHelper recognizes.
        CDNConfig.LanguageInfo selectedInfo = PlatformHelper.GetLanguageInfoFromDisplayLanguage(label.text);

       // Compares against the current language, not counting any temporary choice; applying the
       // language already in use returns before any loading or download starts.
       if (PlatformHelper.GetCurrentLanguageInfoExceptTemp().IsTheSameLanguage(selectedInfo.strLanguage, selectedInfo.strCountry))
            return; // 같은 언어면 진행 안함.

       // The overlay and camera are restored only in OnGlobalBundleLoadCompleted.
       WindowManager.SetLoading(true);
       UICameraEnable(false);

       PlatformHelper.RequestChangingLanguage(selectedInfo.strLanguage, selectedInfo.strCountry);

       // The language change is requested first, then the global bundle download starts with
       // OnGlobalBundleLoadCompleted as its completion delegate.
       SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.StartBunddleLoad(new ResourceGlobalDownLoader.OnDownloadCompeleted(OnGlobalBundleLoadCompleted));     
	}

    void OnGlobalBundleLoadCompleted(string strLangCode_)
    {
        // The language applied comes from the code string the download reports, not from the label
        // text.
        CDNConfig.LanguageInfo langInfo = PlatformHelper.GetLanguageInfoFromCode(strLangCode_);
        SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.ChangeLanguage(langInfo.strLanguage, langInfo.strCountry);

        WindowManager.SetLoading(false);
        UICameraEnable(true);

        // Language data is cleared and the game restarts, so everything loaded in the old language
        // is rebuilt.
        SingletonMonoBehaviour<GlobalLanguageMgr>.Instance.ClearData();

        PlatformHelper.Instance.RestartGame();
    }
    
    // 게임 설정 Tab =========================================================
    void InitSettings()
    {
        // Resets the guard so the OnQualityLow or OnQualityHigh call below can start its
        // coroutine, even if an earlier one was stopped before clearing it.
        m_changinSetting = false;
        
        // Values used when a key is missing: quality 3, and 1 (on) for every on/off option.
        int quality     = PlayerPrefs.GetInt(PlatformHelper.PPKEY_OPTION_QUALITY, 3);        
        int SoundFX     = PlayerPrefs.GetInt(PlatformHelper.PPKEY_OPTION_FXSOUND, 1);        
        int bgm         = PlayerPrefs.GetInt(PlatformHelper.PPKEY_OPTION_BGM, 1);
        int gamePush    = PlayerPrefs.GetInt(PlatformHelper.PPKEY_OPTION_GAMEPUSH, 1);
        int gameAlarmPush = PlayerPrefs.GetInt(PlatformHelper.PPKEY_OPTION_GAMEALARMPUSH, 1);
	
        // Low-RAM devices are forced to low quality, and the high toggle is disabled so it stops
        // reacting to clicks.
        if (PlatformHelper.IsLowRamDevice())
        {
            quality = 0;

            m_Tab2UI.qualityHighToggle.enabled = false; // 눌리지 않게 비활성화 처리
        }


        // Only 0 and 2 are kept as stored quality values; any other value shows high quality and
        // rewrites the stored value to 2. Example: on first launch 3 is read, the default branch
        // runs, OnQualityHigh is called and 2 is saved.
        switch (quality)
        {
     	    case 0:
	            OnQualityLow();
	            break;
	        case 2:
                OnQualityHigh();
	            break;	   
	        default:
                OnQualityHigh();
	            PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_QUALITY, 2);
	            break;
	    }
        	
	   	// Any value other than 1 counts as off. These handlers also write and save the value again
	   	// and notify SoundManager.
	   	if (SoundFX == 1)
		  	OnSoundOn();
		else
		 	OnSoundOff();
		
		if (bgm == 1)
 			OnBGMOn();
		else
 			OnBGMOff();
 			
        // Here the push options only set their toggles; nothing is sent to the platform during
        // initialization.
        UpdateGamePushUI(gamePush == 1);
        UpdateGameAlaramPushUI(gameAlarmPush == 1);
	}	

    void OnQualityLow()
    {
        if (m_changinSetting)
            return;
        m_changinSetting = true;

        // Shows loading for this window's UIIndex; the coroutine clears it with ResetLoading.
        WindowManager.SetLoading(this.UIIndex);

        // Stopping by name first keeps only one pending change. String-based StopCoroutine only
        // affects coroutines started by name on this MonoBehaviour.
        StopCoroutine("WaitForQualitySetting");
        StartCoroutine("WaitForQualitySetting", 0);
    }

    IEnumerator WaitForQualitySetting(int value)
    {
        // Waits one frame before the level is switched, after SetLoading has been called.
        yield return null;

        // A value of 0 selects the low toggle and any other value selects high. SetQualityLevel
        // takes the value as an index into the project's quality levels.
        bool islow = value == 0;
        m_Tab2UI.qualityLowToggle.value = islow;
        m_Tab2UI.qualityHighToggle.value = !islow;

        PlayerPrefs.SetInt("Quality", value);
        QualitySettings.SetQualityLevel(value);
        PlayerPrefs.Save();

        WindowManager.ResetLoading();
        m_changinSetting = false;
    }

  	void OnQualityHigh()
	{
        // On low-RAM devices high quality is refused: a one-button notice is shown and the toggles
        // are set back to low, without starting the coroutine or touching the guard.
        if (PlatformHelper.IsLowRamDevice())
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton, 
                                            Table<InGameMessageTable, GameMessage>.GetProperty("QUALITY_SETTING_LOW").text, 
                                            new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null), 
                                            new WindowManager.ModalParameter(string.Empty, string.Empty, null),
                                            null);
            
            m_Tab2UI.qualityLowToggle.value = true;
            m_Tab2UI.qualityHighToggle.value = false;
        }
        else
        {
            if (m_changinSetting)
                return;
            m_changinSetting = true;

            WindowManager.SetLoading(this.UIIndex);

            StopCoroutine("WaitForQualitySetting");
            StartCoroutine("WaitForQualitySetting", 2);
        }
	}

	/// <summary>
	/// The preference is saved before SoundManager is told to update.
	/// </summary>
	void OnSoundOn()
	{
        PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_FXSOUND, 1);
        PlayerPrefs.Save();

        m_Tab2UI.soundFXOnToggle.value = true;
        m_Tab2UI.soundFXOffToggle.value = false;

		SoundManager.Instance.UpdateSoundOnOff();
	}

	void OnSoundOff()
	{
		PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_FXSOUND, 0);
		PlayerPrefs.Save();

        m_Tab2UI.soundFXOnToggle.value = false;
        m_Tab2UI.soundFXOffToggle.value = true;

		SoundManager.Instance.UpdateSoundOnOff();
	}
	
	void OnBGMOn()
	{
		m_Tab2UI.bgmOnToggle.value = true;
        m_Tab2UI.bgmOffToggle.value = false;

		PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_BGM, 1);
		PlayerPrefs.Save();

		SoundManager.Instance.UpdateMusicOnOff();
	}

	void OnBGMOff()
	{
		m_Tab2UI.bgmOnToggle.value = false;
        m_Tab2UI.bgmOffToggle.value = true;

		PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_BGM, 0);
		PlayerPrefs.Save();

		SoundManager.Instance.UpdateMusicOnOff();
	}

    void UpdateGamePushUI(bool bEnable_)
    {
		m_Tab2UI.gamePushOnToggle.value = bEnable_;
        m_Tab2UI.gamePushOffToggle.value = !bEnable_;
    }

	/// <summary>
	/// The toggles change right away; the stored GAMEPUSH value is written only when the platform
	/// reports success in OnResultPushNotificationSetOnOff.
	/// </summary>
	void OnGamePushOn()
	{
        EnableLoading(true);

        UpdateGamePushUI(true);
        PlatformHelper.Instance.SetPushNotificationEnable(true, this);
	}

	void OnGamePushOff()
	{
        EnableLoading(false);

        UpdateGamePushUI(false);
        PlatformHelper.Instance.SetPushNotificationEnable(false, this);
	}

    void UpdateGuildPushUI(bool bEnable_)
    {
        m_Tab2UI.guildPushOnToggle.value = bEnable_;
        m_Tab2UI.guildPushOffToggle.value = !bEnable_;
    }

    void UpdateGameAlaramPushUI(bool bEnable_)
    {
        m_Tab2UI.guildPushOnToggle.value = bEnable_;
        m_Tab2UI.guildPushOffToggle.value = !bEnable_;
    }

    /// <summary>
    /// Alarm push is only stored locally: it is saved at once with no platform call.
    /// </summary>
    void OnGameAlarmPushOn()
    {
        UpdateGameAlaramPushUI(true);
        PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_GAMEALARMPUSH, 1);
        PlayerPrefs.Save();
    }

    void OnGameAlarmPushOff()
    {
        UpdateGameAlaramPushUI(false);
        PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_GAMEALARMPUSH, 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The overlay and UI camera input are always set to opposite states.
    /// </summary>
    void EnableLoading(bool bEnable_)
    {
        WindowManager.SetLoading(bEnable_);
        UICameraEnable(!bEnable_);
    }

    public void OnResultPushNotificationGetOnOff(NMResult result_, bool bOn_)
    {
        
    }

    /// <summary>
    /// Loading is cleared before the result is checked, so a failed result still unlocks the UI. On
    /// success, the stored value comes from the current state of the on toggle.
    /// </summary>
    public void OnResultPushNotificationSetOnOff(NMResult result_)
    {
        EnableLoading(false);

        if (result_.IsSuccess() == false)
            return;

        PlayerPrefs.SetInt(PlatformHelper.PPKEY_OPTION_GAMEPUSH, m_Tab2UI.gamePushOnToggle.value ? 1 : 0);
        PlayerPrefs.Save();
    }

    // 계정 관리 Tab ============================================================
    void InitSocial()
    {
        UpdateFacebookChannelUIState();
        UpdateGameCenterChannelUIState();

        m_Tab3UI.nickLabel.text = Main.Instance.GetRealOrSubNickNameForDisplay();

        // The create button shows only while the account has no nickname.
        m_Tab3UI.m_NickNameCreateButton.gameObject.SetActive(!Main.Instance.HasNickName());

        // The iOS variant of the platform button is always hidden here and the generic one is
        // shown.
        m_Tab3UI.gameCenterBtnForIOS.gameObject.SetActive(false);
        m_Tab3UI.gameCenterBtn.gameObject.SetActive(true);

        m_Tab3UI.nickReward.SetActive(SocialChannelManager.IsFirstTimeNickNameMaking());
        m_Tab3UI.facebookReward.SetActive(SocialChannelManager.IsFirstTimeLoginFacebook());

        // The withdraw button shows only when PlatformHelper reports a Korea device.
        m_Tab3UI.Btnwithdraw.SetActive(PlatformHelper.IsKoreaDevice());
        // When the config's IOS_FACEBOOK_REWARD is 0, the reward text is replaced with the link
        // message; any other value keeps the label's existing text.
        if (LoadCDNConfigJSON.Instance.GetData().IOS_FACEBOOK_REWARD == 0)
        {
            m_Tab3UI.m_rewardMessage.text = Table<InGameMessageTable, GameMessage>.GetProperty("FACEBOOK_LINK_MESSAGE").text;
        }
	}   
    
    /// <summary>
    /// The button label names the next action: disconnect while connected, connect otherwise.
    /// </summary>
    void UpdateFacebookChannelUIState()
    {
        if (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook))
        {
            UILabel btnText = m_Tab3UI.facebookSigninBtn.GetComponentInChildren<UILabel>();
            if (null != btnText)
                btnText.text = Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_DISCONNECT").text;
        }
        else
        {
            UILabel btnText = m_Tab3UI.facebookSigninBtn.GetComponentInChildren<UILabel>();
            if (null != btnText)
                btnText.text = Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_CONNECT").text;
        }
    }

    void UpdateGameCenterChannelUIState()
    {
        if (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterChannel())
        {
            UILabel btnText = m_Tab3UI.gameCenterBtn.GetComponentInChildren<UILabel>();
            if (null != btnText)
                btnText.text = Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_DISCONNECT").text;
        }
        else
        {
            UILabel btnText = m_Tab3UI.gameCenterBtn.GetComponentInChildren<UILabel>();
            if (null != btnText)
                btnText.text = Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_CONNECT").text;

            // The sprite is set only in the not-connected branch; the connected branch keeps
            // whatever sprite is already there.
            m_Tab3UI.subChannelSprite.spriteName = "Icon_Google";
        }
    }

    /// <summary>
    /// One button toggles the Facebook channel, and either way the result arrives in
    /// OnResultChannelCallback.
    /// </summary>
    void OnBtnLogin()
    {
        if (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook))
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.DisconnectFromChannel(NMChannel.Facebook, OnResultChannelCallback, this);
        }
        else
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.ConnectToChannel(NMChannel.Facebook, OnResultChannelCallback, true, this, true );            
        }
    }

    /// <summary>
    /// The channel is chosen for the current platform by
    /// SocialChannelManager.GetGameCenterChannelByPlaform.
    /// </summary>
    void OnBtnConnectPlatformCenter()
    {
        if (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterChannel())
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.DisconnectFromChannel(SocialChannelManager.GetGameCenterChannelByPlaform(), OnResultChannelCallback, this);
        }
        else
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.ConnectToChannel(SocialChannelManager.GetGameCenterChannelByPlaform(), OnResultChannelCallback, true, this, true);
        }
    }

    void OnBtnChangeNickName()
    {
        UIModal uimodal = WindowManager.Instance.NickNameMake();

        if (null == uimodal)
            return;

        UIModalNickName modal = uimodal.GetModalList<UIModalNickName>(ModalType.ModalType_NickName);
        if (null == modal)
            return;

        // Points the modal's first child UIButtonMessage at this object, so that button's message
        // is sent here.
        UIButtonMessage msg = modal.GetComponentInChildren<UIButtonMessage>();
        msg.target = this.gameObject;
    }

    void OnBtnNickNameOkClick()
    {
        // Reads the modal that is open now rather than a stored reference; it is closed with
        // FallBack before validation, so any error dialog opens on its own.
        UIModal uimodal = WindowManager.Instance.Modalbase;

        if (null == uimodal)
            return;

        UIModalNickName modal = uimodal.GetModalList<UIModalNickName>(ModalType.ModalType_NickName);
        if (null == modal)
            return;

        WindowManager.Instance.FallBack();

        // Length must be 2 to 10 UTF-16 chars inclusive. Example: "A" (1) is rejected, "AB" (2)
        // passes, and an 11-char name is rejected.
        if (modal.inputNickNameLabel.text.Length < 2 || modal.inputNickNameLabel.text.Length > 10)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("BAD_NICK_NAME").text, null, "OK", null, "Cancel", null);
        }
        else
        {
            string strNick = modal.inputNickNameLabel.text.ToString();
            // A true result from CheckFilter means a filtered word was found, and the input is
            // cleared. On the accepted path, strNickName is taken from the label text.
            if (ChatFilterTable.CheckFilter(ref strNick))
            {
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("FILTER_NICK_NAME").text, null, "OK", null, "Cancel", null);
                modal.inputNickNameLabel.text = string.Empty;
            }
            else
            {
                strNickName = modal.inputNickNameLabel.text;

                string strMessage = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("QUESTION_NICK_NAME").text, strNickName);

                // Yes/no confirmation dialog; SendNickName is passed as its callback.
                WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, strMessage, new Callback(SendNickName), null, null);
            }
        }
    }

    void SendNickName()
    {       
        // The server's answer comes back as PKT_NickNameResult, which was paired with this request
        // in Start.
        cLinkManager.Instance.TryCreateNick(strNickName);
    }

    void OnBtnGameWithdrawal()
    {
        // Two confirmation dialogs come before the request. Each formats a duration from
        // GameUtil.GetTimeStr2 into its message, and No or closing the dialog calls the empty
        // OnBtnModalNo.
        string strMessage = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAME_WITHDRAWAL_FIRST_STEP").text, GameUtil.GetTimeStr2(604800) );

		WindowManager.Instance.DoModal(ModalType.ModalType_Template, strMessage,
									   new WindowManager.ModalParameter("Button_Yes", Table<InGameMessageTable, GameMessage>.GetProperty("MODALBUTTON_MSGYES").text, new Callback(OnBtnGameWithdrawalFirstStep)),
                                       new WindowManager.ModalParameter("Button_NO", Table<InGameMessageTable, GameMessage>.GetProperty("MODALBUTTON_MSGNO").text, new Callback(OnBtnModalNo)),
                                       new Callback(OnBtnModalNo));

    }

    void OnBtnGameWithdrawalFirstStep()
    {
        string strMessage = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAME_WITHDRAWAL_SECOND_STEP").text, GameUtil.GetTimeStr2(604800) );

		WindowManager.Instance.DoModal(ModalType.ModalType_Template, strMessage,
									   new WindowManager.ModalParameter("Button_Yes", Table<InGameMessageTable, GameMessage>.GetProperty("MODALBUTTON_MSGYES").text, new Callback(OnBtnGameWithdrawalFinalStep)),
                                       new WindowManager.ModalParameter("Button_NO", Table<InGameMessageTable, GameMessage>.GetProperty("MODALBUTTON_MSGNO").text, new Callback(OnBtnModalNo)),
                                       new Callback(OnBtnModalNo));
    }

    void OnBtnGameWithdrawalFinalStep()
    {
        // Input stays locked until OnGameWithdrawalResultHandler: a failure unlocks it, and a
        // success continues into channel sign-out.
        cLinkManager.Instance.TryUserWithdraw();

        WindowManager.SetLoading(true);
        UICameraEnable(false);
    }

    void OnBtnModalNo()
    {
        // NOP
    }

    /// <summary>
    /// Sign-in, sign-out and option results refresh the button label of the matching channel; the
    /// Facebook and game center checks run independently of each other.
    /// </summary>
    public void OnResultChannelCallback(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_)
    {
        if (eResult_ == SocialChannelManager.SocialResult.Successed_SignIn)
        {
            if (SocialChannelManager.IsFacebook(eChannel_))
                UpdateFacebookChannelUIState();
            
            if (SocialChannelManager.IsGameCenter(eChannel_))
                UpdateGameCenterChannelUIState();
        }
        else if (eResult_ == SocialChannelManager.SocialResult.Successed_SignOut)
        {
            if (SocialChannelManager.IsFacebook(eChannel_))
                UpdateFacebookChannelUIState();

            if (SocialChannelManager.IsGameCenter(eChannel_))
                UpdateGameCenterChannelUIState();
        }
        else if (eResult_ == SocialChannelManager.SocialResult.Successed_MyProfile)
        {
            TopinfoPanel.Instance.UpdateMyProfilePhoto();
        }
        else if (eResult_ == SocialChannelManager.SocialResult.Successed_Friends)
        {       
        }
        else if (eResult_ == SocialChannelManager.SocialResult.Successed_Inviters ||
                 eResult_ == SocialChannelManager.SocialResult.Successed_GoogleGiftCount)
        {
            // For Facebook this records the first-login event and may hide the reward marker; the
            // connected notice below is shown for any channel.
            if (SocialChannelManager.IsFacebook(eChannel_))
            {
                SocialChannelManager.EventFirsttimeLoginFacebook();

                if (SocialChannelManager.IsFirstTimeLoginFacebook())
                    m_Tab3UI.facebookReward.SetActive(false);
            }

            WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text, new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null), new WindowManager.ModalParameter(string.Empty, string.Empty, null), null);
        }
        else if (eResult_ == SocialChannelManager.SocialResult.Successed_SelectOption_Cancel ||
                 eResult_ == SocialChannelManager.SocialResult.Successed_SelectOption_OK)
        {
            if (SocialChannelManager.IsFacebook(eChannel_))
                UpdateFacebookChannelUIState();
            if (SocialChannelManager.IsGameCenter(eChannel_))
                UpdateGameCenterChannelUIState();
        }
        else if (eResult_ == SocialChannelManager.SocialResult.Failed)
        {
        }
    }

    public void OnNickNameResultHandler()
    {
        // Gets the received result through Allocate with the result id; a nonzero code shows the
        // mapped server message and leaves the nickname unchanged.
        PKT_NickNameResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_NickNameResult) as PKT_NickNameResult;

        if (packet.getResultCode() != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(packet, null));
        }
        else
        {
            // On success, the pending strNickName becomes the account nickname, and the label,
            // chat client and top panel are refreshed.
            Main.Instance.SetNickName(strNickName);
            m_Tab3UI.nickLabel.text = Main.Instance.GetRealOrSubNickNameForDisplay();

            ChatClient.Instance.UpdateNickName();
            TopinfoPanel.Instance.UpdateNickName();

            SocialChannelManager.EventFirstTimeNickNameMaking();
            if (SocialChannelManager.IsFirstTimeNickNameMaking())
                m_Tab3UI.nickReward.SetActive(false);

            m_Tab3UI.m_NickNameCreateButton.gameObject.SetActive(false);
        }
    }

    public void OnGameWithdrawalResultHandler()
    {
        PKT_UserWithdrawResult pkt_ = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_UserWithdrawResult) as PKT_UserWithdrawResult;

        // A code of 0 starts channel sign-out, and the loading lock stays on; any other code
        // unlocks input and shows the mapped message.
        if (pkt_.ResultCode == 0)
        {
            SignoutFromChannels();
        }
        else
        {
            WindowManager.SetLoading(false);
            UICameraEnable(true);

            string strMessage = PacketResultMessageTable.Msg(pkt_, null);
            WindowManager.Instance.DoModal(ModalType.ModalType_TemplateOneButton, strMessage, new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null), new WindowManager.ModalParameter(string.Empty, string.Empty, null), null);
        }
    }

    /// <summary>
    /// Disconnects one channel at a time, game center first and then Facebook, with
    /// OnChannelSignOutCallback continuing the chain; if no channel is connected, WithdrawGame is
    /// called directly.
    /// </summary>
    void SignoutFromChannels()
    {
        if (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterChannel())
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.DisconnectFromChannel(SocialChannelManager.GetGameCenterChannelByPlaform(), OnChannelSignOutCallback, this);
        }
        else if (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook))
        {
            SingletonMonoBehaviour<SocialChannelManager>.Instance.DisconnectFromChannel(NMChannel.Facebook, OnChannelSignOutCallback, this);
        }
        else
        {
            PlatformHelper.Instance.WithdrawGame(false);
        }
    }

    public void OnChannelSignOutCallback(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_)
    {
        // Both success and failure end the current channel's step, so a failed sign-out still
        // moves the withdrawal on.
        bool bThisChannelEnd = false;

        switch(eResult_)
        {
            case SocialChannelManager.SocialResult.Successed_SignOut:
            case SocialChannelManager.SocialResult.Failed:
            bThisChannelEnd = true;
            break;
        }

        if (bThisChannelEnd)
        {
            // Facebook is checked again after each step, and if still connected it is disconnected
            // with a delay, passing this callback again. Example: with both connected, game center
            // signs out, the callback runs, Facebook signs out, the callback runs again, then
            // WithdrawGame is called.
            if (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook))
            {
                SingletonMonoBehaviour<SocialChannelManager>.Instance.DisconnectFromChannelWithDelay(NMChannel.Facebook, OnChannelSignOutCallback, this);
            }
            else
            {
                PlatformHelper.Instance.WithdrawGame(false);
            }
        }
    }

    /// <summary>
    /// When the app resumes (bPaused_ false), both channel button labels are rebuilt from
    /// SocialChannelManager's current state.
    /// </summary>
    void OnApplicationPause(bool bPaused_)
    {
        if (!bPaused_)
        { // 게임 재시작 RETURN시
            UpdateFacebookChannelUIState();
            UpdateGameCenterChannelUIState();
        }
    }

    // 고객 센터 Tab ==============================================================
    void InitCustomerCenter()
    {
        m_Tab4UI.pIDLabel.text = PlatformHelper.Instance.GetPlayerID() ;

        // The coupon button is hidden when the config's IOS_COUPON is 0 and shown for any other
        // value.
        if (0 == LoadCDNConfigJSON.Instance.GetData().IOS_COUPON)
            m_Tab4UI.btnCoupon.gameObject.SetActive(false);
        else
            m_Tab4UI.btnCoupon.gameObject.SetActive(true);
    }

    void OnBtnNotice()
    {
        PlatformHelper.Instance.OpenNoticeView(2, null);
    }

    void OnBtnUser()
    { 
        Application.OpenURL(LoadCDNConfigJSON.Instance.GetData().onPolicyUrl);
    }

    void OnBtnReport()
    {
        PlatformHelper.Instance.OpenCustomerSupportServiceView(null);
    }

    void OnBtnCoupon()
    {
        SingletonMonoBehaviour<SocialChannelManager>.Instance.OpenCouponView();
    }

    void OnBtnCopy()
    {
        ToolTipManager.Instance.ShowToolTip(m_Tab4UI.pIDLabel.gameObject, ToolTipManager.ToolTipState.OK, Table<InGameMessageTable, GameMessage>.GetProperty("COPY_PID").text, 1.0f);

        // Copies the label text, which is the player ID that InitCustomerCenter set.
        PlatformHelper.SetClipboardText(m_Tab4UI.pIDLabel.text);
    }

    void OnBtnCafe()
    {
        // Opens koreanGameCafeUrl only when the device language equals AGREEMENT_LANGUAGE; every
        // other language opens globalGameCafeUrl.
        if(PlatformHelper.AGREEMENT_LANGUAGE == PlatformHelper.GetDeviceLanguage())
        {
            Application.OpenURL( LoadCDNConfigJSON.Instance.GetData().koreanGameCafeUrl );
        }
        else
        {
            Application.OpenURL( LoadCDNConfigJSON.Instance.GetData().globalGameCafeUrl );
        }
    }
}
