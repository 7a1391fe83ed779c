/*
 * Game state for the box-opening popup. Awake sets its state type and UI index 10, the same index
 * its sequence uses. Enter and showwindow both focus the window. Exit falls back in WindowManager
 * and returns the main character to its default state.
 */
using UnityEngine;

public class BomulBoxOpenUIState : GameState
{
	#region MemberFunction

	#region Constructor

	#endregion Constructor

	#region Property

	#endregion Property

	#region Method
	private void Awake()
	{
		Statetype = StateType.Game_BomulBoxOpenUIState;
		UIIndex = 10;
	}

	public override void Enter()
	{
		AddWindowFocus();
	}

	public void showwindow()
	{
		AddWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		WorldManager.Instance.MainCharacter.Machine.EnableDefaultState(StateGroupType.Character);

	}

	#endregion Method

	#endregion MemberFunction

	#region MemberVariable

	#endregion MemberVariable

}
