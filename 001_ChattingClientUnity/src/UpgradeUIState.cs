/*
 * Upgrade UI state whose Enter focuses the upgrade window, changing focus when opened as a sub
 * window and adding focus otherwise; Exit falls back, then restores the main character's default
 * character state.
 */
using UnityEngine;

public class UpgradeUIState : GameState
{
	public UpgradeUIState()
		: base()
	{

	}

    private void Awake()
    {
        Statetype = StateType.Game_UpgradeUIstate;
        UIIndex = (int)WindowManager.WINDOWINDEX.UI_UPGRADE;
    }

	public override void Enter()
	{
        if (SubWindow)
        {
            WindowManager.Instance.ChangeWindowFocus((int)WindowManager.WINDOWINDEX.UI_UPGRADE);
        }
        else
        {
            AddWindowFocus();
        }
	}

	public void showwindow()
	{
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
        WorldManager.Instance.MainCharacter.Machine.EnableDefaultState(StateGroupType.Character);
	}
}
