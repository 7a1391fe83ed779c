/*
 * Defines a deliver-type quest condition whose check fails only when the base check fails and
 * otherwise stays NOTFinish.
 */
using UnityEngine;





public class QuestConditionCollectItem : QuestCondition
{
	
	public QuestConditionCollectItem()
	{
		m_type = QuestDoneType.deliver;
	}
	
	public override void Start()
	{
		
		
	}

	public override MissionState CompleteCondition (object param)
	{
		if(base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;

		return MissionState.NOTFinish;
	}
	
}
