/*
 * Opens the character info window in the admin unlimited inventory mode and shows one character in
 * it. Enter builds the UI and points its first tab at the chosen character, while Exit resets the
 * selection for the next entry and tears the UI down.
 */
using UnityEngine;

public class AdminUnlimitedState : GameState
{
    public int ViewCharacterIndex { get; set; }
    public CharacterProperty characterProperty { get; set; }

    public int UniqueFirstTab;
    public int FirstTab { get; set; }
    public newInventory.TabType TabType { get; set; }

    void Awake()
    {
        Statetype = StateType.Game_AdminUnlimited;
        UIPrefabsName = "GameSquence/Char_Info_New";
    }

    public override void Enter()
    {
        newInventory info = SetUIPrefabs<newInventory>();

        CharacterAdmin chaActive = info.m_Tabs[0] as CharacterAdmin;
        chaActive.InvenType = CharacterAdmin.INVEN_TYPE.Admin_Unlimited;
        // A ViewCharacterIndex of 0 means no character was chosen, so the leader character's index
        // is shown instead.
        chaActive.ViewCharacterIndex = ViewCharacterIndex == 0 ? cPacketManager.Instance.GetUserInfoResult().GetLeaderCharacterDataInfo().Index : ViewCharacterIndex;
        FirstTab = 0;
        AddWindowFocus();
    }

    public override void Exit()
    {
        ViewCharacterIndex = 0;
        TabType = newInventory.TabType.CharacterAdmin;
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();
    }
}
