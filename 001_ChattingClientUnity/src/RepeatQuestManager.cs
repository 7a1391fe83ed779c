/*
 * Runs an automatic repeat loop for the selected quest. Setting PlayMode true creates the
 * on-screen RepeatQuestObject once, shows it, and calls StartMode. StartMode runs the checks
 * enabled in ModeOption's bits; if activity is too low it waits in WaitForQuestActivate, otherwise
 * it starts the WaitForStart countdown, which ends by invoking ActionFunc. StartMode sets
 * ActionFunc to StartQuest and InitParty sets it to GoToParty, so one countdown serves both steps.
 * Setting PlayMode false restores the frame rate, hides the object and stops all coroutines.
 */
using UnityEngine;
using System.Collections;

public class RepeatQuestManager : SingletonMonoBehaviour<RepeatQuestManager>
{
    #region Interface
    delegate bool CheckOptionDelegate();

    /// <summary>
    /// A bit mask: bit 0 enables CheckOption1 (inventory full), bit 1 enables CheckOption2 (last
    /// quest cleared) and bit 2 enables CheckOption3 (activity). For example, 5 (binary 101) checks
    /// options 1 and 3.
    /// </summary>
    private int m_modeOption;

    public int ModeOption
    {
        // option
        // 0) 인벤을 체크한다. => 조건 인벤이 100% 차있을 경우는
        // 1) 퀘스트 실패 시 거절
        // 2) 액티비트가 부족할 시 거절 

        private get
        {
            return m_modeOption;
        }

        set
        {
            m_modeOption = value;
        }
    }

    public bool PlayMode
    {
        get
        {
            return m_playMode;
        }

        set
        {
            // m_playMode is set before StartMode runs, because StartMode returns at once while
            // PlayMode is false.
            m_playMode = value;

            if (value)
            {
                // m_firstPlay lets CheckOption2 pass on the first start, before any quest has
                // finished.
                m_firstPlay = true;

                // SetGameObject must run first; m_repeatObject is only assigned there.
                SetGameObject();
                m_repeatObject.SetEnable(true);
                StartMode();

                // Cached resources and sounds are cleared and a collection is forced each time
                // repeat mode starts.
                ResourceManager.Instance.ClearResourceMap();
                SoundManager.Instance.ClearSound();
                System.GC.Collect();
            }
            else
            {
                // Undoes the 30 fps cap set by WaitForQuestActivate, falling back to 60 when no
                // "TargetFPS" preference is stored.
                Application.targetFrameRate = PlayerPrefs.GetInt("TargetFPS", 60);
                m_repeatObject.SetEnable(false);
                // Stopping all coroutines ends any running countdown or activity wait, so
                // ActionFunc is not invoked after repeat mode is turned off.
                StopAllCoroutines();
            }//end if
        }
    }//end PlayMode
    #endregion Interface

    #region Local
    /// <summary>
    /// Each value is both a bit position in ModeOption and an index into CheckOptionFunc; MAX sizes
    /// that array.
    /// </summary>
    enum OPTION_STATE
    {
        OPTION1 = 0,
        OPTION2 = 1,
        OPTION3 = 2,
        MAX = 3,
    }

    const string REPEAT_OBJECT_NAME = "RepeatQuestManager";

    private bool m_playMode;
    private bool m_firstPlay;

    delegate void StartActionDelete();
    StartActionDelete ActionFunc;

    private RepeatQuestObject m_repeatObject;
    CheckOptionDelegate[] CheckOptionFunc = new CheckOptionDelegate[(int)OPTION_STATE.MAX];

    #endregion Local

    #region MonoBehaviour funcs.
    void Awake()
    {
        CheckOptionFunc[(int)OPTION_STATE.OPTION1] = CheckOption1;
        CheckOptionFunc[(int)OPTION_STATE.OPTION2] = CheckOption2;
        CheckOptionFunc[(int)OPTION_STATE.OPTION3] = CheckOption3;
    }
    #endregion MonoBehaviour funcs.

    #region Local
    void SetGameObject()
    {
        // The repeat object is generated only once and reused by later PlayMode starts.
        if (null != m_repeatObject)
        {
            return;
        }

        GameObject repeatObject = GameObjGenerator.Instance.GenerateObjectInMain(REPEAT_OBJECT_NAME);

        if (null == repeatObject)
        {
            return ;
        }

        m_repeatObject = repeatObject.GetComponent<RepeatQuestObject>();
    }

    /// <summary>
    /// 반복 퀘스트용 시작포인트
    /// </summary>
    public void StartMode()
    {
        // 반복이 아니면 무시하기.
        if (PlayMode == false)
        {
            return;
        }

        // A failed check has already turned PlayMode off inside CheckModeCondition.
        if (CheckModeCondition() == false)
        {
            return;
        }

        PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();

        // Not enough activity: instead of failing, a coroutine waits for it and calls StartMode
        // again.
        if (QuestManager.Instance.selectedquest.QuestActivate > info.UserInfo2Inven.Activity)
        {
            // StopCoroutine by name only stops coroutines started with the string overload. That
            // is why both calls use names, which keeps a single instance running.
            StopCoroutine("WaitForQuestActivate"); StartCoroutine("WaitForQuestActivate");
            return;
        }

        ActionFunc = StartQuest;
        StopCoroutine("WaitForStart"); StartCoroutine("WaitForStart");
    }//end StartMode

    /// <summary>
    /// 대기 코루틴 타임용.
    /// </summary>
    IEnumerator WaitForStart()
    {
        // playcount is the number of seconds to count down, read from the global variable table.
        int playcount = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.REPEAT_QUEST_WAIT_TIME);

