/*
 * Leads the player through a chain of quest places, one per ProgressQuestStep, with an optional
 * failure timer. Start installs the place for the current step. Each CompleteCondition call ticks
 * the timer, then asks QuestManager whether that place was reached, and on success advances the
 * step and installs the next place. The quest succeeds once no place exists for the next step, and
 * Exit destroys whichever place is still installed.
 */
using UnityEngine;




/// <summary>
/// 특정 장소로가서 완료됩니다.
/// </summary>
public class QuestConditionFindPlace : QuestCondition
{
	public QuestConditionFindPlace()
	{
		m_type = QuestDoneType.findplace;
	}
	
	
	public override void Start()
	{
		QuestManager.Instance.enabled = true;
		m_questtargetPos = Vector3.zero;
		
		SetConditionNameList();
		
		
		// The timer exists only when the fail list has an entry, and its first value becomes the
		// time left.
		if(m_failnameList != null && m_failnameList.Count > 0)
		{
			infoTime failTime = new infoTime();
			failTime.timeleft = m_failnameList[0];
			failitem = failTime;	
		}

		m_placeObject = QuestManager.Instance.InstallQuestPlace(QuestManager.Instance.ProgressQuestStep, this);
	}
	
	public override Vector3 QuestTargetPos ()
	{
		return QuestManager.Instance.GetQuestPlacePosisiton(QuestManager.Instance.ProgressQuestStep);
	}
	
	public override MissionState CompleteCondition (object param)
	{
		if(base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
		
		if(failitem != null)
		{
			failitem.CountOne();
			
			if(failitem.Done)
			{
				return MissionState.FAILED;
			}
		}		
							
		MissionState missionstate = QuestManager.Instance.GetQuestPlaceEvent(QuestManager.Instance.ProgressQuestStep);
		
		if(missionstate == MissionState.SUCCESS)
		{
			QuestManager.Instance.ProgressQuestStep ++;

			m_placeObject = QuestManager.Instance.InstallQuestPlace(QuestManager.Instance.ProgressQuestStep, this);
			if(m_placeObject == null)
			{
				return MissionState.SUCCESS;
			}
		}
					
		return MissionState.NOTFinish;
	}
	
	
	public override void Exit ()
	{
		base.Exit();
		
		if(m_placeObject != null)
		{
			GameObject.Destroy(m_placeObject);
		}
	}
	
}
