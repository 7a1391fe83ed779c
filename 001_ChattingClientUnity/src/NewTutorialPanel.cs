using System;
using System.Collections.Generic;
using System.Reflection;

using UnityEngine;

/// <summary>
/// NewTutorialPanel Annotation here. 
/// </summary>
public class NewTutorialPanel : GameSeqence
{
    const string m_strIconAndroid =		"Icon_Google";
    const string m_strIconIos =			"Icon_iPhonePlay"; // image for iOS, not used now
    const string m_strIconBGAndroid =	"Icon_Google_2";
    const string m_strIconBGIos =		"BG_popup13"; // image for iOS, not used now

    public Transform MyTrans;                                           // cached value of transform
    public Camera m_TutorialCamera;                                     // cached value of tutorial camera
    public UICamera m_TutorialUICamera;                                 // cached value of NGUI camera
    public GameObject m_Root;									        // tutorial root
    public GameObject m_ExplainRoot;									// explain type root
    public GameObject m_ButtonPrefab;									// prefab for button tutorial
    public GameObject m_TargetPrefab;									// prefab for target tutorial
    public GameObject m_ExplainPrefab;									// prefab for explain tutorial
    public GameObject m_TouchForTarget;                                 // object for touching target tutorial
    public GameObject m_TutorialSkip;                                   // skip object

    List<GameObject> m_PrefabList = new List<GameObject>();             // instantiate prefab object list
    List<TutoTargetInfo> m_TutoTargetInfoList = new List<TutoTargetInfo>(); // TutoTargetInfo List

    #region Properties
    /// <summary>
    /// Maps tutorial group to step number to the entries shown together at that step. Keys are
    /// long, but every lookup here passes an int group.
    /// </summary>
    Dictionary<long, Dictionary<int, List<Tutorial>>> m_totalList;      // tutorial group to step map
    List<Tutorial> m_CurStepList;                                       // current step tutorial list;

    #endregion
    /// <summary>
    /// Gets the instance.
    /// </summary>
    public static NewTutorialPanel Instance
    {
        get
        {
            return m_Instance;
        }
    }

    /// <summary>
    /// Only the first instance becomes m_Instance. Later instances still cache their own transform
    /// and cameras.
    /// </summary>
    void Awake()
    {
        // cached at Awake
        if(m_Instance == null)
        {
            m_Instance = this;
        }

        MyTrans = transform;
        m_TutorialCamera = MyObject.GetComponent<Camera>();
        m_TutorialUICamera = MyObject.GetComponent<UICamera>();
    }

    void Start()
    {
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(MyObject);
    }

    private int m_Step;	            // step current
    private StateType m_PreStateType;

    static NewTutorialPanel m_Instance;  // this class's instance

    /// <summary>
    /// Setting the group also resets m_Step to that group's smallest step key. For keys {3, 5, 9},
    /// m_Step becomes 3. The setter throws if the group is not a key of m_totalList.
    /// </summary>
    private int CurrenttutorialGroup
    {
        get
        { return m_currenttutorialGroup; }

        set
        {
            m_currenttutorialGroup = value;

            // Starts at int.MaxValue so any key replaces it. For a group with no steps, m_Step
            // stays int.MaxValue, and FindCurrentTutorialList then moves on to the next group.
            int m_Count = int.MaxValue;

            Dictionary<int, List<Tutorial>> DatasetDictionary = m_totalList[value];

            foreach(int iter in DatasetDictionary.Keys)
            {
                if(m_Count > iter)
                {
                    m_Count = iter;
                }
            }

            m_Step = m_Count;
        }
    }
	#region for tutorial login part
    public GameObject m_FlatformLoginRoot;		// login root
	public UISprite m_SpriteFlatform;			// login icon image
	public UISprite m_SpriteFlatformBG;			// icon background image
	public GameObject m_GamecenterLoginBtn;		// gamecenter login button object
	public GameObject m_FaceBookLoginBtn;		// facebook login button object
	public UIRepositionScript m_Reposition;		// Reposition for position facebook button and gamecenter button.

    /// <summary>
    /// setting login interface image and location information.
    /// </summary>
    void SetLoginInterface()
	{
        // The platform login UI belongs to group 1 only. Every other group hides it.
        if(CurrenttutorialGroup != 1)
		{
			m_FlatformLoginRoot.SetActive(false);
			return;
		}

		m_FlatformLoginRoot.SetActive(true);

        m_SpriteFlatform.spriteName =   m_strIconAndroid;
        m_SpriteFlatformBG.spriteName = m_strIconBGAndroid;      
		UpdateFenretoAuthUI();
	}

