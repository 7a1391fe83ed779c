/*
 * Popup state for tower info. Enter loads its UI and changes window focus, and Exit falls back and
 * removes the UI. TYPE stores one of five tower modes.
 */
using UnityEngine;

public class SeizerTowerInfoState : GameState 
{
	public enum TowerTYPE
	{
		NORMAL,
		RECOVER,
		UPGRADE,
		PETSET,
		RANK,
	}

	public SeizerTowerInfoState.TowerTYPE TYPE{get;set;}

	private void Awake()
	{
		Statetype	= StateType.Game_SeizerTowerInfo;
		UIPrefabsName = "GameSquence/SEIGER_Position_Info";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SetUIPrefabs<SeizerTowerInfoSequence>();
		ChangeWindowFocus();

	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
