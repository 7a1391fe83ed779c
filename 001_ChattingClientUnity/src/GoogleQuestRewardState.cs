/*
 * Popup state for the Google quest reward window. Enter hides the top info camera and loads the
 * prefab with a GoogleQuestRewardSequence. Exit falls back, removes the prefab, leaves the camera
 * disabled and sets StopFight to true.
 */
using UnityEngine;


public class GoogleQuestRewardState : GameState
{
    void Awake()
    {
        Statetype = StateType.Game_GoogleQuestReward;
        UIPrefabsName = "GameSquence/GoogleQuest_Reward";
        PopupWindow = true;
    }

    public override void Enter()
    {
        TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
        this.SetUIPrefabs<GoogleQuestRewardSequence>();
        ChangeWindowFocus();
    }

    public void showwindow()
    {
    }

    public override void Exit()
    {
        TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
        WorldManager.Instance.StopFight = true;
    }
}
