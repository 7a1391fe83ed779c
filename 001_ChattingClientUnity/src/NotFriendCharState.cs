/*
 * Game state for a non-friend's character info, using the same Player_Char_Info prefab and
 * FriendCharSequence as the friend view, under its own state type.
 */
using UnityEngine;

public class NotFriendCharState : GameState
{
    public NotFriendCharState()
    { }

    void Awake()
    {
        Statetype = StateType.Game_NotFriendCharInfoState;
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