    /// <summary>
    /// Process authentification of FaceBook.
    /// </summary>
    void OnBtnFaceBookLogin()
	{
        NewTutorialManager.Instance.OnBtnFaceBookLogin (new SocialChannelManager.DelSocialResult (this.OnFenretoAuthCallback));
	}

    /// <summary>
    /// Process authentification of GameCenter.
    /// </summary>
    void OnBtnGamecenterLogin()
	{
        NewTutorialManager.Instance.OnBtnGamecenterLogin (new SocialChannelManager.DelSocialResult (this.OnFenretoAuthCallback));
	}

    /// <summary>
    /// Update login button UI according to the status of authentification of FaceBook and GameCenter.
    /// </summary>
    void UpdateFenretoAuthUI()
	{
        bool bHasGameCenter = false;
        bool bHasFacebook = false;

        // GameCenter counts as connected only when both checks hold.
        bHasGameCenter = (SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterChannel() &&
                                                 SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToGameCenterOnly());
        m_GamecenterLoginBtn.SetActive(!bHasGameCenter);

        bHasFacebook = SingletonMonoBehaviour<SocialChannelManager>.Instance.IsConnectedToChannel(NMChannel.Facebook);  
        m_FaceBookLoginBtn.SetActive(!bHasFacebook);

        // Runs after the buttons are toggled so the layout matches the buttons still active.
        m_Reposition.Reposition();

		// Once both channels are connected, no login button is left, so the whole root is hidden.
		if( bHasGameCenter && bHasFacebook)
		{
			m_FlatformLoginRoot.SetActive(false);
		}

	}

    /// <summary>
    /// call update method when status of this app is changed.
    /// </summary>
    /// <param name="bPaused_">If set to <c>true</c> b paused_.</param>
    void OnApplicationPause(bool bPaused_)
    {
        // On resume, login state is read again, since it can change while the app is in the
        // background.
        if(bPaused_ == false)
            UpdateFenretoAuthUI();
    }

    void OnFenretoAuthCallback(SocialChannelManager.SocialResult eResult_, NMResult result_, NMChannel eChannel_)
    {
        bool bUpdateFenretoAuthUI = false;
        // Results not listed here leave the login UI unchanged.
        switch (eResult_)
        {
        case SocialChannelManager.SocialResult.Successed_Inviters:
            if (true == SocialChannelManager.IsFacebook(eChannel_))
            {
                // The application needs to use this event.
                SocialChannelManager.EventFirsttimeLoginFacebook();                               
                WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text,
                               new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
                               new WindowManager.ModalParameter(string.Empty, string.Empty, null));
            }
            bUpdateFenretoAuthUI = true;
            break;
        case SocialChannelManager.SocialResult.Successed_GoogleGiftCount:
            bUpdateFenretoAuthUI = true;
            WindowManager.Instance.DoSystemModal(ModalType.ModalType_TemplateOneButton, Table<InGameMessageTable, GameMessage>.GetProperty("CHANNEL_CONNECTED").text,
                           new WindowManager.ModalParameter("Button_OK", Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_OK").text, null),
                           new WindowManager.ModalParameter(string.Empty, string.Empty, null));
            break;
        case SocialChannelManager.SocialResult.Successed_SelectOption_Cancel:
        case SocialChannelManager.SocialResult.Canceled:
        case SocialChannelManager.SocialResult.Failed:
            bUpdateFenretoAuthUI = true;
            break;
        }

        if(bUpdateFenretoAuthUI == true)
            UpdateFenretoAuthUI();
    }
	#endregion

    /// <summary>
    /// Advances m_Step by one, then returns the smallest existing step key at or above it. Returns
    /// -1 when the current group has no step left. For keys {1, 2, 5} and m_Step 2, it scans 3..5
    /// and returns 5.
    /// </summary>
    int GetNextStep()
    {
        m_Step++;

        int iResult = -1;

        Dictionary<int, List<Tutorial>> DatasetDictionary = m_totalList[m_currenttutorialGroup];

        int m_Count = -1;

        foreach (int iter in DatasetDictionary.Keys)
        {
            if (m_Count < iter)
            {
                m_Count = iter;
            }
        }

        for(int iter = m_Step; iter <= m_Count; iter++)
        {
            if(!DatasetDictionary.ContainsKey(iter))
            {
                continue;
            }

            iResult = iter;

            break;
        }
        
        return iResult;
    }

