/*
 * The UI sequence for tutorial mode. It switches the skill and quest panels to tutorial mode, runs
 * the platform login panel, and decides whether a tutorial step may proceed. UpdateFenretoAuthUI
 * hides the login button of each channel that is already connected, and hides the whole login root
 * once both are. It reruns on start, on resume, after login callbacks and when the login anchor
 * first appears. CheckTutorialSequenceCondition compares the step with thresholds from
 * TutorialSettingTable for the current quest grade, and the login anchor is shown only while the
 * answer is false.
 */
using UnityEngine;


public class TutorialModeSquence : GameSeqence
{
	public TutorialSkillPanel SkillPanel;
    public TutorialQuestPanel QuestPanel;

    public GameObject m_FlatformLoginAnchor;
    public GameObject m_FlatformLoginRoot;

    public UISprite m_SpriteFlatform;
    public UISprite m_SpriteFlatformBG;

    const string m_strIconAndroid = "Icon_Google";
    const string m_strIconIos = "Icon_iPhonePlay";

    const string m_strIconBGAndroid = "Icon_Google_2";
    const string m_strIconBGIos = "BG_popup13";

    public GameObject m_GamecenterLoginBtn;
    public GameObject m_FaceBookLoginBtn;

    public UIRepositionScript m_Reposition;

    /// <summary>
    /// Set once the anchor has been shown and the auth UI refreshed. It is cleared on window
    /// activation and whenever a step passes, so the next false result refreshes again.
    /// </summary>
    bool bInitLogin = false;

    private void Awake()
    {
    }

	// Use this for initialization
	void Start ()
	{
        SetLoginInterface();
    }

    void OnActivateWindow()
    {
        bInitLogin = false;
        // Both panels are switched back to tutorial mode each time the window activates.
        SkillPanel.SetTutorialModeUI();
        QuestPanel.SetTutorialModeUI();
    }

    void SetLoginInterface()
    {
        // Both platform sprites are given the Android names.
        m_SpriteFlatform.spriteName = m_strIconAndroid;
        m_SpriteFlatformBG.spriteName = m_strIconBGAndroid;    

        UpdateFenretoAuthUI();
    }

        void OnApplicationPause(bool bPaused_)
    {

        // Connection state is read again only on resume, when bPaused_ is false.
        if(!bPaused_ )
        {
            UpdateFenretoAuthUI();
        }
    }



    // facebook channel 로그인
    void OnBtnFaceBookLogin()
    {
        
        // Both login buttons pass OnFenretoAuthCallback, which refreshes the buttons once the
        // attempt reports back.
        NewTutorialManager.Instance.OnBtnFaceBookLogin(OnFenretoAuthCallback);
        
    }

    // gamecenter channel 로그인
    void OnBtnGamecenterLogin()
    {
        NewTutorialManager.Instance.OnBtnGamecenterLogin(OnFenretoAuthCallback);
    }


    void UpdateFenretoAuthUI()
    {

	    bool    bConnectedGamecenter                = false;
	    bool    bConnectedFacebook                  = false;

         // Game Center counts as connected only when both checks return true.
         bConnectedGamecenter = SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterChannel()
            && SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterOnly();
          
        m_GamecenterLoginBtn.SetActive(!bConnectedGamecenter);

        bConnectedFacebook = SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook);

        m_FaceBookLoginBtn.SetActive(!bConnectedFacebook);

        // Repositions after the toggles so that the buttons still visible are laid out again.
        m_Reposition.Reposition();

