/*
 * Popup state that shows the attack record UI while active, then falls back the window stack and
 * removes it on exit.
 */
using UnityEngine;


public class SeizerAttackRecordState : GameState
{
	private void Awake()
	{
		Statetype = StateType.Game_SeizerAttackRecordState;
		UIPrefabsName = "GameSquence/SEIGER_Attack_Record";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerAttackRecordSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
