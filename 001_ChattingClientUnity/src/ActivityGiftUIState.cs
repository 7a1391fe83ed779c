using UnityEngine;

// The gift box / activity window; TabType is the tab it opens on.
public class ActivityGiftUIState : GameState
{
	public ACTIVITYGIFT_TAB_TYPE TabType;

	void Awake()
	{
		UIPrefabsName	= "GameSquence/ActivityGiftUI";
		Statetype 		= StateType.Game_ActivityGiftUIState;
	}

	public override void Enter()
	{
		SetUIPrefabs<GameSeqence>();
		AddWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
