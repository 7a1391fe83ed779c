/*
 * Popup state that shows the guild support UI while active and removes it on exit.
 */
using UnityEngine;


public class SeizerGuildSupportState : GameState
{
	private void Awake()
	{
		Statetype = StateType.Game_SeizerGuildSupport;
		UIPrefabsName = "GameSquence/SeizerGuildSupport";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerGuildSupportSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
