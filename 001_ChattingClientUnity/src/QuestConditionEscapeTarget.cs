/*
 * Escape-boss condition that reuses QuestConditionKillTarget's start, target tracking and checks
 * unchanged, reporting only the escapeboss type.
 */
using UnityEngine;

public class QuestConditionEscapeTarget : QuestConditionKillTarget
{
	
	public QuestConditionEscapeTarget()
	{
		m_type = QuestDoneType.escapeboss;
	}
	
	public override void Start()
	{
		base.Start();
	}
	
	public override MissionState CompleteCondition(object param)
	{
		//fail state는 그대로 작동한다.
		return base.CompleteCondition(param);
	}
	
}
