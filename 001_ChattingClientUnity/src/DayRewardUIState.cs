/*
 * Game state for the daily reward popup: entry loads the DayRewardUI prefab with its sequence,
 * takes window focus and hides the top panel's character info; exit falls back and removes the
 * prefab.
 */
using UnityEngine;

public class DayRewardUIState : GameState
{
    public DayRewardUIState()
    {
    }

    void Awake()
    {
        Statetype = StateType.Game_DayRewardUIState;
        UIPrefabsName = "GameSquence/DayRewardUI";

        PopupWindow = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<DayRewardUISequence>();

        ChangeWindowFocus();

        TopinfoPanel.Instance.m_CharacterInfo.SetActive(false);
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
