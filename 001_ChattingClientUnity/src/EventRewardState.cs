/*
 * Game state for the event reward popup: it disables the top info camera while open and re-enables
 * it on exit, then, after removing the prefab, sets the world manager's StopFight flag.
 */
using UnityEngine;

public class EventRewardState : GameState
{

    public EventRewardState()
    {
    }

    void Awake()
    {
        Statetype = StateType.Game_EventReward;
        UIPrefabsName = "GameSquence/Event_Reward";
        PopupWindow = true;
    }

    public override void Enter()
    {
        ((TopinfoPanel.Instance.TopInfoUICamera)).enabled = false;
        SetUIPrefabs<EventRewardSequence>();
        ChangeWindowFocus();
    }
    public void showwindow()
    {
    }

    public override void Exit()
    {
        ((TopinfoPanel.Instance.TopInfoUICamera)).enabled = true;
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();

        WorldManager.Instance.StopFight = true;
    }
}