    /// <summary>
    ///        start tutorial
    /// </summary>
    /// <param name="totallist"> the dictionary of tutorial group map </param>
    public void StartTutoPanel (Dictionary<long, Dictionary<int, List<Tutorial>>> totalList)
    {
        m_totalList = totalList;

        // Picks the lowest group id in [0, MaxTutorial) that has data. If none exists, the group
        // is not set and m_Step keeps its old value.
        for(int group = 0; group < NewTutorialManager.MaxTutorial; group++)
        {
            if(!m_totalList.ContainsKey(group))
            {
                continue;
            }

            CurrenttutorialGroup = group;

            break;
        }

        // The first step's conditions are checked before anything is logged or shown.
        if(false == NewTutorialManager.Instance.CheckSequenceCondition(m_currenttutorialGroup, m_Step, e_RealTime.None))
        {
            MyObject.SetActive(false);
            return;
        }

        SendLogTutorialStart();
        SetUI();
    }

    /// <summary>
    /// Find next group.
    /// </summary>
    /// <returns>The next group.</returns>
    /// <param name="group">Group.</param>
    List<Tutorial> FindNextGroup(int group)
    {
        int iter = group+1;

        for(; iter < NewTutorialManager.MaxTutorial; iter++)
        {
            if(!m_totalList.ContainsKey(iter))
            {
                continue;
            }

            break;
        }

        // completed all tutorial sequence

        if(iter == NewTutorialManager.MaxTutorial)
        {
            return null;
        }

        CurrenttutorialGroup = iter;

        // This call and FindCurrentTutorialList call each other, and each round moves at least one
        // group forward, so the recursion ends within MaxTutorial groups.
        return FindCurrentTutorialList(iter);
    }

    private int m_currenttutorialGroup;

    /// <summary>
    /// return find the tutorial sequence in dictionary of tutorial group map. 
    /// </summary>
    /// <returns> tutorial sequence linked list</returns>
    List<Tutorial> FindCurrentTutorialList(int group)
    {
        Dictionary<int, List<Tutorial>> DatasetDictionary = m_totalList[group];

        if(DatasetDictionary.Count <= 0)
        {
            return FindNextGroup(group);
        }

        if(DatasetDictionary.ContainsKey(m_Step)) // case next tutorial sequence number
        {
            return DatasetDictionary[m_Step];
        }

        int m_Count = -1;

        foreach (int iter in DatasetDictionary.Keys)
        {
            if (m_Count < iter)
            {
                m_Count = iter;
            }
        }

        for(int iter = m_Step; iter <= m_Count; iter++)
        {
            if(!DatasetDictionary.ContainsKey(iter))
            {
                continue;
            }

            // m_Step jumps over missing step numbers to the next key present.
            m_Step = iter;

            return DatasetDictionary[m_Step];
        }

        return FindNextGroup(group);
    }

