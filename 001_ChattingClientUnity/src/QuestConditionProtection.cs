/*
 * Runs a protection quest. Start switches the world into the protection battle mode and starts a
 * timer from the first success object. Each check ticks the timer, and the quest succeeds once the
 * timer is done. Exit leaves the battle mode.
 */
using UnityEngine;


public class QuestConditionProtection : QuestCondition
{
	public QuestConditionProtection()
	{
		m_type = QuestDoneType.protection;
	}
	
	public override void Start()
	{
		WorldManager.Instance.SetBattleField(WorldManager.BattleMod.BattleMod_Quest_Protection);
		
		
		infoTime itemtype = new infoTime();
		itemtype.timeleft = this.m_questscripdataInfo.m_successObjects[0];
		
		item = itemtype;
		
		QuestManager.Instance.enabled = true;
	}
	
	public override void  Exit()
	{
		base.Exit();
		
		WorldManager.Instance.RemoveBattleField(WorldManager.BattleMod.BattleMod_Quest_Protection);
	}

	public override MissionState CompleteCondition (object param)
	{
		if(base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
		item.CountOne();
		
		if(item.Done)
		{
			return MissionState.SUCCESS;
		}


		return MissionState.NOTFinish;
	}
}