        // 텍스트 표시해 주기.
        m_repeatObject.SetPlayMode(Repeat_State.WAIT, playcount);

        // time holds the moment of the next one-second tick; between ticks the loop only polls
        // every 0.1 s.
        float time = Time.time + 1.0f;

        while (true)
        {
            if (time > Time.time)
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }

            // count is how many whole seconds the tick arrived late; playcount drops by count+1 so
            // late frames don't slow the countdown. The next tick is aligned to the previous one.
            // For example, with the tick due at 10.0 and Time.time 10.35, count is 0 and the next
            // tick is due at 11.0.
            int count = (int)(Time.time - time);

            playcount -= (count + 1);

            // The action runs after playcount goes negative. With a wait time of 3, the label
            // shows 3, 2, 1, 0, and the action fires about 4 seconds after the start.
            if (playcount < 0)
            {
                m_repeatObject.SetPlayMode(Repeat_State.WAIT, 0);

                if (null != ActionFunc)
                {
                    ActionFunc.Invoke();
                }
                
                yield break;
            }

            SoundManager.Instance.PlaySound(SOUND_FILE_ID.COUNT_DOWN);

            // 몇번 실행했는지 카운트 하기.
            time = Time.time + 1.0f - (Time.time - time - count);
            // 텍스트 표시해 주기.
            m_repeatObject.SetPlayMode(Repeat_State.WAIT, playcount);

            yield return new WaitForSeconds(0.1f);
        }
    }

    
    IEnumerator WaitForQuestActivate()
    {

        // While waiting, the frame rate is capped at 30; the loop re-tests activity once a second,
        // then restores the frame rate and reruns StartMode so all checks apply again.
        m_repeatObject.SetPlayMode(Repeat_State.ACTIVITY);
        // 액티비트가 충족될 때 까지 기다려 줍시다.
        Application.targetFrameRate = 30;
        PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();

        while (true)
        {
            if (QuestManager.Instance.selectedquest.QuestActivate > info.UserInfo2Inven.Activity)
            {
                yield return new WaitForSeconds(1.0f);
                continue;
            }

            break;
        }//end while

        // 환경 복구.
        Application.targetFrameRate = PlayerPrefs.GetInt("TargetFPS", 60);

        // 모드 스타트 다시 하자.
        StartMode();

        yield break;
    }

    void StartQuest()
    {
        // Keeps the screen awake during automatic play.
        ScreenSleepOff();

        // After the first start, CheckOption2 requires the previous quest to have been cleared.
        m_firstPlay = false;

        PartyUI2State state = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_partyui2state) as PartyUI2State;
        state.StartQuest();
    }

    void GoToParty()
    {
        QuestResultUIState resultState = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_QuestResultUIState) as QuestResultUIState;
        resultState.GoToParty();
    }

    bool CheckModeCondition()
    {
        // Options run in bit order, and the first failing check stops the loop.
        for (int i = 0 ; i < (int)OPTION_STATE.MAX; i ++)
        {
            if ((ModeOption & (1 << i)) == 0)
            {
                continue;
            }

            if (CheckOptionFunc[i].Invoke() == false)
            {
                // On failure, screen sleep goes back to the system setting and PlayMode is turned
                // off, which hides the object and stops the coroutines.
                ScreenSleepOn();

                PlayMode = false;

                return false;
            }
        }

        return true;
    }

    void ScreenSleepOn()
    {
        Screen.sleepTimeout = (int)SleepTimeout.SystemSetting;
    }

    void ScreenSleepOff()
    {
        Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
    }

    bool CheckOption1()
    {
        // Any nonzero result from IsInvenCheck fails this option. The dialog's callbacks call
        // ScreenSleepOff when it is closed.
        if (cPacketManager.Instance.GetUserInfoResult().IsInvenCheck() != 0)
        {            
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("REPEAT_QUEST_INVEN_MAX").text, () => ScreenSleepOff(), null, () => ScreenSleepOff());
            return false;
        }

        return true;
    }

    bool CheckOption2()
    {
        if (m_firstPlay == true)
        {
            return true;
        }

        PKT_FinishQuestResult result = cPacketManager.Instance.Allocate<PKT_FinishQuestResult>((uint)ePacketID.PKT_FinishQuestResult);
        
        // Passes only when the finished-quest packet has ResultCode 0 and IsQuestClear set.
        if (result.ResultCode == 0 && result.IsQuestClear == true)
        {
            return true;
        }

        WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("REPEAT_QUEST_FAILQUEST").text, () => ScreenSleepOff(), null, () => ScreenSleepOff());

        return false;
    }
    bool CheckOption3()
    {
        PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();

        // Same comparison as StartMode. Here a shortfall stops repeat mode instead of waiting.
        if (QuestManager.Instance.selectedquest.QuestActivate <= info.UserInfo2Inven.Activity)
        {
            return true;
        }

        WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty("REPEAT_QUEST_ACTIVATE_LACK").text, () => ScreenSleepOff(), null, () => ScreenSleepOff());

        return false;
    }

    #endregion Local

    public void InitQuest()
    {
        if (!PlayMode)
        {
            return;
        }

        // Turns on auto skill and auto move for the quest before showing the play label.
        PlayerPrefs.SetInt("AUTO_SKILL", 1);
        PlayerPrefs.SetInt("AutoMove", 1);
        m_repeatObject.SetPlayMode(Repeat_State.PLAY);
    }

    public void InitParty()
    {
        if (!PlayMode)
        {
            return;
        }

        // After a quest result, the same countdown runs and then returns to the party screen.
        ActionFunc = GoToParty;
        StopCoroutine("WaitForStart"); StartCoroutine("WaitForStart");
    }
}
