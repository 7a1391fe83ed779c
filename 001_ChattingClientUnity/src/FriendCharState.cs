/*
 * Game state for a friend's character info: entry loads Player_Char_Info with FriendCharSequence
 * and adds window focus, and exit falls back and removes the prefab.
 */
using UnityEngine;

public class FriendCharState : GameState
{
    public FriendCharState()
    { }

    void Awake()
    {
        Statetype = StateType.Game_FriendCharInfoState;
        UIPrefabsName = "GameSquence/Player_Char_Info";

        PopupWindow = true;

    }

    public override void Enter()
    {
        SetUIPrefabs<FriendCharSequence>();
        AddWindowFocus();
    }

    public void showwindow()
    {
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
    }
}