    /// <summary>
    /// Setting UI for tutorial
    /// </summary>
    public void SetUI ()
    {
        m_TutorialUICamera.enabled = true;

        // Prefabs from the previous step are destroyed before new ones are built.
        PrefabDestory();

        m_TutoTargetInfoList.Clear();

        // Step and group are remembered so conditions are checked again only when the lookup moved
        // to another step or group.
        int OldTutorial = m_Step;
        int OldGroup = m_currenttutorialGroup;

        List<Tutorial> CurrentTutorial = FindCurrentTutorialList(m_currenttutorialGroup);

        if(CurrentTutorial == null || CurrentTutorial.Count == 0)
        {
            MyObject.SetActive(false);
            return;
        }

        // This edits the list stored inside m_totalList, so null entries are dropped from the
        // shared data as well.
        CurrentTutorial.RemoveAll(x => x == null);

        if(CurrentTutorial.Count <= 0)
        {
            MyObject.SetActive(false);
            return;
        }

        if(OldTutorial != m_Step || OldGroup != m_currenttutorialGroup)
        {
            if(false == NewTutorialManager.Instance.CheckSequenceCondition(m_currenttutorialGroup, m_Step, e_RealTime.None))
            {
                MyObject.SetActive(false);
                return;
            }
        }

        if(m_CurStepList != null)
        {
            m_CurStepList.Clear();
            m_CurStepList = null;
        }

        // A copy is taken, so clearing m_CurStepList later never empties the list held in
        // m_totalList.
        m_CurStepList = new List<Tutorial>(CurrentTutorial);

        // The panel is placed at the first entry's target.
        if(m_CurStepList[0].TargetObject != null)
        {
            MyTrans.localPosition = m_CurStepList[0].TargetObject.transform.localPosition;
        }

        bool bFlag = false;

        // Every entry is initialised before its prefab is attached. A single entry with
        // m_OnSkipCancle hides the skip button for the whole step.
        for(int iter = 0; iter < m_CurStepList.Count; iter++)
        {
            m_CurStepList[iter].Init();
            SetAttach(m_CurStepList[iter]);

            if(m_CurStepList[iter].m_OnSkipCancle)
            {
                bFlag = true;
            }
        }

        if(m_TutorialSkip != null)
        {
            if(!bFlag)
            {
                m_TutorialSkip.SetActive(true);
            }
            else
            {
                m_TutorialSkip.SetActive(false);
            }
        }

        MyObject.SetActive(true);
        // Runs last, because it hides the login root again for every group except 1.
        SetLoginInterface();
    }
    /// <summary>
    /// create the tutorial object and set the tutorial information
    /// </summary>
    /// <param name="_info"> information have tutorial information</param>
    public void SetAttach (Tutorial _info)
    {
        // SetTouchForTarget runs once per entry, so the last entry's type decides whether the
        // touch object is active. Types other than the three below get no prefab.
        SetTouchForTarget(_info.m_TutoType);

        switch(_info.m_TutoType)
        {
        case TutorialType.Explain:
            SetExplain(_info);
            break;

        case TutorialType.Target:
            SetTarget(_info);
            break;

        case TutorialType.Button:
            SetButton(_info);
            break;
        }
    }

    /// <summary>
    /// process to explain tutorial type
    /// </summary>
    /// <param name="_info"> tutorial information</param>
    private void SetExplain(Tutorial _info)
    {
        ExplainTutorial tutorial = _info as ExplainTutorial;

        var tutoExplain = GameObjGenerator.Instance.CreateTutoExplainInfo(m_ExplainRoot);
        // The prefab sends OnNextStep and OnAcualNext to this object through SendMessage.
        tutoExplain.m_RootObj = MyObject;
        tutoExplain.Init(tutorial);

        // Tracked so PrefabDestory removes it on the next SetUI or Exit.
        m_PrefabList.Add(tutoExplain.gameObject);
    }

    /// <summary>
    ///         process to target tutorial type
    /// </summary>
    /// <param name="_info"> tutorial information</param>
    private void SetTarget(Tutorial _info)
    {
        TargetTutorial tutorial = _info as TargetTutorial;

        var tutoTarget = GameObjGenerator.Instance.CreateTutoTargetInfo(m_Root);
        tutoTarget.m_RootObj = MyObject;
        tutoTarget.Init(tutorial);

        // Target infos are also kept in their own list, which SetUI empties before each step.
        m_TutoTargetInfoList.Add(tutoTarget);
        m_PrefabList.Add(tutoTarget.gameObject);
    }
    
    /// <summary>
    ///  process to button tutorial type
    /// </summary>
    /// <param name="_info"> tutorial information </param>
    private void SetButton(Tutorial _info)
    {
        ButtonTutorial tutotial = _info as ButtonTutorial;

        var tutoButton = GameObjGenerator.Instance.CreateTutoButtonInfo(m_Root);
        tutoButton.m_RootObj = MyObject;
        tutoButton.Init(tutotial);

        m_PrefabList.Add(tutoButton.gameObject);
    }


