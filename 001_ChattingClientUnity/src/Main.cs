/*
 * Application root component, found on the GameAPP object and kept across scene loads, that drives
 * the game state machine. The Goto methods register a GameState type if needed and push it, and
 * Update enables any state the machine has reserved. It also holds the player's nickname with a
 * platform-ID fallback, the selected character data and an FPS counter. On application pause it
 * toggles chat packet sending, the link focus flag, and stopping or leaving the battle.
 */
using System;
using UnityEngine;



public class Main : MonoBehaviour
{
    public const int NICKNAME_LENGTH = 12;


    public GUIStyle m_guistyle;
    public Font MyFont;
    public bool _bUseBundle;
    public bool _bGuest = false;

     // fps
    float timeA;
    public int fps;
    public int lastFPS;

    public SocialUserInfo MySocialInfo = new SocialUserInfo();
    public string _lastLoadSceneName = string.Empty;

   
    public string KakaoKey;

    public bool CompulsionTutorial;
    private static Main m_Main;

    private bool _bWaitBundleDownload = true;

    [SerializeField]
    private StateMachine m_stmachine;

    private CharacterProperty m_selectedcharInfo;
    private CharacterProperty m_modeselectedcharInfo;
    private CharacterDataInfo m_selectedcharDataInfo;


    /// <summary>
    /// Lazy lookup: the first access finds the GameAPP object and turns on runInBackground.
    /// OnDestroy clears the cache, so the next access looks the object up again.
    /// </summary>
    public static Main Instance
    {
        get
        {
            if (m_Main == null)
            {
                Application.runInBackground = true;
                m_Main = GameObject.Find("GameAPP").GetComponent<Main>();
            }

            return m_Main;
        }
    }
///////////////////////////////////////////nick name
    //// Nick Name ////
    private string UserName;

    public bool HasNickName()
    {
        return !string.IsNullOrEmpty(UserName);
    }

    public void SetNickName(string strNickName_)
    {
        UserName = strNickName_;
    }

    public string GetRealNickName()
    {
        return UserName;
    }


    /// <summary>
    /// A null or empty nickname falls back to the platform player ID.
    /// </summary>
    public string GetRealOrSubNickName()
    {
        if (!HasNickName())
        {
            return PlatformHelper.Instance.GetPlayerID();
        }

        return UserName;
    }

    /// <summary>
    /// Names longer than 12 characters are shortened through GameUtil.GetNameLimited; names of 12
    /// or fewer are returned unchanged.
    /// </summary>
    public string GetRealOrSubNickNameForDisplay()
    {
        if (GetRealOrSubNickName().Length > NICKNAME_LENGTH)
        {
            return GameUtil.GetNameLimited(GetRealOrSubNickName(), 0);
        }

        return GetRealOrSubNickName();
    }


/////////////////////////////////////////////
    public CharacterProperty SelectChrInfo
    {
        get {

            // A mode-specific selection overrides the normal one. The setter below does not clear
            // it.
            if (m_modeselectedcharInfo != null)
            {
                return m_modeselectedcharInfo;
            } 

            
            return m_selectedcharInfo; 
        }
        set
        {
            // Clearing the cached data info makes SelectChrDataInfo fetch the leader's data again
            // on its next call.
            m_selectedcharDataInfo = null;
            m_selectedcharInfo = value;
        }
    }

    public CharacterProperty ModeSelectChrInfo
    {
        set { m_modeselectedcharInfo = value; }
    }


    public CharacterDataInfo SelectChrDataInfo()
    {
        if (m_selectedcharDataInfo == null)
        {
            // Cached after the first fetch until SelectChrInfo is set again.
            m_selectedcharDataInfo = cPacketManager.Instance.LeaderCharacterDataInfo();
        }
        return m_selectedcharDataInfo;
    }


    public StateMachine Machine
    {
        get { return m_stmachine; }
    }


    void OnApplicationQuit()
    {
        PlayerPrefs.Save();

    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            if (cLinkManager.Instance)
            {
                cLinkManager.Instance.FocusOut = true;
            }
        }

        else
        {
            if (cLinkManager.Instance)
            {
                cLinkManager.Instance.FocusOut = false;
            }
        }

