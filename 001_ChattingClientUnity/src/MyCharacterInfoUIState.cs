/*
 * Enter builds MyCharacterInfoUISequence and adds window focus. Exit restores focus and removes
 * the prefab.
 */
using UnityEngine;

public class MyCharacterInfoUIState :  GameState 
{
	void Awake()
	{
		Statetype 		= StateType.Game_MyCharacterInfoUIState;
		UIPrefabsName	= "GameSquence/MyCharacterInfoUI";
	}
	
	// Use this for initialization
	public override void Enter()
	{
		this.SetUIPrefabs<MyCharacterInfoUISequence>();
		AddWindowFocus();
	}
	
	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