    /// <summary>
    /// process to go next step
    /// </summary>
    void OnNextStep()
    {
        // Order matters here. Exit tears down the finished step, and ReLoad reads m_CurStepList,
        // which still holds the finished step, before SetUI replaces it.
        m_TutorialUICamera.enabled = false;

        TargetTutoPositionSave();
        Exit();
        ReLoad();
        m_Step = GetNextStep();

        bool bFlag = true;

        // No step is left in this group, so the next group is tried. When none remains, the
        // manager's list is cleared and the panel stops.
        if(m_Step == -1)
        {
            List<Tutorial> result = FindNextGroup(m_currenttutorialGroup);
            if(result == null)
            {
                bFlag = false;
                NewTutorialManager.Instance.tutorialList.Clear();
            }
        }

        // The condition uses the finished step's m_NexRealTime, since m_CurStepList has not been
        // replaced yet.
        if((false == NewTutorialManager.Instance.CheckSequenceCondition(m_currenttutorialGroup, m_Step, m_CurStepList[0].m_NexRealTime.m_eRealTime)) || (bFlag == false))
        {
            Save();
            MyObject.SetActive(false);
            return;
        }

        // Save runs on both paths, and it always reads the finished step.
        Save();
        SetUI();
    }

    /// <summary>
    /// process to check tutorial save condition 
    /// </summary>
    void Save()
    {
        if(m_CurStepList[0].m_Save == TutoSave.Save)
        {
            NewTutorialManager.Instance.SendTutorialSave(m_CurStepList[0].m_SequnceGroup);
        }
    }

    /// <summary>
    /// process to reload information in this step 
    /// </summary>
    public void ReLoad()
    {
        if(m_CurStepList == null)
        {
            return;
        }

        foreach(Tutorial iter in m_CurStepList)
        {
            if(iter.m_NexRealTime.m_eRealTime == e_RealTime.Real)
            {
                NewTutorialManager.Instance.ReLoad(iter.m_NexRealTime, m_currenttutorialGroup);
            }
            else if(iter.m_NexRealTime.m_eRealTime == e_RealTime.Modal)
            {
                NewTutorialManager.Instance.ReLoad(iter.m_NexRealTime.m_ModlaType, m_currenttutorialGroup);
            }
            else if(iter.m_NexRealTime.m_eRealTime == e_RealTime.Back)
            {
                NewTutorialManager.Instance.ReLoadBackButton(m_currenttutorialGroup);
            }
            else if (iter.m_NexRealTime.m_eRealTime == e_RealTime.TopReal)
            {
                NewTutorialManager.Instance.ReLoadTopInfoReal(m_currenttutorialGroup);
            }
            else if (iter.m_NexRealTime.m_eRealTime == e_RealTime.ExpansionMenuButton)
            {
                NewTutorialManager.Instance.CheckExpansionMenu(iter.m_NexRealTime.Group, iter.m_NexRealTime.Step);
            }
        }     
    }

    /// <summary>
    /// destroy instantiate prefab object
    /// </summary>
    void PrefabDestory()
    {
        foreach(GameObject iter in m_PrefabList)
        {
            // Unity destroys the objects at the end of the frame. The list is emptied at once.
            GameObject.Destroy(iter);
        }

        m_PrefabList.Clear();
    }

    /// <summary>
    /// restore the changed property
    /// </summary>
    void RollBackCompenent()
    {
        if(m_CurStepList == null)
        {
            return;
        }

        foreach(Tutorial iter in m_CurStepList)
        {
            if(iter == null)
            {
                continue;
            }

            // Exit undoes what Init changed on the entry, such as the layer and any added panel.
            iter.Exit();
        }
    }

    /// <summary>
    /// destroy the instantiate prefab object an restore chaged property
    /// </summary>
    void Exit()
    {
        // Prefabs are removed first, then each entry's changes are rolled back.
        PrefabDestory();
        RollBackCompenent();
    }

    /// <summary>
    /// clear member variable
    /// </summary>
    public void Clear()
    {
        m_TutorialUICamera.enabled = false;
        Exit();

        if(m_CurStepList != null)
        {
            m_CurStepList.Clear();
            m_CurStepList = null;
        }

        MyObject.SetActive(false);
    }

    /// <summary>
    /// not being developed of target tutoial position
    /// </summary>
    void TargetTutoPositionSave()
    {
    }