        // The root is hidden only when both channels are connected; this method never shows it
        // again.
        if (bConnectedGamecenter && bConnectedFacebook)
            m_FlatformLoginRoot.SetActive(false);
    }

    /// <summary>
    /// Maps a login result to UI work. A Facebook Successed_Inviters result fires the first-login
    /// event and shows the connected message, Successed_GoogleGiftCount shows the same message, and
    /// cancel or failure results only refresh. Any other result changes nothing.
    /// </summary>
    void OnFenretoAuthCallback(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_)
    {
        bool    bNeedUpdateUI   = false;

        switch(eResult_)
	    {
	    case SocialChannelManager.SocialResult.Successed_Inviters:
		        if(SocialChannelManager.IsFacebook(eChannel_))
		        {
                    SocialChannelManager.EventFirsttimeLoginFacebook();

			        WindowManager.Instance.DoSystemModal(
				        ModalType.ModalType_TemplateOneButton,
				        Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text,
				        new WindowManager.ModalParameter(
					        "Button_OK",
					        Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text,
					        null),
				        new WindowManager.ModalParameter(string.Empty, string.Empty, null),
				        null);
		        }
		        bNeedUpdateUI = true;
		        break;

        case SocialChannelManager.SocialResult.Successed_GoogleGiftCount:
		        bNeedUpdateUI = true;
                WindowManager.Instance.DoSystemModal(
                        ModalType.ModalType_TemplateOneButton,
                        Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text,
                        new WindowManager.ModalParameter(
                            "Button_OK",
                            Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text,
                            null),
                        new WindowManager.ModalParameter(string.Empty, string.Empty, null),
                        null);
		        break;

	    case SocialChannelManager.SocialResult.Successed_SelectOption_Cancel:
	    case SocialChannelManager.SocialResult.Canceled:
	    case SocialChannelManager.SocialResult.Failed:
		        bNeedUpdateUI = true;
		        break;
	    default:
		        break;
	    }

	    if(bNeedUpdateUI)
		    UpdateFenretoAuthUI();
    }

    /// <summary>
    /// Shows the channel-connected message when the result is Successed_GoogleGiftCount.
    /// </summary>
    void OnGameCenterChannelSignInCallback(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_)
    {
	    bool    bNeedUpdateUI   = false;

        bool bConnectedFacebook = SingletonMonoBehaviour<SocialChannelManager>.Instance.IsAutoConnectToFacebookChannel();

        switch (eResult_)
        {
            case SocialChannelManager.SocialResult.Successed_GoogleGiftCount:
                bNeedUpdateUI = true;
                WindowManager.Instance.DoSystemModal(
                        ModalType.ModalType_TemplateOneButton,
                        Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text,
                        new WindowManager.ModalParameter(
                            "Button_OK",
                            Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text,
                            null),
                        new WindowManager.ModalParameter(string.Empty, string.Empty, null),
                        null);
                break;

            case SocialChannelManager.SocialResult.Successed_SelectOption_Cancel:
		    case SocialChannelManager.SocialResult.Canceled:
		    case SocialChannelManager.SocialResult.Failed:
		            bNeedUpdateUI = true;
		            break;
	    }


    }

    void OnDeactivateWindow()
	{
	}

    /// <summary>
    /// Called from TutorialModeState.ReloadDone after a reload. It restarts the quest panel's auto
    /// state and reapplies the skill panel's tutorial UI.
    /// </summary>
    public void ReloadDone()
    {
        QuestPanel.ReloadAuto();
        SkillPanel.SetTutorialModeUI();
    }

    public override bool CheckTutorialSequenceCondition(int group, int step)
    {
        bool bresult = false;
        // The branches are tried in order, and the first one that holds gives true. A step at or
        // under a grade's START threshold passes outright. A step up to the END threshold also
        // needs the first progress entry's MissionStep: MOVEPORTAL for grades 1 and 2, SUCCESS for
        // grade 3. E.g. with STEP2_START at 10 and grade 2, step 8 passes, while step 12 passes
        // only if it is within STEP2_END and at MOVEPORTAL. ProgressList[0] is read only once the
        // step and grade hold.
        if (step <= NonePropertyTable<TutorialSettingTable>.Instacne.STEP1_START && QuestManager.Instance.ProgressQuestGrande == 1)
            bresult = true;
        else if (step <= NonePropertyTable<TutorialSettingTable>.Instacne.STEP1_END && QuestManager.Instance.ProgressQuestGrande == 1 && QuestManager.Instance.ProgressList[0].MissionStep == MissionState.MOVEPORTAL)
            bresult = true;
        else if (step <= NonePropertyTable<TutorialSettingTable>.Instacne.STEP2_START && QuestManager.Instance.ProgressQuestGrande == 2)
            bresult = true;
        else if (step <= NonePropertyTable<TutorialSettingTable>.Instacne.STEP2_END && QuestManager.Instance.ProgressQuestGrande == 2 && QuestManager.Instance.ProgressList[0].MissionStep == MissionState.MOVEPORTAL)
            bresult = true;
        else if (step <= NonePropertyTable<TutorialSettingTable>.Instacne.STEP3_START && QuestManager.Instance.ProgressQuestGrande == 3)
            bresult = true;
        else if (step <= NonePropertyTable<TutorialSettingTable>.Instacne.STEP3_END && QuestManager.Instance.ProgressQuestGrande == 3 && QuestManager.Instance.ProgressList[0].MissionStep == MissionState.SUCCESS)
            bresult = true;

        // A passing step hides the login anchor. A failing step shows it, and refreshes the auth
        // UI only on the first failure since bInitLogin was last cleared.
        if (bresult == true)
        {
            bInitLogin = false;
            if (m_FlatformLoginAnchor.activeSelf)
                m_FlatformLoginAnchor.SetActive(false);
        }
        else
        {
            if (!m_FlatformLoginAnchor.activeSelf)
                m_FlatformLoginAnchor.SetActive(true);

            if (!bInitLogin)
            {
                bInitLogin = true;
                UpdateFenretoAuthUI();
            }            
        }

        return bresult;
    }

    /// <summary>
    /// TutorialQuestPanel.BtnAutoMove calls this to show the login anchor again before auto move
    /// starts.
    /// </summary>
    public void EnableFlatformLogAnchor()
    {
        if(!m_FlatformLoginAnchor.activeSelf)
            m_FlatformLoginAnchor.SetActive(true);
    }
}
