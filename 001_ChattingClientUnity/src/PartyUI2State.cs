/*
 * Game state for the quest party-ready screen run by PartyUI2Window. Outside the village scene
 * Enter runs the base Enter and defers Init to the load-done callback; in the village Init runs at
 * once. FriendBuddy holds the friend picked on that window and is cleared on exit.
 */
using UnityEngine;

public class PartyUI2State : InGameState
{
	public enum TABTYPE
	{
		Formation1,
		Formation2,
		Formation3,
	}
    private BuddyInfo m_FriendBuddy;
    public BuddyInfo FriendBuddy
    {
        get { return m_FriendBuddy; }
        set { m_FriendBuddy = value; }
    }

    void Awake()
    {
        Statetype = StateType.Game_partyui2state;
        UIPrefabsName = "GameSquence/Ready";
    }

    public override void Enter()
    {
        if (Main.Instance.LoadedLevelName() != DCSceneLoader.VILLAGE_NAME)
        {
            base.Enter();
            m_LoadDoneCallBack = Init;
            return;
        }
        Init();
    }

    void Init()
    {
        SetUIPrefabs<PartyUI2Window>();
        TopinfoPanel.Instance.ResetTimer();
        SingletonMonoBehaviour<MainBackground>.Instance.SetChangeBackGround(false);
        AddWindowFocus();
        // Alarm NPC popups are checked only when the tutorial check for this state's list returns
        // false.
        if (NewTutorialManager.Instance.IsStateTutorialCheck(myTutorialList) == false)
        {
            IngamePlay.Instance.CheckAlramNpc();  // 팝업체크
        }
        SingletonMonoBehaviour<RepeatQuestManager>.Instance.StartMode();
    }

    public void showwindow()
    {
    }

    void Start()
    {
        
    }

    public override void Exit()
    {
        SingletonMonoBehaviour<FriendManager>.Instance.RemoveDummy();
        WindowManager.Instance.FallBack();
        WorldManager.Instance.ResetCamera();
		RemoveUIPrefabs();
        m_FriendBuddy = null;
    }
    protected override void SetTutorial()
    {
        base.BaseSetTtutorial();
    }

    public void StartQuest()
    {
        // Forwards the request to the sequence object; if nothing there handles StartQuest, the
        // message is ignored.
        MySequence.SendMessage("StartQuest", SendMessageOptions.DontRequireReceiver);
    }
}
