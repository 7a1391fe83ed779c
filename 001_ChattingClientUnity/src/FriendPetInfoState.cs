/*
 * Game state for a friend's pet info popup. Enter loads the Friend_Pet_Info prefab with
 * FriendPetInfoSequence and focuses it, and Exit falls back and removes the prefab.
 */
using UnityEngine;

public class FriendPetInfoState : GameState
{	
	// Use this for initialization
	void Awake ()
	{
		Statetype = StateType.Game_FriendPetInfoState;
		UIPrefabsName = "GameSquence/Friend_Pet_Info";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<FriendPetInfoSequence>();
		AddWindowFocus();
	}
	
	public void showwindow()
	{

	}	
	
	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
