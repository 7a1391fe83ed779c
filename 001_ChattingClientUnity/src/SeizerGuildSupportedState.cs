/*
 * Popup state that shows the guild supported UI while active and removes it on exit.
 */
using UnityEngine;


public class SeizerGuildSupportedState : GameState
{
	private void Awake()
	{
		Statetype = StateType.Game_SeizerGuildSupported;
		UIPrefabsName = "GameSquence/SeizerGuildSupported";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerGuildSupportedSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
