/*
 * Game state for a friend's pet library: entry loads the PetBookUI_Ver01 prefab with
 * PetLibrarySequence and adds window focus, and exit falls back and removes it.
 */
using UnityEngine;

public class FriendPetLibraryState : GameState
{
    public FriendPetLibraryState()
    {
    }

    void Awake()
    {
        UIPrefabsName = "GameSquence/PetBookUI_Ver01";
        Statetype = StateType.Game_FriendPetLibraryState;

        PopupWindow = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<PetLibrarySequence>();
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
