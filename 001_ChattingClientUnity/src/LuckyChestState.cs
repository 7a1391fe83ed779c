/*
 * Game state for the lucky chest screen. It disables the top info camera while active and loads
 * the LuckyChestSequence prefab with changed window focus; Exit reverses this, falls back the
 * window manager and removes the prefab.
 */
using UnityEngine;

public class LuckyChestState : GameState
{
    void Awake()
    {
        Statetype = StateType.Game_LuckyChestState;
        UIPrefabsName = "GameSquence/LuckyChest";
    }

	public override void Enter ()
	{
		TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
        SetUIPrefabs<LuckyChestSequence>();
		ChangeWindowFocus();
	}
	
	public void showwindow(){
	}

    public override void Exit()
    {
        TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }

}
