/*
 * Shows the unlimited mode result UI. Exit re-enables going back to the menu, falls back the
 * window and removes the UI, and the back button returns play to the in-game state.
 */
using UnityEngine;

public class UnlimitedResultState : GameState
{
    public UnlimitedResultState()
        : base()
    {

    }

    private void Awake()
    {
        Statetype = StateType.Game_UnlimitedResultState;
        UIPrefabsName = "GameSquence/PVP_Unlimited_ResultUI";
    }

    public override void Enter()
    {
        SetUIPrefabs<UnlimitedResultSequence>();
        AddWindowFocus();
    }

    public override void Exit()
    {
        IngamePlay.Instance.CanGoBackMenu = true;

        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
    }

    //게임복귀
    public override void ActionBackButton()
    {
        IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
    }

}
