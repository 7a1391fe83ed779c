/*
 * Shows the seizer mission result screen. Enter loads its UI, hides the top info panel and stops
 * fighting. Exit clears the battle mode, falls back the window stack, removes the UI and restores
 * the top panel. Back returns to the seizer main state.
 */
using UnityEngine;

public class SeizerResultState : GameState 
{
	public enum FINISH_TYPE
	{
		SEIZER,
		PLUNDER,
		INVASION,
	}
	
	public SeizerResultState.FINISH_TYPE FinishType{get;set;}
	
	private void Awake()
	{
		Statetype = StateType.Game_SeizerResultState;
		UIPrefabsName = "GameSquence/SEIGER_Missin_Result";
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerResultSequence>();
		
		TopinfoPanel.Instance.gameObject.SetActive(false);
		
		WorldManager.Instance.StopFight = true;
		AddWindowFocus();
	}

	public override void Exit()
	{
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;
		
		WindowManager.Instance.FallBack();
		
		RemoveUIPrefabs();		
		TopinfoPanel.Instance.gameObject.SetActive(true);
	}

	public override void ActionBackButton()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_SeizerMainState);
	}
}
