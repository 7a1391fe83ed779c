/// <summary>
/// Game state for the PVP result screen: Enter loads PVP_ResultUI with its sequence and focuses it,
/// and Exit re-allows going back and removes it.
/// </summary>
public class PVPResultState : GameState
{
	private void Awake()
	{
		this.Statetype = StateType.Game_PVPResultUIState;
		this.UIPrefabsName = "GameSquence/PVP_ResultUI";
	}

	public override void Enter()
	{
		base.SetUIPrefabs<PVPResultUISequence>();
		base.AddWindowFocus();
	}

	public void showwindow()
	{
	}

	public override void Exit()
	{
		IngamePlay.Instance.CanGoBackMenu = true;
		WindowManager.Instance.FallBack();
		base.RemoveUIPrefabs();
	}
}
