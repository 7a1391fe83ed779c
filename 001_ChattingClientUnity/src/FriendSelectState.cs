/*
 * Popup game state for the friend-select UI: entering builds and focuses its window, and leaving
 * restores the previous window, removes the UI and sets the world's stop-fight flag.
 */
using UnityEngine;

public class FriendSelectState : GameState
{
    void Awake()
    {
        Statetype = StateType.Game_FriendSelectUIState;
        UIPrefabsName = "GameSquence/FriendSelect";
        PopupWindow = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<FriendSelectSequence>();
        ChangeWindowFocus();
    }

    public void showwindow()
    {
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
        WorldManager.Instance.StopFight = true;
    }
}
