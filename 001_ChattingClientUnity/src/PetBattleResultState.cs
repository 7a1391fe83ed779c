/*
 * Shows and focuses the pet PvP result UI on Enter; Exit pops the window stack and removes the UI.
 */
using UnityEngine;
using nTypesID;

public class PetBattleResultState : InGameState
{
    public PetBattleResultState ()
    {
    }

    void Awake()
    {
		Statetype = StateType.Game_PetBattleResultState;
		UIPrefabsName        = "GameSquence/Pet_PVP_Result";
	}

    public override void Enter()
    {
        SetUIPrefabs<PetBattleResultSequence>();
        AddWindowFocus();
    }

    public override void Exit()
    {
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
    }
}
