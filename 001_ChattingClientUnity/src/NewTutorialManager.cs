/*
 * Collects Tutorial components from scene UI, modals and in-game lists into an index keyed by
 * sequence group and then by step. It filters them by a per-user completion bitmask cached from
 * the server and by TutorialCheckTable, then hands the index to NewTutorialPanel to display.
 * SequnceTutoStart and InGameTutoStart record the current GameState; if a scene load is still
 * running, they defer through coroutines that keep fights paused until loading ends.
 * CheckSequenceCondition asks that GameState whether a step's condition holds and polls each frame
 * until it does, then shows the panel UI. Saves go through cLinkManager.SendSetTutorial, and the
 * packet hooks registered in Start show a loading indicator with a 20-second timeout and copy the
 * returned TutorialBit into the cached user info.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;

public class NewTutorialManager : MonoBehaviour
{
    public bool CompulsionPlay = false;

    public enum COMPULSION_STEP : int
    {
        None = 0,
        PLAY,
        REWARD,
    }

    /// <summary>
    /// Compared in SendSaveSeizerMode_12 against the id of the single remaining non-treasure tower.
    /// </summary>
    public const int COMPULSION_TUTORIAL_GROUP = 1;
    public const int SEIZER_TOWER_ID = 2;

    /// <summary>
    /// Root that ReLoad(RealTimeLoad) searches and whose local position the panel copies;
    /// InGameTutoStart sets it to null, so the panel then sits at the origin.
    /// </summary>
    private GameObject m_SequnceUIObject = null;

    private static NewTutorialManager m_instance = null;

    private List<Tutorial> m_tutoList;
    /// <summary>
    /// Outer key is the sequence group, inner key the step, and each leaf list holds every Tutorial
    /// added for that pair. Clear empties it before each start, and any entry at all makes
    /// isTutorial report true.
    /// </summary>
    private Dictionary<long, Dictionary<int, List<Tutorial>>> m_tutorialList = new Dictionary<long, Dictionary<int, List<Tutorial>>>();

    private List<int> m_SeizerGroupList = null;

    private List<int> m_CompulsionList = null;
    public static NewTutorialManager Instance
	{
		get
		{
			// The lookup result is cached only when the named object exists; while it is missing,
			// every call repeats GameObject.Find and returns null.
			if ( m_instance == null )
			{
                GameObject go = GameObject.Find("NewTutorialProcess");
                if (go == null)
                {
					return null;
                }

				m_instance = go.GetComponent<NewTutorialManager>();
			}

			return m_instance;
		}
	}

    public Dictionary<long, Dictionary<int, List<Tutorial>>> tutorialList { get { return m_tutorialList; } }
    /// <summary>
    /// Upper bound, exclusive, on the group ids scanned by the private SequnceTutoStart, so
    /// tutorials in group 50 or above are never started there.
    /// </summary>
    public static int MaxTutorial = 50;
    public bool EnableSave;

    /// <summary>
    /// Lazily built list of the groups 11 to 15 that SendTutorialSaveSkip treats as one chain:
    /// skipping one marks it and every later unfinished group in the chain.
    /// </summary>
    private List<int> SeizerGroupList
    {
        get
        {
            if (m_SeizerGroupList == null)
            {
                m_SeizerGroupList = new List<int>();

                m_SeizerGroupList.Add(11);
                m_SeizerGroupList.Add(12);
                m_SeizerGroupList.Add(13);
                m_SeizerGroupList.Add(14);
                m_SeizerGroupList.Add(15);
            }

            return m_SeizerGroupList;
        }
    }

    /// <summary>
    /// Lazily built chain of groups 3 and 4, handled by SendTutorialSaveSkip the same way as
    /// SeizerGroupList.
    /// </summary>
    private List<int> CompulsionList
    {
        get 
        {
            if (m_CompulsionList == null)
            {
                m_CompulsionList = new List<int>();

                m_CompulsionList.Add(3);
                m_CompulsionList.Add(4);
            }
            
            return m_CompulsionList; 
        }
    }

    #region start & exit

    private void Start()
    {
        // The panel is hidden before the packet manager check, so it starts hidden even when no
        // hooks get registered.
        NewTutorialPanel.Instance.gameObject.SetActive(false);

        if (cPacketManager.Instance == null)
        {
            return;
        }

        // The reservations pair a sent PKT_SetTutorial with StartWaitForPacket and its result with
        // StopWaitForPacket, which bracket the request with the loading indicator and the timeout
        // coroutine.
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_SetTutorial, StartWaitForPacket);
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_SetTutorialResult, StopWaitForPacket);
        
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_SetTutorialResult, SetTutorialResult);
        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_TakeEventRewardResult, OnTakeEventRewardResult);
    }

    /// <summary>
    /// Clears the panel and then this index, so isTutorial becomes false once the panel object is
    /// also inactive.
    /// </summary>
    public void Exit()
    {
        NewTutorialPanel.Instance.Clear();
        this.Clear();
    }

    private void Clear()
    {
        m_tutorialList.Clear();
    }
    #endregion

    /// <summary>
    /// Re-checks the current state's condition for the pair and discards the result, then drops
    /// matching entries from the in-game state's own list; m_tutorialList is left as it is. A start
    /// method must have set m_currentState first.
    /// </summary>
    public void TopInfoBackClear(int group, int step)
    {
        this.m_currentState.CheckTutorialSequenceCondition(group, step);

        InGameState inGameState = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_ingame) as InGameState;

        if (inGameState.myTutorialList == null)
        {
            return;
        }
 
        inGameState.myTutorialList.RemoveAll(x => x.m_SequnceGroup == group && x.Step == step);
    }

    /// <summary>
    /// Does nothing unless the main menu is open. It removes only the step bucket, so the group key
    /// stays even when no steps remain. Example: group 5 holding steps {1, 2}, called with step 1,
    /// leaves group 5 holding {2}.
    /// </summary>
    public void CheckExpansionMenu(int _group, int _step)
    {
        if ( UIMainPanel.Instance.m_MainMenuOpen == false )
            return;

        this.m_currentState.CheckTutorialSequenceCondition(_group, _step);

        if ( m_tutorialList.ContainsKey((long)_group) )
        {
            Dictionary<int, List<Tutorial>> _Dic = m_tutorialList[(long)_group];

            if ( _Dic.ContainsKey(_step) )
            {
                List<Tutorial> list = _Dic[_step];

                list.Clear();

                _Dic.Remove(_step);
            }
        }
    }

    /// <summary>
    /// Searches inactive children too, and indexes every Back-type tutorial of the group.
    /// AddTutorial has no duplicate check, so calling this again adds the same components again.
    /// </summary>
    public void ReLoadBackButton(int group)
    {
        GameObject topinfopanel = TopinfoPanel.Instance.gameObject;
        Tutorial[] tutos = topinfopanel.transform.GetComponentsInChildren<Tutorial>(true);

        foreach (Tutorial tuto in tutos)
        {
            if (tuto.m_myRealTime.m_eRealTime == e_RealTime.Back && tuto.m_SequnceGroup == group)
            {
                this.AddTutorial(tuto);
            }
        }
    }

    /// <summary>
    /// Same search as ReLoadBackButton, but for TopReal-type tutorials of the group.
    /// </summary>
    public void ReLoadTopInfoReal(int group)
    {
        GameObject topinfopanel = TopinfoPanel.Instance.gameObject;
        Tutorial[] tutos = topinfopanel.transform.GetComponentsInChildren<Tutorial>(true);

        foreach (Tutorial tuto in tutos)
        {
            if (tuto.m_myRealTime.m_eRealTime == e_RealTime.TopReal && tuto.m_SequnceGroup == group)
            {
                this.AddTutorial(tuto);
            }
        }
    }

    /// <summary>
    /// Gathers the objects that GameUtil.FindGameObjects matches to m_PrefabName under
    /// m_SequnceUIObject, skips inactive ones, and indexes their tutorials of _Group. A Step of 0
    /// accepts every step; otherwise only that step is added. For example, Step 3 adds only the
    /// step-3 tutorials.
    /// </summary>
    public void ReLoad(RealTimeLoad _NextLoad, int _Group)
    {
        if (string.IsNullOrEmpty(_NextLoad.m_PrefabName))
        {
            return;
        }

        List<GameObject> tar = new List<GameObject>();
        GameUtil.FindGameObjects(ref tar, m_SequnceUIObject, _NextLoad.m_PrefabName);

        if (tar.Count <= 0)
        {
            return;
        }

        foreach (GameObject obj in tar)
        {
            if (obj.activeSelf == false)
            {
                continue;
            }

            Tutorial[] tutos = obj.transform.GetComponentsInChildren<Tutorial>(true);

            if (tutos == null)
            {
                return;
            }

            foreach (Tutorial tuto in tutos)
            {
                if (tuto.m_SequnceGroup != _Group)
                {
                    continue;
                }

                if (_NextLoad.Step != 0 && tuto.Step != _NextLoad.Step)
                {
                    continue;
                }

                this.AddTutorial(tuto);
            }
        }
    }

    /// <summary>
    /// Reads the modal only while it is active. Each tutorial of the group is retargeted to the
    /// shared Modalbase object rather than to the modal itself before it is indexed.
    /// </summary>
    public void ReLoad(ModalType _modaltype, int _group)
    {
        GameObject sampleModal = WindowManager.Instance.GetModal(_modaltype);
        if (sampleModal.activeSelf == false)
        {
            return;
        }

        Tutorial[] tutos = sampleModal.transform.GetComponentsInChildren<Tutorial>(true);

        if (tutos.Length <= 0)
        {
            return;
        }

        foreach (Tutorial tuto in tutos)
        {
            if (tuto.m_SequnceGroup != _group)
            {
                continue;
            }

            tuto.TargetObject = WindowManager.Instance.Modalbase.gameObject;
            this.AddTutorial(tuto);
        }
    }

    /// <summary>
    /// Creates the group and step buckets on demand and appends to them. The int group id becomes
    /// the long outer key, which is why callers elsewhere cast to long when looking it up.
    /// </summary>
    private void AddTutorial(Tutorial tutorial)
    {
        if (m_tutorialList.ContainsKey(tutorial.m_SequnceGroup))
        {
            Dictionary<int, List<Tutorial>> _Dic;
            _Dic = m_tutorialList[tutorial.m_SequnceGroup];

            if (_Dic.ContainsKey(tutorial.Step))
            {
                _Dic[tutorial.Step].Add(tutorial);
                m_tutorialList[tutorial.m_SequnceGroup] = _Dic;
            }
            else
            {
                List<Tutorial> list = new List<Tutorial>();
                list.Add(tutorial);
                _Dic.Add(tutorial.Step, list);
                m_tutorialList[tutorial.m_SequnceGroup] = _Dic;
            }
        }
        else
        {
            List<Tutorial> list = new List<Tutorial>();
            list.Add(tutorial);
            Dictionary<int, List<Tutorial>> _Dic = new Dictionary<int, List<Tutorial>>();
            _Dic.Add(tutorial.Step, list);
            m_tutorialList.Add(tutorial.m_SequnceGroup, _Dic);
        }
    }

    #region Sequnce Tuto Start

    /// <summary>
    /// Stores a copy of the caller's list, so later changes to that list do not affect this run. It
    /// starts at once if the scene is loaded and the loading image is hidden; otherwise it stops
    /// any existing waiter by name before starting one, so only one waiter runs.
    /// </summary>
    public void SequnceTutoStart(GameState state, GameObject _SequnceUIObject, List<Tutorial> _tutoList)
    {
        this.m_currentState = state;
        this.CurrentStateType = state.Statetype;

        this.m_SequnceUIObject = _SequnceUIObject;
        this.m_tutoList = new List<Tutorial>(_tutoList);

        if (DCSceneLoader.Instance.SceneLoadComplete == true
            && DCSceneLoader.Instance.displayLoadingImage == false)
        {
            this.SequnceTutoStart();
        }
        else
        {
            this.StopCoroutine("WaitForLoadComplete");
            this.StartCoroutine("WaitForLoadComplete");
        }
    }

    /// <summary>
    /// True while any group key exists, even one with no steps left, or while the panel object is
    /// active.
    /// </summary>
    public bool isTutorial()
    {
        if (m_tutorialList.Count > 0 || NewTutorialPanel.Instance.MyObject.activeSelf)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same deferral as SequnceTutoStart, but with no UI root, so targets are left unchanged and
    /// the panel goes to the origin.
    /// </summary>
    public void InGameTutoStart(GameState state, Tutorial[] list)
    {
        this.m_currentState = state;
        this.CurrentStateType = state.Statetype;

        this.m_SequnceUIObject = null;

        if (DCSceneLoader.Instance.SceneLoadComplete == true
            && DCSceneLoader.Instance.displayLoadingImage == false)
        {
            this.InGameTutoStart(list);
        }
        else
        {
            this.StopCoroutine("WaitForLoadCompleteToTutoStart");
            this.StartCoroutine("WaitForLoadCompleteToTutoStart", list);
        }
    }

    /// <summary>
    /// Fights stay paused for every frame spent waiting. The check runs once per frame and unpauses
    /// before starting, so the started tutorial decides the pause state next.
    /// </summary>
    private IEnumerator WaitForLoadCompleteToTutoStart(Tutorial[] list)
    {
        WorldManager.Instance.StopFight = true;

        while (true)
        {
            if (DCSceneLoader.Instance.SceneLoadComplete == false
                || DCSceneLoader.Instance.displayLoadingImage == true)
            {
                yield return null;
                continue;
            }

            break;
        }

        WorldManager.Instance.StopFight = false;

        this.InGameTutoStart(list);
    }

    /// <summary>
    /// Same frame-by-frame wait as WaitForLoadCompleteToTutoStart, ending in the private
    /// SequnceTutoStart.
    /// </summary>
    private IEnumerator WaitForLoadComplete()
    {
        WorldManager.Instance.StopFight = true;

        while (true)
        {
            if (DCSceneLoader.Instance.SceneLoadComplete == false
                || DCSceneLoader.Instance.displayLoadingImage == true)
            {
                yield return null;
                continue;
            }

            break;
        }

        WorldManager.Instance.StopFight = false;

        this.SequnceTutoStart();
    }

    /// <summary>
    /// Filters by group rather than by tutorial. Nulls and mismatched Real-type tutorials are
    /// dropped first, and the index is cleared even when nothing qualifies, so it is then left
    /// empty and the panel is not started. For each group id from 0 to 49, the first remaining
    /// tutorial stands for its group: the group is skipped if its server bit is set and kept if
    /// TutorialCheckTable allows it. Example: tutorials in groups 2, 2 and 7 with bit 2 set leave
    /// only group 7, whose tutorials are all retargeted to the UI root and indexed.
    /// </summary>
    private void SequnceTutoStart()
    {
        if (m_tutoList == null || m_tutoList.Count == 0)
        {
            return;
        }

        List<Tutorial> newTuto = new List<Tutorial>();

        foreach (Tutorial tuto in m_tutoList)
        {
            if (tuto == null)
            {
                continue;
            }

            if (GetMyRealTimeCheck(tuto))
            {
                continue;
            }

            newTuto.Add(tuto);
        }

        Clear();

        List<int> sequncelist = new List<int>();

        for (int i = 0; i < MaxTutorial; i++)
        {
            Tutorial initTutorial = newTuto.Find(rx => rx.m_SequnceGroup == i);

            if (initTutorial == null)
            {
                continue;
            }

            if (this.IsSeverCheck(initTutorial.m_SequnceGroup))
            {
                continue;
            }

            if (TutorialCheckTable.GetCheck(initTutorial.m_SequnceGroup))
            {
                sequncelist.Add(initTutorial.m_SequnceGroup);
            }
        }

        if (sequncelist.Count == 0)
        {
            return;
        }

        List<Tutorial> st = newTuto.FindAll(x => sequncelist.Contains(x.m_SequnceGroup));

        foreach (Tutorial tuto in st)
        {
            tuto.TargetObject = m_SequnceUIObject;
            this.AddTutorial(tuto);
        }

        this.SetTutoPanelPosition();
        NewTutorialPanel.Instance.StartTutoPanel(m_tutorialList);
    }

    /// <summary>
    /// Filters each tutorial on its own against the server bit and the check table. The panel is
    /// positioned even when nothing qualifies, but it is started only if the index is not empty.
    /// </summary>
    public void InGameTutoStart(Tutorial[] tutolist)
    {
        this.Clear();

        foreach (Tutorial tuto in tutolist)
        {
            if (tuto == null)
            {
                continue;
            }

            if (this.IsSeverCheck(tuto.m_SequnceGroup))
            {
                continue;
            }

            if (TutorialCheckTable.GetCheck(tuto.m_SequnceGroup) == false)
            {
                continue;
            }

            this.AddTutorial(tuto);
        }

        this.SetTutoPanelPosition();

        if (m_tutorialList.Count == 0)
        {
            return;
        }

        NewTutorialPanel.Instance.StartTutoPanel(m_tutorialList);
    }

    /// <summary>
    /// True means exclude: only a Real-type tutorial whose GameObject name differs from its
    /// m_PrefabName returns true; every other type returns false.
    /// </summary>
    public bool GetMyRealTimeCheck(Tutorial _Tuto)
    {
        if ( (_Tuto.m_myRealTime.m_eRealTime == e_RealTime.Real)
            && ( _Tuto.gameObject.name != _Tuto.m_myRealTime.m_PrefabName) )
        {
            return true;
        }

        return false;
    }

    private void SetTutoPanelPosition()
    {
        NewTutorialPanel.Instance.MyTrans.localPosition = m_SequnceUIObject == null ? Vector3.zero : m_SequnceUIObject.transform.localPosition;
    }

    /// <summary>
    /// A group is possible when its server completion bit is clear and TutorialCheckTable.GetCheck
    /// allows it; both must hold.
    /// </summary>
    public bool IsTutorialPossible(long group)
    {
        if (this.IsSeverCheck(group) == false && TutorialCheckTable.GetCheck(group) == true)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads the user-info packet object returned by Allocate and tests the bit at the group's
    /// position in TutorialBit. Example: group 12 tests mask 1 &lt;&lt; 12 = 4096. Because C# masks
    /// the shift count of a long to six bits, group 64 would test bit 0.
    /// </summary>
    public bool IsSeverCheck(long _SequnceGroup)
    {
        PKT_GetUserInfoResult userInfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;

        long bit = 0x1;

        if ((userInfo.UserInfo2Etc.TutorialBit & (bit << (int)_SequnceGroup)) != 0)
        {
            return true;
        }

        return false;
    }

    #endregion

    /// <summary>
    /// Set by both start methods; while it is null, CheckSequenceCondition returns true without
    /// checking anything.
    /// </summary>
    private GameState m_currentState;
    public StateType CurrentStateType;

    #region 씬을 기준으로 현재 튜토리얼 스탭번호 확인
    /// <summary>
    /// A step of -1 ends the sequence: it stops polling, clears the index, resumes fights and
    /// returns false. Otherwise the state's answer is taken, but any non-default nextreal returns
    /// true at once without touching the pause or the poll. An unmet condition lets fights run and
    /// restarts polling for this pair, while a met one pauses fights and sets m_checkStep to -1.
    /// </summary>
    public bool CheckSequenceCondition(int group, int step, e_RealTime nextreal)
    {
        if (this.m_currentState == null)
        {
            return true;
        }

        if (step == -1)
        {
            this.StopCoroutine("StartCheckTutorial");
            this.Clear();
            WorldManager.Instance.StopFight = false;
            return false;
        }

        bool isComplete = this.m_currentState.CheckTutorialSequenceCondition(group, step);

        if (nextreal != default(e_RealTime))
        {
            return true;
        }

        if (isComplete == false)
        {
            WorldManager.Instance.StopFight = false;
            m_checkGroup = group;
            m_checkStep = step;
            this.StopCoroutine("StartCheckTutorial");
            this.StartCoroutine("StartCheckTutorial");
        }
        else
        {
            WorldManager.Instance.StopFight = true;
            m_checkStep = -1;
        }

        return isComplete;
    }

    /// <summary>
    /// The group and step pair that StartCheckTutorial keeps polling.
    /// </summary>
    private int m_checkGroup;
    private int m_checkStep;

    /// <summary>
    /// Set while the timeout dialog from WaitForPacket is showing, so StopWaitForPacket knows to
    /// dismiss it with FallBack.
    /// </summary>
    private bool m_messageBox = false;

    /// <summary>
    /// Waits one frame first, then polls once per frame until the condition holds, then pauses
    /// fights and lets the panel set up its UI. If the condition never holds, it runs until it is
    /// stopped by name.
    /// </summary>
    private IEnumerator StartCheckTutorial()
    {
        yield return null;

        while (true)
        {
            if (this.m_currentState.CheckTutorialSequenceCondition(m_checkGroup, m_checkStep))
            {
                break;
            }

            yield return null;
        }

        WorldManager.Instance.StopFight = true;
        NewTutorialPanel.Instance.SetUI();
    }
    #endregion

    #region 튜토리얼 저장 서버
    private void GotoIngame()
    {
        Main.Instance.GotoInGame();
    }

    /// <summary>
    /// Reads the latest result packet and the last request packet from Allocate. On a nonzero code,
    /// every callback of the message box leads to GotoIngame and TutorialBit is left unchanged. On
    /// success, the returned bitmask replaces the cached one, so IsSeverCheck sees the new
    /// completions. A request listing group 1 then goes in-game; otherwise a cancel flag exits and
    /// hides the panel. Both paths return 0.
    /// </summary>
    private int SetTutorialResult(cPacket packet, string jsonpacket)
    {
        WindowManager.ResetLoading();

        PKT_SetTutorialResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetTutorialResult) as PKT_SetTutorialResult;
        PKT_SetTutorial packet2 = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_SetTutorial) as PKT_SetTutorial;

        if (result.ResultCode != 0)
        {
            WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), GotoIngame, null, GotoIngame);
            return 0;
        }

        PKT_GetUserInfoResult userInfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult) as PKT_GetUserInfoResult;
        userInfo.UserInfo2Etc.TutorialBit = result.TutorialBit;

        if (packet2.CompleteStepList.Contains(1))
        {
            this.GotoIngame();
        }
        else if (packet2.IsCancel == true)
        {
            this.Exit();
            NewTutorialPanel.Instance.gameObject.SetActive(false);
        }

        return 0;
    }

    /// <summary>
    /// Runs when PKT_SetTutorial goes out. It restarts the timeout coroutine and cancels any
    /// pending retry, and the top info camera is disabled until StopWaitForPacket enables it again.
    /// </summary>
    private void StartWaitForPacket()
    {
        WindowManager.SetLoading(true);

        this.StopCoroutine("WaitForPacket");
        this.StopCoroutine("WaitForRetryPacket");
        this.StartCoroutine("WaitForPacket");

        TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
    }

    /// <summary>
    /// Runs when the result arrives, even after a timeout. A dialog shown by WaitForPacket is
    /// dismissed before the loading state and the top info camera are restored.
    /// </summary>
    protected void StopWaitForPacket()
    {
        if (m_messageBox)
        {
            m_messageBox = false;

            WindowManager.Instance.FallBack();
        }

        WindowManager.ResetLoading();

        this.StopCoroutine("WaitForPacket");
        this.StopCoroutine("WaitForRetryPacket");

        TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
    }


    /// <summary>
    /// Fires only if no result arrives within 20 seconds of sending. With internet access, the
    /// dialog offers RetryAction or RestartGame; without it, the only action is RestartGame.
    /// </summary>
    protected IEnumerator WaitForPacket()
    {

        yield return new WaitForSeconds(20f);

        WindowManager.ResetLoading();

        if (PlatformHelper.IsInternetOk())
        {
            WindowManager.Instance.DoSystemModal(Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_REVIVE_ERROR_RETRY").text, RetryAction, PlatformHelper.Instance.RestartGame, RetryAction);
        }
        else
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_INTERNET_CONNECT_FAIL").text, PlatformHelper.Instance.RestartGame);
        }
        m_messageBox = true;


    }


    /// <summary>
    /// Restarts the retry coroutine by name, so repeated presses leave only one running.
    /// </summary>
    protected virtual void RetryAction()
    {
        this.StopCoroutine("WaitForRetryPacket");
        this.StartCoroutine("WaitForRetryPacket");
    }


    /// <summary>
    /// Clears the dialog flag and the loading state and asks cLinkManager to resend. It ends
    /// without yielding a frame.
    /// </summary>
    private IEnumerator WaitForRetryPacket()
    {

        m_messageBox = false;

        WindowManager.ResetLoading();

        cLinkManager.Instance.RetryPacketAction();
        yield break;

    }

    /// <summary>
    /// Buffer reused by every save call; each call clears it before filling it, so the list passed
    /// to SendSetTutorial is overwritten by the next save.
    /// </summary>
    private List<int> m_CompleteList = null;

    /// <summary>
    /// Sends exactly the one group with the flag false.
    /// </summary>
    public void SendTutorialSave(int _Group)
    {
        if (m_CompleteList == null)
            m_CompleteList = new List<int>();

        m_CompleteList.Clear();
        m_CompleteList.Add(_Group);

        cLinkManager.Instance.SendSetTutorial(m_CompleteList, false);
    }

    /// <summary>
    /// For a chain group, it exits without sending if the chain's last group (15 or 4) is already
    /// saved. Otherwise it sends every unsaved chain group at or after _Group. Example: skipping 13
    /// with 14 saved sends [13, 15]. If _Group is saved but not last, the list can be empty, as
    /// with skipping 14 when 14 and 15 are saved. A group outside both chains exits if saved, else
    /// sends alone; all sends use the flag true.
    /// </summary>
    public void SendTutorialSaveSkip(int _Group)
    {
        if (m_CompleteList == null)
            m_CompleteList = new List<int>();

        m_CompleteList.Clear();

        if (SeizerGroupList.Contains(_Group))
        {
            if (IsSeverCheck(_Group) && _Group == 15)
            {
                Exit();
                return;
            }

            foreach (int seizergroup in SeizerGroupList)
            {
                if (IsSeverCheck(seizergroup))
                {
                    continue;
                }

                if (seizergroup >= _Group)
                {
                    m_CompleteList.Add(seizergroup);
                }
            }
        }
        else if (CompulsionList.Contains(_Group))
        {
            if (IsSeverCheck(_Group) && _Group == 4)
            {
                Exit();
                return;
            }

            foreach (int compulsionlist in CompulsionList)
            {
                if (IsSeverCheck(compulsionlist))
                {
                    continue;
                }

                if (compulsionlist >= _Group)
                {
                    m_CompleteList.Add(compulsionlist);
                }
            }
        }
        else
        {
            if (IsSeverCheck(_Group))
            {
                Exit();
                return;
            }

            m_CompleteList.Add(_Group);
        }

        cLinkManager.Instance.SendSetTutorial(m_CompleteList, true);
    }

    /// <summary>
    /// Saves only the prerequisite group named by the check table, never _Group itself, and only
    /// when PreGroup is nonzero and its bit is still clear. A missing table entry does nothing.
    /// </summary>
    public void SendPreSave(int _Group)
    {
        TutorialCheckProperty _Prop = TutorialCheckTable.GetProperty(_Group);

        if (_Prop == null)
        {
            return;
        }

        if (_Prop.PreGroup == 0)
        {
            return;
        }

        if (this.IsSeverCheck(_Prop.PreGroup) == false)
        {
            this.SendTutorialSave(_Prop.PreGroup);
        }
    }
    #endregion

    #region State가 변경됐을때 튜토리얼이 해당되는지 확인

    /// <summary>
    /// Filled by IsStateTutorialCheck with the tutorials found possible in the last list checked.
    /// </summary>
    List<Tutorial> NowEnableList = new List<Tutorial>();

    /// <summary>
    /// A null or empty list returns false before NowEnableList is cleared, so the previous contents
    /// survive. Otherwise it returns true when at least one tutorial's group is possible.
    /// </summary>
    public bool IsStateTutorialCheck(List<Tutorial> _List)
    {
        if (_List == null || _List.Count == 0)
        {
            return false;
        }

        NowEnableList.Clear();

        foreach (Tutorial Tuto in _List)
        {
            if(this.IsTutorialPossible(Tuto.m_SequnceGroup) == false)
            {
                continue;
            }

            NowEnableList.Add(Tuto);
        }

        if (NowEnableList.Count > 0)
        {
            return true;
        }

        return false;
    }

    #endregion

    #region 성채 상황에 따른 튜토리얼 확인

    //첫번째 성채 선택 튜토리얼을 패스하고 튜토리얼이 안된 상태에서
    //로딩실패 하면 이전단계로 다 처리된 상태로 로딩됨
    public void SendSaveSeizerMode_12()
    {
        // 튜토리얼을 이미 진행한 상태라면 처리 안함
        if (IsSeverCheck(12) == true)
        {
            return;
        }

        // The finish packet is the object returned by Allocate, and its IsBossReward value comes
        // from whatever it last held.
        PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();

        PKT_FinishBattleSeizer packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizer) as PKT_FinishBattleSeizer;
        List<SeizerTower> teasureInfo = result.TowerInfoList.Values.ToList().FindAll(rx => rx.TowerID != 1); // 보물은 항상 진행하므로 보물은 제외

        if (teasureInfo == null)
        {
            return;
        }

        // 보스 보상 안한 상태라면 튜토리얼값이 없음(서버에 저장할 필요 없음)
        if (packet.IsBossReward == false)
        {
            return;
        }

        // Group 12 is saved only when exactly one non-treasure tower exists and its id equals
        // SEIZER_TOWER_ID; zero towers or two or more towers send nothing.
        if (teasureInfo.Count != 1)
        {
            return;
        }

        if (teasureInfo[0].TowerID != SEIZER_TOWER_ID)
        {
            return;
        }

        SendTutorialSave(12);
    }

    //서버에 셋팅된 튜토리얼 정보가없으면 실패로하여,
    //첫번째 성채 패턴으로 다시 게임진행
    public bool GetCheckTutorialNotDead()
    {
        // Returns true when the tower list holds at most one entry, including when it is empty.
        PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();

        if(result.TowerInfoList.Count > 1)
        {
            return false;
        }

        return true;
    }

    //성채선정 튜토리얼 해야되는 플레이어인지 확인후 보상에 활용(이미 튜토리얼을 진행했으면 튜토리얼 보상 없음)
    public bool IsTutorialBattleSeizerMode()
    {
        // Stays true until bit 12 is set in the cached TutorialBit.
        if(this.IsSeverCheck(12) == true)
        {
            return false;
        }

        return true;
    }

    #endregion

    #region 리로그인시 튜토리얼 비활성화 (현재는 커뮤니티 친구영역 비활성화)

    /// <summary>
    /// Does nothing when no tutorial is active, so the panel camera is only toggled during a
    /// tutorial.
    /// </summary>
    public void SetTutorialUICamera(bool _enable)
    {
        if (this.isTutorial() == false)
        {
            return;
        }

        NewTutorialPanel.Instance.m_TutorialUICamera.enabled = _enable;
    }

    public void OnFailureNotSeizerInitTutorial()
    {
        PlatformHelper.Instance.RestartGame();
    }

    /// <summary>
    /// Clears the tutorial before flagging the seizer manager to recheck its connection and
    /// returning to the in-game state.
    /// </summary>
    public void OnFailureNotSeizerInitTutorial_1()
    {
        NewTutorialManager.Instance.Exit();
        SingletonMonoBehaviour<SeizerManager>.Instance.IsRetryGetSeizerInfo = RetryGetSeizerInfoState.CheckSeizerConnect;
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }

    public void OnBtnFaceBookLogin(SocialChannelManager.DelSocialResult onCallback_)
    {
        SingletonMonoBehaviour<SocialChannelManager>.Instance.ConnectToChannel(NMChannel.Facebook, onCallback_, true, null, true);
    }

    public void OnBtnGamecenterLogin(SocialChannelManager.DelSocialResult onCallback_)
    {
        SingletonMonoBehaviour<SocialChannelManager>.Instance.ConnectToChannel(SocialChannelManager.GetGameCenterChannelByPlaform(), onCallback_, true, null, true);
    }

    /// <summary>
    /// Handles only the first matching case per press, in priority order: an open modal, then a
    /// visible tutorial panel, which is skipped, then a running quest-clear animation, and finally
    /// the exit view. After a modal handles the press, the tutorial camera is re-enabled if a
    /// tutorial is active.
    /// </summary>
    public void ActionBackButton()
    {
        if (WindowManager.Instance.ModalUICamera.enabled)
        {
            WindowManager.Instance.Modalbase.ActionBackButton();
            this.SetTutorialUICamera(true);
        }
        else if (NewTutorialPanel.Instance.gameObject.activeInHierarchy == true)
        {
            NewTutorialPanel.Instance.OnSkip();
        }
        else if (WorldManager.Instance.QuestComplete != WorldManager.QuestState.QuestState_None)
        {
            QuestManager.Instance.SkipQuestClearAnim();
        }
		else
		{
			WindowManager.OpenExitView();
		}
    }
    #endregion

    /// <summary>
    /// A failure shows the message and returns -1 without changing any bits.
    /// </summary>
    private int OnTakeEventRewardResult( cPacket packet, string jsonpacket )
    {
        PKT_TakeEventRewardResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakeEventRewardResult) as PKT_TakeEventRewardResult;
        
        if( result.ResultCode != 0 )
        {
            WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), null);
            return -1;
        }

        // Event types 1 to 4 each set the bit equal to their type, so type 3 sets 1 << 3 = 8;
        // types 1 and 4 also make a social-channel call. Any other type sets no bit but continues.
        if ( result.EventType == 2 )
        {
            PlatformHelper.Instance.nEventBit |= (1<<2);
        }
        else if( result.EventType == 1 )
        {
            PlatformHelper.Instance.nEventBit |= (1<<1);
            SingletonMonoBehaviour<SocialChannelManager>.Instance.EventFirsttimeLoginFacebookWithInviters();
        }
        else if( result.EventType == 3 )
        {
            PlatformHelper.Instance.nEventBit |= (1<<3);
        }
        else if( result.EventType == 4 )
        {
            PlatformHelper.Instance.nEventBit |= (1<<4);
            SingletonMonoBehaviour<SocialChannelManager>.Instance.DeleteInviters();
        }

        // The event info is only checked for existence; a missing entry, or a missing alarm entry
        // after it, returns -1 before the alarm is added.
        SystemEventInfoProperty sysProp = SystemEventInfoTable.GetPropertyByEventType( result.EventType );
        if( sysProp == null )
            return -1;

        // 알람정보도 추가한다.
        AlramNpcProperty Prop = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find( rx => (int)rx.SystemEventType == result.EventType );
        if( Prop == null )
            return -1;

        //유니티 쪽에만 추가해주고 씬 로드될 때 다시 와서 셋팅해줌
        AlramNpcInfo alarmInfo = new AlramNpcInfo();
        alarmInfo.Type = 12;
        alarmInfo.Property = Prop;

        IngamePlay.Instance.AddAlramNcpInfo(alarmInfo);

        return 0;
    }

}
