/*
 * Game state for the stage info popup: Awake sets its type, prefab path and popup flag, Enter
 * creates the StageSelectInfoSequence UI and moves focus, and Exit falls back focus and removes
 * it.
 */
using UnityEngine;

public class StageSelectInfoState : GameState {
    private void Awake()
    {
        Statetype = StateType.Game_StageSelectInfoState;
        UIPrefabsName = "GameSquence/StageSelectInfoPopup";
        PopupWindow = true;
    }

    public override void Enter()
    {

        SetUIPrefabs<StageSelectInfoSequence>();
        ChangeWindowFocus();
    }


    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }
}
