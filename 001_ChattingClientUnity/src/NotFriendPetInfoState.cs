/*
 * Game state for a non-friend's pet info popup that uses the same Friend_Pet_Info prefab and
 * FriendPetInfoSequence. Exit falls back and removes the prefab.
 */
using UnityEngine;

public class NotFriendPetInfoState : GameState
{	
	// Use this for initialization
	void Awake ()
	{
		Statetype = StateType.Game_NotFriendPetInfoState;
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
