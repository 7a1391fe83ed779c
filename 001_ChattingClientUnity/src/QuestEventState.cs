/*
 * Quest play state for event quests. Enter picks the quest named by the event mode table and sets
 * it in QuestManager before the base entry. Maps are then loaded from the QuestEvent folder.
 */
using UnityEngine;

public class QuestEventState : QuestPlayState 
{
	private const string EventScriptFolder = "QuestEvent/";

	QuestProperty m_eventquestProperty;
	
	private void Awake()
	{
		Statetype = StateType.Game_QuestEventState;
		UIIndex = 0;
		UIPrefabsName = "GameSquence/PVP_Packet";		
	}
	
	public override void Enter()
	{
		// With no matching quest ID, Enter returns before base.Enter, so no map or UI loads.
		m_eventquestProperty = Table<QuestTable, QuestProperty>.TableList.Find(x => x.ID == NonePropertyTable<QuestEventModeTable>.Instacne.QuestID);
		
		if(m_eventquestProperty == null)
			return;
		
		QuestManager.Instance.ConditionList = m_eventquestProperty.ConditionList;
		QuestManager.Instance.selectedquest = m_eventquestProperty;

		base.Enter();

		SetUIPrefabs<PvpPacketSequence>();
		
		SetMapEffect();
	}
	
	/// <summary>
	/// A mapname M resolves to QuestEvent/M.
	/// </summary>
	protected override void LoadQuestMap(string mapname)
	{
		string path = string.Format("{0}{1}", EventScriptFolder, mapname);
		DCSceneLoader.Instance.LoadCharacterPosition( path, LoadDone);
	}

	public override void Exit()
	{
		base.Exit();
		
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}


}
