using UnityEngine;


public class SeizerMedalState : GameState
{
	private void Awake()
	{
		Statetype = StateType.Game_SeizerMedalState;
		UIPrefabsName = "GameSquence/Seizer_medal_list";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerMedalSequence>();
		ChangeWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
