/*
 * Game state for the battle-log window: Enter hides the top-info camera, and Exit restores it,
 * falls back one window and puts the main character back into its default state.
 */
using UnityEngine;

public class BattleLogUIState : GameState
{
	private void Awake() 
	{
		Statetype = StateType.Game_BattleLogUIState;
		UIIndex	  = 8;
	}
	
	public override void Enter()
	{
		TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
		AddWindowFocus();
	}
	
	public override void Exit()
	{
		TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
		WindowManager.Instance.FallBack();
	
		WorldManager.Instance.MainCharacter.Machine.EnableDefaultState( global::StateGroupType.Character );
	}
}
