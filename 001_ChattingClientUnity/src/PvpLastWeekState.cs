/*
 * Popup state that shows the PvpLastWeekSequence UI with a focus change on Enter, and on Exit
 * falls back and removes it.
 */
using UnityEngine;

public class PvpLastWeekState : GameState 
{
	private void Awake()
	{
		Statetype = StateType.Game_PvpLastWeekState;
		UIPrefabsName = "GameSquence/PVP_Ranking_lastWeek";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<PvpLastWeekSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
