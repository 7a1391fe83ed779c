/*
 * Game state for the friend home popup. Enter loads the FriendHome prefab with FriendHomeSequence,
 * shows the lobby object and hides backgrounds. Exit falls back and removes the prefab.
 */
using UnityEngine;

public class FriendHomeState : GameState
{	
	// Use this for initialization
	void Awake ()
	{
		Statetype = StateType.Game_FriendHomeState;
		UIPrefabsName = "GameSquence/FriendHome";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<FriendHomeSequence>();
		AddWindowFocus();
		
		LobbyObject.MyObject.SetActive(true);
		MainBackground.Instance.AllBackGround(false);
		WindowManager.ObjTransparentBack.SetActive(false);
		WindowManager.Instance.AddNoneUIBack(Statetype);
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
