/*
 * Game state for a non-friend's pet library popup. Enter loads PetBookUI_Ver01 with
 * PetLibrarySequence and focuses it, and Exit falls back and removes the prefab.
 */
using UnityEngine;

public class NotFriendPetLibraryState : GameState
{	
	// Use this for initialization
	void Awake ()
	{
		UIPrefabsName = "GameSquence/PetBookUI_Ver01";
		Statetype = StateType.Game_NotFriendPetLibraryState;
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<PetLibrarySequence>();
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
