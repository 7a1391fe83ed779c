/*
 * Game state for the sky loading screen: Enter hides the top info panel and loads the
 * LoadingSkySequence prefab with window focus added; Exit restores the panel and its camera, falls
 * back the window manager and removes the prefab.
 */
using UnityEngine;

public class LoadingSkyGameState : GameState
{	
	void Awake()
	{
        Statetype = StateType.Game_LoadingSkyState;
        UIPrefabsName = "GameSquence/Loading_BG_01";
	}
	
	public override void Enter ()
	{	
		TopinfoPanel.Instance.gameObject.SetActive(false);
		SetUIPrefabs<LoadingSkySequence>();
		AddWindowFocus();
	}
	
	public override void Exit()
	{		
		TopinfoPanel.Instance.gameObject.SetActive(true);
		TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
