/*
 * Defence quest condition: survive a time limit while no more than a set number of bots reach the
 * defended point. Start switches the world into the quest-defence battle mode, reads the time from
 * the first success ID and the allowed reach count from the first fail ID, so both lists must be
 * non-empty. Exit leaves the mode.
 */
using UnityEngine;


public class QuestConditionDefence : QuestCondition
{
	
	public QuestConditionDefence()
	{
		m_type = QuestDoneType.defence;
	}
	
	public override void Start()
	{
		WorldManager.Instance.SetBattleField( WorldManager.BattleMod.BattleMod_Quest_Defence);
		
		SetConditionNameList();
		
		//성공조건
		infoTime successInfo = new infoTime();
		successInfo.timeleft = m_successnameList[0];
		item = successInfo;
		
		//실패조건
		infoDefence failInfo = new infoDefence();
		
		failitem = failInfo;
		
		failInfo.count = 0;
		failInfo.max = m_failnameList[0];
		
		QuestManager.Instance.enabled = true;
	}

	public override void Exit()
	{
		base.Exit();
		
		WorldManager.Instance.RemoveBattleField( WorldManager.BattleMod.BattleMod_Quest_Defence);
	}
	
	
	public override MissionState CompleteCondition(object param) // 실패조건 체크
	{
		if( base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
		
		GameObject reachobj = null;
		
		if(param != null)
			reachobj = param as GameObject;
		
		// Every call advances the time info, whether or not a bot arrived.
		item.CountOne();
		
		if( reachobj != null)
		{
			// A bot parented under a Character rather than directly under WorldManager is removed
			// along with that parent; a bot without such a parent first notifies the
			// Botdestroyevnts listeners.
			if( reachobj.transform.parent != null && reachobj.transform.parent != WorldManager.Instance.transform)
			{	
				Character childOne = reachobj.transform.parent.GetComponent<Character>(); 
				
				WorldManager.Instance.RemoveCharacter(childOne);
				
				WorldManager.Instance.Mobpos.Monsters.RemoveAll( rhs => rhs == null ||rhs.bot == reachobj);
				
				GameObject.Destroy(reachobj.transform.parent.gameObject);
			}
			else
			{
				foreach (UIEventListener.VoidDelegate boteventDelegate in WorldManager.Instance.Botdestroyevnts)
                {
                    boteventDelegate.Invoke(reachobj);
                }
				
				WorldManager.Instance.Mobpos.Monsters.RemoveAll( rhs => rhs == null ||rhs.bot == reachobj);
				
				GameObject.Destroy(reachobj);
			}
			
			failitem.CountOne();
		}
						
		// Success is tested before failure, so when the timer completes on the same call as the
		// last allowed reach, the quest succeeds.
		if( item.Done )
			return MissionState.SUCCESS;
		
		if( failitem.Done )
			return MissionState.FAILED;
		
		return MissionState.NOTFinish;
	}
}
