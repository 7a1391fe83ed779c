/*
 * Enter disables the top info UI camera and builds MissionRewardInfoSequence as a popup. Exit
 * re-enables the camera, restores window focus, removes the prefab and sets WorldManager's
 * StopFight.
 */
using UnityEngine;

public class MissionRewardInfoState : GameState
{
	void Awake()
	{
		Statetype		= StateType.Game_MissionRewardInfoState;
		UIPrefabsName	= "GameSquence/MissionRewardInfo";
		PopupWindow 	= true;
	}
	
	// Use this for initialization
	public override void Enter()
	{
		TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
		
		this.SetUIPrefabs<MissionRewardInfoSequence>();
		ChangeWindowFocus();
	}
	
	public void showwindow()
	{
	}

	public override void Exit()
	{
		TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
		WindowManager.Instance.FallBack();

		RemoveUIPrefabs();
		WorldManager.Instance.StopFight = true;
	}
}
