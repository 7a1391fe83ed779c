/*
 * Popup state for the total ranking list. Enter loads its UI and changes window focus, and Exit
 * falls back and removes the UI.
 */
using UnityEngine;

public class SeizerTotalRankingState : GameState 
{
	private void Awake()
	{
		Statetype	= StateType.Game_SeizerTotalRankingState;
		UIPrefabsName = "GameSquence/Base_Ranking_list";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<SeizerTotalRankingSequence>();
		ChangeWindowFocus();
	}
	
	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
