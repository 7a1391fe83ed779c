/*
 * Opens the mission window with window focus. Enter passes the tab set through TabType to the
 * created MissionUISequence, and DataReset rebuilds that sequence for its current tab. Exit
 * restores focus and removes the prefab.
 */
using UnityEngine;

public class MissionUIState :  GameState 
{
	public MISSION_TYPE				TabType
	{
		set
		{
			m_tabType = value;
		}
	}
	
	MISSION_TYPE					m_tabType;
	
	public bool						IsSend;
	
	void Awake()
	{
		UIPrefabsName	= "GameSquence/MissionUI";
		Statetype 		= StateType.Game_MissionUIState;
	}
	
	public override void DataReset()
	{
		// The cast assumes MySequence is a MissionUISequence; any other type makes the cast yield
		// null.
		base.DataReset();
		(MySequence as MissionUISequence).Init((MySequence as MissionUISequence).TabType);
	}
	
	// Use this for initialization
	public override void Enter()
	{
		MissionUISequence ms = this.SetUIPrefabs<MissionUISequence>();
		ms.TabType = m_tabType;
		AddWindowFocus();
	}
	
	public void showwindow()
	{
	}
	
	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
