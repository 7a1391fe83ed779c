/*
 * Game state whose Enter loads the "GameSquence/PVP_Fight" prefab with a PvpBattleInfoSequence and
 * adds window focus. Exit calls WindowManager.FallBack and then removes the prefab.
 */
using UnityEngine;

public class PvpBattleInfoState : InGameState
{
    void Awake()
    {
        Statetype = StateType.Game_PvpBattleInfoState;
        UIPrefabsName = "GameSquence/PVP_Fight";
    }

    public override void Enter()
    {
        InitPrefabs();
    }

    void InitPrefabs()
    {
        SetUIPrefabs<PvpBattleInfoSequence>();
        AddWindowFocus();
    }

    public override void Exit()
    {
        // 창닫기 재설정.
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
    }
}
