/*
 * Holds the quest, level and theme that the stage select screen reads and writes, and opens that
 * screen. In the village scene Enter runs Init at once; elsewhere it calls base.Enter and sets
 * Init as the load-done callback. Init picks the quest and theme, then creates the
 * StageSelectSequence UI and takes window focus.
 */
using UnityEngine;

public class StageSelectState : InGameState
{
    bool m_IsGetLast = false;
    public bool IsGetLast
    {
        get { return m_IsGetLast; }
        set { m_IsGetLast = value; }
    }

    QuestProperty m_Quest;
    public QuestProperty Quest
    {
        get { return m_Quest; }
        set { m_Quest = value; }
    }

    e_STAGE_LEVEL m_StageLevel;
    public e_STAGE_LEVEL StageLevel
    {
        get { return m_StageLevel; }
        set { m_StageLevel = value; }
    }

    int m_StageTheme;
    public int StageTheme
    {
        get { return m_StageTheme; }
        set { m_StageTheme = value; }
    }

    private void Awake()
    {
        Statetype = StateType.Game_StageSelectUIState;
        UIPrefabsName = "GameSquence/StageSelect";        
    }

    public override void Enter()
    {
        if (Main.Instance.LoadedLevelName() != DCSceneLoader.VILLAGE_NAME)
        {
            base.Enter();
            m_LoadDoneCallBack = Init;
        }
        else
        {
            Init();
        }
    }

    private void Init()
    {               
        if (m_IsGetLast == false)
        {
            // The first entry starts from the table's last quest and its level; later entries keep
            // the level and take QuestManager's last quest when there is one.
            m_Quest = QuestTable.GetLastProperty();
            m_StageLevel = QuestTable.GetStageLevel(m_Quest.ID);

            m_IsGetLast = true;
        }
        else
        {
            if (QuestManager.Instance.LastQuest != null)
                m_Quest = QuestManager.Instance.LastQuest;
        }

        // Converts the 1-based table theme to 0-based, so theme 3 gives 2; with no quest, the
        // theme is 0.
        m_StageTheme = m_Quest != null ? QuestTable.GetTheme(m_Quest.ID) - 1 : 0;
        PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.QUEST;

        SetUIPrefabs<StageSelectSequence>();

        AddWindowFocus();
        SingletonMonoBehaviour<MainBackground>.Instance.MainCameraEnable(false);
        SingletonMonoBehaviour<MainBackground>.Instance.SetChangeBackGround(false);
      
        if (!NewTutorialManager.Instance.IsStateTutorialCheck(myTutorialList))
        {
            IngamePlay.Instance.CheckAlramNpc();
        }
    }

    public override void Exit()
    {
        // Turns the main camera back on after Init switched it off.
        SingletonMonoBehaviour<MainBackground>.Instance.MainCameraEnable(true);
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }

    protected override void SetTutorial()
    {
        base.BaseSetTtutorial();    
    }
}
