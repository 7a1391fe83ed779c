/*
 * Popup state for the game options window. Awake sets its state type, prefab path and popup flag.
 * Enter loads the prefab with a GameOptionUISequence, takes window focus and sets StopFight.
 * DataReset rebuilds the sequence's current tab. Exit undoes these steps and re-enables the top
 * info camera.
 */
using UnityEngine;

public class GameOptionUIState : GameState{

	public enum TABTYPE
	// 옵션UI Tab에 대해서 정의
	{
		LANGUAGE,
        SETTINGS,
		SOCIAL,
		CUSTOMERCENTER,
	}
	void Awake(){
		Statetype = StateType.Game_GameOptionUIState;
		
		UIPrefabsName = "GameSquence/GameOptionUI2";
		PopupWindow = true;
	}
	
	public TABTYPE tabType;
	
	public override void Enter(){
		GameOptionUISequence GOUS = SetUIPrefabs<GameOptionUISequence>();
		ChangeWindowFocus();
		
		WorldManager.Instance.StopFight = true;
	}

	public void showwindow(){
	}

	public override void DataReset(){
		GameOptionUISequence GOUS = MySequence as GameOptionUISequence;

		// Needs Enter to have run first, so that MySequence holds the GameOptionUISequence.
		GOUS.InitTab(GOUS.CurrentTab);
	}
	
	
	public override void Exit(){
		WindowManager.Instance.FallBack();
		WorldManager.Instance.StopFight = false;
		RemoveUIPrefabs();
		TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
	}
	


}
