using UnityEngine;

/// <summary>
/// 길드심장기부 UI
/// </summary>
public class GuildDonationHeartState : GameState
{
	/// <summary>
	/// Popup state: the donation UI opens over the current window instead of replacing it.
	/// </summary>
	private void Awake()
	{
		Statetype = StateType.Game_GuildDonationHeartState;
		UIPrefabsName = "GameSquence/Guild_DonationHeart";
		PopupWindow = true;
	}
		// 상태 진입시 처리 함수
	public override void Enter()
	{		
		SetUIPrefabs<GuildDonationHeartSequence>();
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