        Pause(pause);
    }

    /// <summary>
    /// On pause, chat sending stops. The tutorial stops fighting, while quest modes either stop
    /// fighting in repeat-quest play or jump to the high menu. On resume, sending restarts and
    /// StopFight is cleared. Nothing changes while the main UI camera is disabled.
    /// </summary>
    public static void Pause(bool bPuase_)
    {
        if (WorldManager.Instance != null)
        {
            if (bPuase_)
            {
                ChatClient.Instance.IsSendPacket = false;

                // Pausing does nothing to the battle if fighting is already stopped.
                if (WorldManager.Instance.StopFight == false)
                {
                    if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode) == true)
                    {
                        if (WindowManager.Instance.MainUICamera.enabled == false)
                        {
                            return;
                        }
                        WorldManager.Instance.StopFight= true;
                    }
                    else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest_Defence | WorldManager.BattleMod.BattleMod_Quest) == true)
                    {
                        if (WindowManager.Instance.MainUICamera.enabled == false)
                        {
                            return;
                        }

                        if(SingletonMonoBehaviour<RepeatQuestManager>.Instance.PlayMode)
                        {
                            WorldManager.Instance.StopFight = true;
                        }
                        else if(SingletonMonoBehaviour<CameraManager>.Instance.EffectState != CameraManager.EFFECT_STATE.NONE)
                        {
                            IngamePlay.Instance.GotoHightMenuNoContion();
                        }
                        else
                        {
                            IngamePlay.Instance.GotoHighMenu();
                        }
                    }
                }
            }
            else
            {
                ChatClient.Instance.IsSendPacket = true;

                if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode) == true)
                {
                    // This return also skips the repeat-quest check below.
                    if (WindowManager.Instance.MainUICamera.enabled == false)
                    {
                        return;
                    }
                    WorldManager.Instance.StopFight = false;
                }
                // This check runs in any battle mode, not only in quest modes.
                if (SingletonMonoBehaviour<RepeatQuestManager>.Instance.PlayMode)
                {
                    WorldManager.Instance.StopFight = false;
                }
            }
        }
    }
    // Use this for initialization
    void Awake()
    {
        m_stmachine = GetComponent<StateMachine>();
    }

    // Use this for initialization
    public void Start()
    {       
        _bGuest = false;
        Application.targetFrameRate = 60;

        timeA = Time.time;

        // In single-play test mode no logo state is pushed.
        if (!StageTestor.IsSinglePlay)
        {
            GotoLogo();
        }


        DontDestroyOnLoad(gameObject);
    }

    public void GotoMake()
    {
        AddGameState<MakeState>(StateType.Game_charactermake);
    }
    public void GotoLogo()
    {
        AddGameState<LogoState>(StateType.Game_logo);
    }

    public void GotoPreviewSkill(int index)
    {
        // CharacterIndex is set before the push, so the state already holds it when it becomes
        // current.
        PreviewSkillState psm = OnlyAddGameState<PreviewSkillState>(StateType.Game_PreviewSkillState);
        psm.CharacterIndex = index;
        m_stmachine.PushState(StateType.Game_PreviewSkillState);
    }


    public T OnlyAddGameState<T>(StateType type) where T : GameState
    {
        // An existing state of this type in the Game group is reused; a new one is added only when
        // none exists.
        T state = m_stmachine.GetState(StateGroupType.Game, type) as T;
        if (state == null)
        {
            state = m_stmachine.AddState(StateGroupType.Game, type, typeof(T)) as T;          
        }

        return state;
    }

    public void AddGameState<T>(StateType type) where T : GameState
    {
        OnlyAddGameState<T>(type);
        m_stmachine.PushState(type);
    }


    public void GotoMainTitle()
    {
        AddGameState<MainMenuState>(StateType.Game_maintitle);
    }
    public void GotoChracterSelect()
    {
        AddGameState<CharacterSelectState>(StateType.Game_characterselect);
    }
    public void GotoToturialMode()
    {
        AddGameState<TutorialModeState>(StateType.Game_TutorialModeState);
    }
    public void GotoInGame()
    {
        AddGameState<InGameState>(StateType.Game_ingame);
    }

    public bool IsStmachineNull()
    {
        if (m_stmachine == null)
            return true;

        return false;
    }

    void OnDestroy()
    {
        m_Main = null;
    }

    // Update is called once per frame
    void Update()
    {
        // At most one reserved state is popped and enabled per frame.
        State pop = Machine.PopReservedState(StateGroupType.Game);
        if (pop != null)
        {
            pop.EnableState();
        }

    
        // Frames are counted inside a one-second window. The frame that closes the window is
        // added, so 59 counted frames give a lastFPS of 60.
        if (Time.time - timeA <= 1)
        {
            fps++;
        }
        else
        {
            lastFPS = fps + 1;
            timeA = Time.time;
            fps = 0;
        }



    }

    public void MsgProc(int msg, object param)
    {
        // Messages go to the current Game-group state, which must be a GameState.
        GameState cState = Machine.GetCurrentState(StateGroupType.Game) as GameState;
        cState.MsgProc(msg, param);
    }
    

    public string LoadedLevelName()
    {
        // When Unity reports an empty level name, the last recorded scene name is used instead.
        if (Application.loadedLevelName != string.Empty) return Application.loadedLevelName;
        return _lastLoadSceneName;
    }

    public void GameStart()
    {
        CharacterDataInfo chrdata = cPacketManager.Instance.LeaderCharacterDataInfo();
        ItemProperty skinproperty = Table<ItemTable, ItemProperty>.GetProperty(chrdata.EquipSkin);
        // The leader's own character is chosen when the equipped skin has no table entry or uses
        // ALLTYPE_SKINID. Otherwise the character whose index equals the skin's meshID is chosen.
        if (skinproperty == null || (skinproperty != null && skinproperty.meshID == EquipSetTable.ALLTYPE_SKINID))
        {
            SelectChrInfo = Table<CharacterTable, CharacterProperty>.GetProperty((int)chrdata.Index);
        }
        else
        {
            SelectChrInfo = Table<CharacterTable, CharacterProperty>.GetProperty(skinproperty.meshID);
        }

        WindowManager.Instance.ShutDown();
        DCSceneLoader.Instance.Reset();
        // The main scene is requested only when it is not already the loaded level.
        if (Instance.LoadedLevelName() != DCSceneLoader.MAIN_SCENE_NAME)
            DCSceneLoader.Instance.LoadStage = DCSceneLoader.MAIN_SCENE_NAME;

    }



    void TryDayRewardResult( GameObject onj )
    {
        cLinkManager.Instance.TryGetRewardOfDays();
            

        // Clearing the loader's callback stops this handler from running again on later loads.
        DCSceneLoader.Instance.loadingdonecallback = null;
    }

    #region EDITOR_CHEAT_FUCTION
    void EDITOR_CHEAT_KEY()
    {

    }
    #endregion
}
