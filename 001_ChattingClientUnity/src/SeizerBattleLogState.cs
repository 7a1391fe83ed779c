/*
 * Popup state that shows the defense record UI while active, then falls back the window stack and
 * removes it on exit.
 */
using UnityEngine;


public class SeizerBattleLogState : GameState
{
	private void Awake()
	{
		Statetype = StateType.Game_SeizerBattleLog;
		UIPrefabsName = "GameSquence/SEIGER_Defense_Record";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerBattleLogSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
