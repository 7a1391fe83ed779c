/*
 * Popup game state for creating a guild. Awake sets the state type, prefab path and popup flag.
 * Enter loads the GuildCreateSequence UI and moves window focus to it, and Exit falls back the
 * window stack before removing that UI.
 */
using UnityEngine;

public class GuildCreateState : GameState
{

    public string m_GuildName = string.Empty;
    public string m_GuildIntroduction = string.Empty;

    void Awake()
    {
        Statetype = StateType.Game_GuildCreateState;
        UIPrefabsName = "GameSquence/Guild_Creat";
        PopupWindow = true;
    }

    public void InitMarkIndex()
    {
        // Resets the selected mark to the ID of the first mark table row, so it needs a table with
        // at least one row.
        SingletonMonoBehaviour<GuildManager>.Instance.SelectGuildMarkIndex = Table<GuildMarkTable, GuildMarkProperty>.TableList[0].ID;
    }

    public override void Enter()
    {
        SetUIPrefabs<GuildCreateSequence>();
        ChangeWindowFocus();
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }
}
