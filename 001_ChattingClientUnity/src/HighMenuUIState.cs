/*
 * Popup state that pauses the game while the high menu is open. Enter sets the time scale to 0 and
 * builds the HighMenuUISequence UI. Exit falls back the window and sets the time scale back to 1.
 */
using UnityEngine;

public class HighMenuUIState : GameState
{
	private bool m_IsRetry;
	/// <summary>
	/// Written by HighMenuUISequence.SetDoModal before the confirm dialog opens.
	/// </summary>
	public bool IsRetry { get { return m_IsRetry; }  set { m_IsRetry = value; } }

	void Awake()
	{
		Statetype = StateType.Game_HightMenuUIState;
		PopupWindow = true;
		UIPrefabsName = "GameSquence/HighMenuUI";
	}

	public override void Enter()
	{
		// Pausing comes before the UI is built, so gameplay stops while the menu is showing.
		Time.timeScale = 0.0f;

		this.SetUIPrefabs<HighMenuUISequence>();

		WindowFocusOnly(); 
	}

	public override void DataReset()
	{
		base.DataReset();

		WindowManager.SetTransparentBack(Statetype, MySequence.gameObject);
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();

		RemoveUIPrefabs();

		Time.timeScale = 1.0f;
	}
}
