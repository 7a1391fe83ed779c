/*
 * Popup game state for the first quest result screen. Entering builds its UI from the named
 * prefab, stops combat and moves window focus. Exiting restores the previous window and removes
 * the UI, and Back is passed to that UI.
 */
using UnityEngine;

public class QuestResultFirstStageUIState : GameState
{
    void Awake()
    {
        Statetype = StateType.Game_QuestResultFirstStageUIState;
        UIPrefabsName = "GameSquence/QuestResultFirstStageUI";
        PopupWindow = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<QuestResultFirstStageUI>();
        WorldManager.Instance.StopFight = true;

        ChangeWindowFocus();
    }

    public void showwindow()
    {

    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }

    public override void ActionBackButton()
    {
        QuestResultFirstStageUI resultfirst = MySequence as QuestResultFirstStageUI;
        resultfirst.OnBack();
    }
}
