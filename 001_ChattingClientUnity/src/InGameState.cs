/*
 * Lobby state that runs on window 0 with no UI prefab of its own. Enter loads the lobby character
 * positions asynchronously, and LoadDone then does the real setup. That setup covers the camera,
 * the static home object, background and characters, window focus, map effect and tutorials. Next
 * it either releases or drops reserved game states, depending on whether a tutorial is running.
 * Packet handlers registered in Start queue reward states, and they release those states only when
 * no tutorial holds the screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class InGameState : GameState
{
    public enum CameraType
    {
        CameraType_M05 = 0,
        CameraType_M06,
        CameraType_M07,
        CameraType_M08,
        CameraType_M09,
        CameraType_M10,
        CameraType_M11,
        CameraType_EventSelect,
        CameraType_EventFriendSelect,
        CameraType_PetBattleEquip,
    }
    /// <summary>
    /// Prefab path for the shared home object kept in the static m_homeObject.
    /// </summary>
    const string HOME_OBJECT = "GameSquence/HomeWindow";
    Vector3 DEFUALTCAMERAPOS = new Vector3(0f, 5f, -5f);
    /// <summary>
    /// Scene object names picked by the INGAME_CAMERA_TYPE table value, so that value has to be 0,
    /// 1 or 2.
    /// </summary>
    string[] CAMERA_NAME = new string[] { "CameraPos1", "CameraPos2", "CameraPos3" };
	GameObject LevelUpClone;
    /// <summary>
    /// Static, so the home object survives across state instances until ClearObject destroys it.
    /// </summary>
    static GameObject m_homeObject = null;

	protected int m_windowIndex;
    /// <summary>
    /// One-shot hook run by LoadDone in place of the default window focus, then cleared.
    /// </summary>
    protected Callback m_LoadDoneCallBack;

    void Awake()
    {
        this.Statetype = StateType.Game_ingame;
        // Index 0 marks the main window, so GameState.DataReset skips the transparent backdrop for
        // this state.
        this.UIIndex = 0;
        this.TransParentBack = false;
    }

    void Start()
    {
        if (null != cPacketManager.Instance)
        {
            cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetRewardOfDaysResult, OnGetRewardOfDaysResult);
            cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetMercenaryBonusResult, OnGetMercenaryBonusResult);
            cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_TakeEventRewardResult, OnTakeEventRewardResult);			
        }
    }
 
    public override void Enter()
    {
        DCSceneLoader.Instance.OnClearResource = true;

		IngamePlay.Instance.Initialize();
		WorldManager.Instance.StopFight = false;

        UICamera.InitMouse();
        DCSceneLoader.Instance.LoadCharacterPosition("Lobby/Lobby02", LoadDone);
        // Runs right after the load request starts, without waiting for LoadDone.
        SendPacket();
	}

    void SendPacket()
    {
        if (StageTestor.IsSinglePlay == true)
            return;


        // Requests seizer info only while the retry state is None_Send; any other retry state, or
        // single play, sends nothing.
        if (SeizerManager.Instance.IsRetryGetSeizerInfo != RetryGetSeizerInfoState.None_Send )
            return;
        cLinkManager.Instance.GetSeizerInfo();
    }
    
    void Tutorialinit()
    {
        Main.Instance.GotoToturialMode(); // 바로 튜토리얼를 설정한다. FirstTutorialnit을 위해
    }

    public static GameObject HomeObject
    {
        get
        {
            return m_homeObject;
        }
    }

    public static void ClearObject()
    {
        UnityEngine.Object.Destroy(m_homeObject);
        m_homeObject = null;
    }

    /// <summary>
    /// Creates the home object only when none exists; call ClearObject first to rebuild it.
    /// </summary>
    public static void InitPrefab()
    {
        if (m_homeObject != null)
            return;
        m_homeObject = GameObjGenerator.Instance.GenerateObjectInMain(HOME_OBJECT);

        HUDScale.SetModifyCamera(m_homeObject.transform);
    }

    /// <summary>
    /// Rebuilds the background and mob positions and reloads the character only for the in-game
    /// state type. It sends a heartbeat only when the seizer state asks for a connection check and
    /// repeat-quest play mode is off. Single play skips all of it.
    /// </summary>
    private void InitGame()
    {
        if (StageTestor.IsSinglePlay == true)
            return;

		MainBackground.Instance.Destroy();
		MainBackground.Instance.SetChangeBackGround(true);
		WorldManager.Instance.CreateMobpos();
		if (Statetype == StateType.Game_ingame)
		{
			MainBackground.Instance.ReLoadCharacter();
		}
		MainBackground.Instance.AllBackGround(false);

		// SeizerHeart Cheack
		if (SeizerManager.Instance.IsRetryGetSeizerInfo == RetryGetSeizerInfoState.CheckSeizerConnect)
        {
			if(RepeatQuestManager.Instance.PlayMode == false)
            	cLinkManager.Instance.SeizerHeartBit();
		}
    }

    /// <summary>
    /// Refreshes the menu and condition UI when the state becomes current again. For the in-game
    /// type, the alarm NPC check runs only when no state tutorial is active, and the background and
    /// character are always rebuilt.
    /// </summary>
    public override void DataReset()
	{
		base.DataReset();
		
		UIMainPanel.Instance.SetMenuButtons();
		SetConditionPanel();
		if (Statetype == StateType.Game_ingame)
		{
			if(NewTutorialManager.Instance.IsStateTutorialCheck(this.myTutorialList) == false)
			{
				IngamePlay.Instance.CheckAlramNpc();
			}
			MainBackground.Instance.Destroy();
			MainBackground.Instance.ReLoadCharacter();
			MainBackground.Instance.AllBackGround(false);
		}
	}

	private void SetConditionPanel()
	{
		WindowManager.Instance.SetConditionUI();
	}

    public override void PreExit()
    {
        MainBackground.Instance.Destroy();
    }
    /// <summary>
    /// Hides the lobby object, destroys any level-up clone and leaves only the background shown.
    /// </summary>
    public override void Exit()
    {
        if (LobbyObject.MyObject != null)
        {
            LobbyObject.MyObject.SetActive(false);
        }

        if (LevelUpClone)
            NGUITools.Destroy(LevelUpClone);
        
        MainBackground.Instance.Destroy();
        MainBackground.Instance.SetChangeOnlyBackGround(true);
    }

    /// <summary>
    /// Completion callback for the lobby load in Enter; its order matters. The camera and scene are
    /// set up first, then existing friendly characters are destroyed and the character prefabs
    /// preloaded. Focus or the one-shot callback comes next. The tutorial is set only after the
    /// condition panel exists, because SetTutorial reads WindowManager.ConditionUIs.
    /// </summary>
    void LoadDone(GameObject onj)
    {
        InitEnviroment();
        SetInGameCameraPos();
		foreach(Character target in WorldManager.Instance.Friendly)
        {
            if (target == null)
                continue;
			
            UnityEngine.Object.Destroy(target.gameObject);
        }
        WorldManager.Instance.Friendly.Clear();
		
        
		List<CharacterProperty> result = Table<CharacterTable, CharacterProperty>.TableList.FindAll(x=> x.IsCharacter());
		foreach(CharacterProperty rs in result)
		{
			// Loads the prefab of every character-table row marked as a character, so later spawns
			// find it already loaded.
			ResourceManager.Instance.RetrieveObject<GameObject>( "Resources/"+rs.prefab );
		}


        if (m_LoadDoneCallBack == null)
            AddWindowFocus();
        else
        {
            m_LoadDoneCallBack();
            m_LoadDoneCallBack = null;
        }

        // Only the height is scaled: (0,5,-5) becomes (0,3.6,-5).
        Vector3 fovVector = DEFUALTCAMERAPOS;
        fovVector.y *= 0.72f;

        MouseInput.Instance.DefaultCamPos = fovVector;
        MouseInput.Instance.UpdateCam();
        SetConditionPanel();
        SetMapEffect();
        
        
        SetTutorial(); // 인스펙터 서 튜토리얼 관리 - 연출 관리
	
        // Reserved game states, such as reward popups, are released only when no tutorial is
        // active; otherwise they are all discarded.
        if (NewTutorialManager.Instance.IsStateTutorialCheck(this.myTutorialList) == false)
        {
			if (Statetype == StateType.Game_ingame)
			{
				PKT_GetRewardOfDays pkt = (PKT_GetRewardOfDays)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRewardOfDays);
				// The day-reward check runs only for the in-game type and only when the allocated
				// request packet reports it was sent.
				if (pkt.bSend == true)
				{
					// 받은거 있으면 알림 뜬다.
                    IngamePlay.Instance.CheckAlramNpc();
				}
                IngamePlay.Instance.InitGameFirstState();
            }
            Main.Instance.Machine.EnableGameReserveState();
        }
        else
        {
            Main.Instance.Machine.RemoveAllGameReserveState();
		}
		TopinfoPanel.Instance.Reposition();
		TopinfoPanel.Instance.ReloadTopItem(TopInfoItem.OBJECTTYPE.GIFT);
    }

    protected override void InitEnviroment()
    {
        base.InitEnviroment();
        HUDScale.SetHUDModifyCamera(Camera.main);
    }

    /// <summary>
    /// Copies the world position and rotation of the scene marker chosen by INGAME_CAMERA_TYPE to
    /// the main camera. After that it creates the home object and game scene, then shows the lobby
    /// object once loading has finished.
    /// </summary>
    private void SetInGameCameraPos()
    {
        int t = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.INGAME_CAMERA_TYPE);
		Transform targetTransform = GameObject.Find(CAMERA_NAME[t]).transform;

		Camera.main.transform.position = targetTransform.position;
		Camera.main.transform.rotation = targetTransform.rotation;

        InitPrefab();
        InitGame();

        LobbyObject.MyObject.SetActive(true);  //로딩 다되고 세우다
    }
    /// <summary>
    /// Gives subclasses access to GameState's prefab-based tutorial search, which this class
    /// replaces.
    /// </summary>
    protected virtual void BaseSetTtutorial()
    {
        base.SetTutorial();
    }
    /// <summary>
    /// Builds the list from the condition UIs whose modes include BattleMod_None. It does so only
    /// while the list is null, since this override does not use the m_setTutorial flag. It then
    /// drops recorded steps and starts the in-game tutorial with what remains.
    /// </summary>
    protected override void SetTutorial()
    {
        if (m_myTutorialList == null)
        {	
            m_myTutorialList = new List<Tutorial>();
            foreach (ConditionUI g in WindowManager.Instance.ConditionUIs)
            {
                bool isAllDefault = false;
                foreach (WorldManager.BattleMod mod in g.m_Mod)
                {
                    if (mod == WorldManager.BattleMod.BattleMod_None)
                    {
                        isAllDefault = true;
                        break;
                    }
                }
                if (isAllDefault) g.SetTutorial(ref m_myTutorialList);
            }
        }

        ReCheckRemoveTutorial(ref m_myTutorialList);

        if (m_myTutorialList.Count > 0)
        {
            NewTutorialManager.Instance.InGameTutoStart(this, m_myTutorialList.ToArray());
        }
    }

    /// <summary>
    /// Reads the result from the packet manager's allocated instance, not from the packet argument.
    /// A non-zero result code shows the message and returns -1. Otherwise the event bit is set and
    /// a SystemReward alarm NPC is queued from the matching tables.
    /// </summary>
    private int OnTakeEventRewardResult(cPacket packet, string jsonpacket)
    {
        PKT_TakeEventRewardResult result = (PKT_TakeEventRewardResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakeEventRewardResult);

        if (result.ResultCode != 0)
        {
            WindowManager.Instance.SystemMessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(result), null);
            return -1;
        }

        if (result.EventType == 2)	// 미니게임 프로필 받기
        {
            // Each event type sets bit 1 << type: type 2 gives 4 (binary 100), type 4 gives 16.
            // The bit is set before the table lookups, so it stays set even when a lookup below
            // returns -1.
            PlatformHelper.Instance.nEventBit |= 1 << 2;	// 0000100
        }
        else if (result.EventType == 1)	// 페이스북 첫 로그인
        {
            PlatformHelper.Instance.nEventBit |= 1 << 1;	// 0000010
            SocialChannelManager.Instance.EventFirsttimeLoginFacebookWithInviters();
        }
        else if (result.EventType == 3)	// 초대인원 최초 로그인 완료
        {
            PlatformHelper.Instance.nEventBit |= 1 << 3;	// 0001000
        }
        else if (result.EventType == 4)	// 초대인원 텐 골드 받기
        {
            PlatformHelper.Instance.nEventBit |= 1 << 4;	// 0010000
            SocialChannelManager.Instance.DeleteInviters();
        }

        SystemEventInfoProperty property = SystemEventInfoTable.GetPropertyByEventType(result.EventType);
        if (null == property)
            return -1;

        // Finds the alarm NPC row whose SystemEventType equals the event type; with no row,
        // nothing is queued.
        AlramNpcProperty alramProperty = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => (int)rx.SystemEventType == result.EventType);
        if (alramProperty == null)
            return -1;

        AlramNpcInfo info = new AlramNpcInfo();
	    info.Type = (int)AlramType.SystemReward;
        info.Property = alramProperty;

        IngamePlay.Instance.AddAlramNcpInfo(info);

        return 0;
    }

    /// <summary>
    /// DayReward 받기
    /// </summary>
    private int OnGetRewardOfDaysResult(cPacket packet, string jsonpacket)
    {
        // Failures return 0 without queuing anything; success queues the day-reward state and
        // releases it only when no tutorial is active.
        PKT_GetRewardOfDaysResult result = (PKT_GetRewardOfDaysResult)packet;
        if (result.ResultCode != 0)
        {
            return 0;
        }
		
        Main.Instance.Machine.AddGameReserveState<DayRewardUIState>(StateType.Game_DayRewardUIState);
		
		if(NewTutorialManager.Instance.IsStateTutorialCheck(this.myTutorialList) == false)
        {
            Main.Instance.Machine.EnableGameReserveState();
        }
        return 0;
    }
	
    /// <summary>
    /// 용병의 부하 받기
    /// </summary>
    private int OnGetMercenaryBonusResult(cPacket packet, string jsonpacket)
    {
        PKT_GetMercenaryBonusResult getMercenaryBonusResult = packet as PKT_GetMercenaryBonusResult;
        // Queues the bonus state only for a successful result with a non-zero Heart; otherwise it
        // returns -1.
        if (getMercenaryBonusResult.getResultCode() != 0 || getMercenaryBonusResult.Heart == 0)
        {
            return -1;
        }

        Main.Instance.Machine.AddGameReserveState<GetMercenaryBonusState>(StateType.Game_GetMercenaryBonusState);

        if(NewTutorialManager.Instance.IsStateTutorialCheck(this.myTutorialList) == false)
        {
            Main.Instance.Machine.EnableGameReserveState();
        }

        return 0;
    }

    public void OnReawardOfDaysExit()
    {
        this.LevelUpProc();
    }

    private void LevelUpProc()
    {
    }

    /// <summary>
    /// 게임이 sleep 상태일때
    /// </summary>
    private void VaccumState()
    {
        //리소스 비우기
        Object.Destroy(IngamePlay.Instance.gameObject);
    }

    /// <summary>
    /// 게임이 sleep 상태에서 깨어날때
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (false == pause)
        {

        }
    }
}
