/*
 * Popup game state for the "GameSquence/Victory_Renew" prefab with a PvpWinContinueSequence; Exit
 * falls back the window manager and removes the prefab.
 */
using UnityEngine;

public class PvpWinContinueState : GameState {

    void Awake()
    {
        Statetype = StateType.Game_WinContinueState;
        UIPrefabsName = "GameSquence/Victory_Renew";
        PopupWindow = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<PvpWinContinueSequence>();
 
        AddWindowFocus();
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
    }
}
