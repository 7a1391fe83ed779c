using UnityEngine;

/// <summary>
/// Choosing or buying the hero while in town. Its screen is the scene's window 4, run by
/// CharacterSelectInTownUIState.
/// </summary>
public class CharacterSelectInTown : GameState
{
	void Awake()
	{
		Statetype = StateType.Game_CharacterSelectInTown;
		// Same index as CharacterSelectInTownUIState (4).
		UIIndex = 4;
	}

	public override void Enter()
	{
		AddWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
	}
}
