/*
 * State for the 1-vs-1 PvP UI sequence. Outside the village, Enter runs the base entry, resets the
 * top timer and defers InitPrefabs to the load-done callback. In the village it sets PvP party
 * mode and shows the UI at once.
 */
using UnityEngine;

public class PvpBattleModeState : InGameState 
{  	
	private void Awake()
	{
		Statetype = StateType.Game_PvpBattleModeState;
		UIPrefabsName = "GameSquence/PVP_1vs1";
	}

	public override void DataReset()
	{
		base.DataReset();
		Enter();
	}
	
	public override void Enter()
	{
		if(DCSceneLoader.Instance.LoadStageName != DCSceneLoader.VILLAGE_NAME)
		{
			base.Enter();
			TopinfoPanel.Instance.ResetTimer();
			m_LoadDoneCallBack = InitPrefabs;
		}
		else
		{
			InitPrefabs();
		}
	}

	private void InitPrefabs()
	{
		PartyManager.Instance.ModState = PartyManager.SELECT_MODE_STATE.PVP;
		SetUIPrefabs<PvpBattleModeSequence>();
		AddWindowFocus();
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
