/*
 * Popup state for tower pet management. Enter loads its UI, registers a back entry with no UI for
 * this state, takes focus and hides the seizer main state's main object. Exit falls back, removes
 * the UI and shows that object again. Both toggles are skipped if the main state cannot be found.
 */
using UnityEngine;

public class SeizerTowerPartyAdminState : GameState 
{
	bool m_IsMissionReady;
	
	public bool IsMissionReady
	{
		get { return m_IsMissionReady; }
		set { m_IsMissionReady = value; }
	}
	
	private void Awake()
	{
		Statetype	= StateType.Game_SeizerPetAdmin;
		UIPrefabsName = "GameSquence/SEIGER_Pet_Manage";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<SeizerTowerPartyAdminSeqence>();
		
		WindowManager.Instance.AddNoneUIBack(Statetype);
		ChangeWindowFocus();

		SeizerMainState mainstate	= Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		if(null != mainstate)
			mainstate.SetMainObject(false);
	}
	
	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
		SeizerMainState mainstate	= Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		if(null != mainstate)
			mainstate.SetMainObject(true);
	}
}
