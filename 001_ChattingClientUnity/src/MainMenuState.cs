/*
 * Menu state that loads the main_menu scene each time it is entered.
 */
using UnityEngine;

public class MainMenuState : GameState
{
    void Awake()
    {
        this.Statetype = StateType.Game_maintitle;
    }

    public override void Enter()
    {
        Application.LoadLevel("main_menu");
    }

    public override void Exit()
    {
    }

    void Update()
    {
    }
}
