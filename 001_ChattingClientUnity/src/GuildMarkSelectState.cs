/*
 * Popup game state for picking a guild mark. Enter loads the GuildMarkSelectSequence UI and takes
 * window focus, and Exit falls back the window stack and removes that UI.
 */
using UnityEngine;

public class GuildMarkSelectState : GameState {

    void Awake()
    {
        Statetype = StateType.Game_GuildMarkSelectState;
        UIPrefabsName = "GameSquence/Guild_MarkSelect";
        PopupWindow = true;
    }


    public override void Enter()
    {
        SetUIPrefabs<GuildMarkSelectSequence>();
        ChangeWindowFocus();
    }

    public void showwindow()
    { }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }

}
