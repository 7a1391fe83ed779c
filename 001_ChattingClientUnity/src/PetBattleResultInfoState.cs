/*
 * Shows the pet-battle result info screen. The top info panel is hidden while the screen is
 * active, including after DataReset, and shown again on Exit. Exit also re-enables going back to
 * the menu and pops the window stack. The back button returns to the main in-game state.
 */
using UnityEngine;
using nTypesID;

public class PetBattleResultInfoState : GameState
{
	#region ==============================Event Variable
	#endregion
	#region ==============================NonEventVariable
	#endregion
	
	#region ==============================Event Fuction
	#endregion
	
    public PetBattleResultInfoState ()
    {
    }

    void Awake()
    {
		Statetype = StateType.Game_PetBattleResultInfoState;
		UIPrefabsName        = "GameSquence/PetBattleResultUI";
	}

    public override void Enter()
    {
        TopinfoPanel.Instance.gameObject.SetActive(false);
        SetUIPrefabs<PetBattleResultInfoSequence>();
        AddWindowFocus();
    }

    public override void Exit()
    {
		IngamePlay.Instance.CanGoBackMenu = true;
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();

        TopinfoPanel.Instance.gameObject.SetActive(true);
    }

    public override void DataReset()
	{
        base.DataReset();
        TopinfoPanel.Instance.gameObject.SetActive(false);
    }

    public override void ActionBackButton()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }
}
