/*
 * Popup state for the member management window. m_MemberInfo holds the member being managed and
 * must be set before the window activates, because GuildManagementSequence reads it then.
 */
using UnityEngine;

public class GuildManagementState : GameState
{
    public GuildMemberInfo m_MemberInfo;
	private void Awake()
	{
		Statetype = StateType.Game_GuildManagementState;
		UIPrefabsName = "GameSquence/Guild_Management";
		PopupWindow = true;
    }
    // 상태 진입시 처리 함수
    public override void Enter()
    {
        SetUIPrefabs<GuildManagementSequence>();
        ChangeWindowFocus();
    }
    public void showwindow()
    {
    }
    // 상태 탈출시 처리 함수
    public override void Exit()
    {
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }
}
