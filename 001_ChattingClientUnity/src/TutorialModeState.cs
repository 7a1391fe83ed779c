/*
 * The game state for tutorial mode. Awake names the state and its UI prefab, and Enter prepares
 * the world, the tutorial character and the tutorial quest before the base entry runs. LoadDone
 * installs TutorialModeSquence as the UI sequence, and this state hands tutorial step checks and
 * reload completion on to that sequence.
 */
using UnityEngine;

public class TutorialModeState : QuestPlayState
{
    private void Awake()
    {
        Statetype = StateType.Game_TutorialModeState;
        UIIndex = 0;
        UIPrefabsName = "GameSquence/TutorialMode";
        TransParentBack = false;
    }

    private void Start()
    {
        // Auto move is switched off in PlayerPrefs whenever this component starts.
        PlayerPrefs.SetInt("AutoMove", 0);
    }

    public override void Enter()
    {
        DCSceneLoader.Instance.OnClearResource = true;

        IngamePlay.Instance.Initialize();
        WorldManager.Instance.StopFight = false;

		UICamera.InitMouse ();

        PartyManager.Instance.CreateTutorialModeCharacter();
        // The tutorial quest is selected before base.Enter runs.
        QuestManager.Instance.selectedquest = GetSelectQuestProperty();
        base.Enter();
    }

    public override void Exit()
    {
        // Base exit runs first. The panel reference cleared next is the one that
        // TutorialQuestPanel.Awake registers.
        base.Exit();

		IngamePlay.Instance.m_tutorialMainuiPanel = null;
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();

		Main.Instance.CompulsionTutorial = false;
    }

    protected override void InitMod()
    {
        WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_TutorialMode;
    }

    protected override void LoadDone(GameObject obj)
    {
        SetUIPrefabs<TutorialModeSquence>();
        base.LoadDone(obj);        

        AddWindowFocus();

        WindowManager.Instance.OnMainUI();

    }

    private QuestProperty GetSelectQuestProperty()
    {
        return QuestTable.GetTutorialProperty();
    }

    protected override void LoadQuestMap(string mapname) // 로드때 캐릭 관련 초기화 처리
    {
        // Tutorial maps live under Ch00, e.g. "Map01" loads "Ch00/Map01", and LoadDone runs once
        // the character positions are loaded.
        string name = string.Format("Ch00/{0}", mapname);
        DCSceneLoader.Instance.LoadCharacterPosition(name, LoadDone);
    }

    protected override void ReloadDone()
    {
        base.ReloadDone();       

        WindowManager.Instance.OnMainUI();

        // MySequence must be the TutorialModeSquence that LoadDone installs, because the as-cast
        // gives null otherwise.
        TutorialModeSquence _sequence = MySequence as TutorialModeSquence;
        _sequence.ReloadDone();
    }

    //기존 Reload에서 다른 처리를 할수 있다.
    public override void ReloadState(WorldManager.BattleMod mode)
    {
        base.ReloadState(mode);
    }

    public override bool CheckTutorialSequenceCondition(int group, int step)
    {
        return MySequence.CheckTutorialSequenceCondition(group, step);
    }
}
