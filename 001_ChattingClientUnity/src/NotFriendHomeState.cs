/*
 * The same FriendHome popup as FriendHomeState, but under the not-friend state type. Enter and
 * Exit run the base behaviour.
 */
using UnityEngine;

public class NotFriendHomeState : FriendHomeState
{	
	// Use this for initialization
	void Awake ()
	{
		Statetype = StateType.Game_NotFriendHomeState;
		UIPrefabsName = "GameSquence/FriendHome";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		base.Enter();
	}
	
	public void showwindow()
	{
	}	
	
	public override void Exit()
	{
		base.Exit();
	}
}