    /// <summary>
    /// Reached through SendMessage from TutoButtonInfo.OnActual. Entries are rolled back before the
    /// click is forwarded, so the real button's handler runs on restored objects.
    /// </summary>
    private void OnAcualNext(TutoButtonInfo buttoninfo)
    {
        m_TutorialUICamera.enabled = false;
        RollBackCompenent();

        // Save info is captured before the click, because it is still needed after the handler
        // runs.
        SetOldStep();
        m_PreStateType = NewTutorialManager.Instance.CurrentStateType;

        // With a UIButtonMessage, its target and function receive the click. Otherwise "OnClick"
        // is sent to the object itself.
        UIButtonMessage TutorialButton = buttoninfo.m_Info.OnClickObcect.GetComponent<UIButtonMessage>();

        if(TutorialButton != null)
        {
            TutorialButton.target.SendMessage(TutorialButton.functionName);
        }
        else
        {
            buttoninfo.m_Info.OnClickObcect.SendMessage("OnClick");
        }

        // If the click changed the state, the panel does not advance. It only saves the old group
        // when that step was marked for saving.
        if(m_PreStateType != NewTutorialManager.Instance.CurrentStateType)
        {
            if(OldSave == TutoSave.Save)
            {
                NewTutorialManager.Instance.SendTutorialSave(OldGroup);
            }

            return;
        }

        // With TutoSend.Send, advancing is left to another caller.
        if(buttoninfo.m_Info.m_TutoSend == TutoSend.Send)
        {
            return;
        }

        OnNextStep();
    }

    int OldGroup;
    TutoSave OldSave;

    /// <summary>
    /// check information to tutorial save
    /// </summary>
    void SetOldStep()
    {
        OldSave = m_CurStepList[0].m_Save;
        OldGroup = m_CurStepList[0].m_SequnceGroup;
    }
    /// <summary>
    ///         this method setting touch target tutorial type condition for prefab object
    /// </summary>
    /// <param name="_type"> the tutorial type</param>
    void SetTouchForTarget(TutorialType _type)
    {
        if(_type == TutorialType.Button)
        {
            m_TouchForTarget.SetActive(false);
        }
        else
        {
            m_TouchForTarget.SetActive(true);
        }
    }

    /// <summary>
    /// GameObject's active status to false
    /// </summary>
    public void Disable()
    {
        MyObject.SetActive(false);
    }

    /// <summary>
    /// this method invoking when button onclick
    /// </summary>
    public void OnSkip()
    {
        if(m_currenttutorialGroup == 1)
        {
            WindowManager.Instance.DoSystemModal(Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_SKIP").text,
            ComplulsionSkip, null, OnUICamera);
        }
        else
        {
            WindowManager.Instance.DoSystemModal(Table<InGameMessageTable, GameMessage>.GetProperty("TUTORIAL_SKIP").text,
            DefaultSkip, null, OnUICamera);
        }
    }

    /// <summary>
    /// set tutorial camera
    /// </summary>
    void OnUICamera()
    {
        m_TutorialUICamera.enabled = true;
    }

    /// <summary>
    ///  send tutorial skip save
    /// </summary>
    void DefaultSkip()
    {
        NewTutorialManager.Instance.SendTutorialSaveSkip(m_currenttutorialGroup);
    }

    /// <summary>
    /// stop the fight and finish the quest
    /// </summary>
    void ComplulsionSkip()
    {
        // Sets StopFight and clears the manager's tutorial list before the panel hides and the
        // quest is marked done.
        WorldManager.Instance.StopFight = true;
        NewTutorialManager.Instance.tutorialList.Clear();
        MyObject.SetActive(false);
        QuestManager.Instance.QuestDone();
    }

    /// <summary>
    /// send logging this information
    /// </summary>
    void SendLogTutorialStart()
    {
        // The dictionary is built for each send and released afterwards.
        if(m_logList == null)
        {
            m_logList = new Dictionary<string, object>();
        }

        m_logList.Clear();
        e_MarbleLog eMarbleBuiltinType = e_MarbleLog.TutorialStart;
        MarbleLogProperty logProperty = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(eMarbleBuiltinType);

        // Without a log property, neither log is sent, including the statistics event below.
        if(logProperty == null)
        {
            return;
        }

        // Local time in 24-hour format, with no offset.
        string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        m_logList.Add("Now", sTime);
        m_logList.Add("StartGroup", m_currenttutorialGroup);

        PlatformHelper.SendGameLog (logProperty.LogID, logProperty.LogDetailID, cLinkManager.Instance._UserUID, m_logList);

        m_logList.Clear();
        m_logList = null;

        // Adbrix logging
        StatisticsManager.EventHandler(StatisticsManager.LogEvent.TutorialStart);
    }

    private Dictionary<string, object> m_logList;
}
