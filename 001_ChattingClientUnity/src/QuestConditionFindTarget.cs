/*
 * Find-NPC condition. Start installs a quest place for the script's gradeIndex and, if fail IDs
 * exist, a time limit taken from the first one. Each check advances that timer and then takes its
 * result from QuestManager's place event for the same gradeIndex. Exit destroys the installed
 * place object.
 */
using UnityEngine;


public class QuestConditionFindTarget : QuestCondition
{
	public QuestConditionFindTarget()
	{
		m_type = QuestDoneType.findnpc;
	}
	
	public override void Start()
	{
		QuestManager.Instance.enabled = true;
		
		m_questtargetPos = Vector3.zero;
		
		SetConditionNameList();
		
		//실패정보
		if( m_failnameList != null && m_failnameList.Count > 0)
		{
			infoTime tempownerInfo = new infoTime();
			tempownerInfo.timeleft= m_failnameList[ 0 ];
			failitem = tempownerInfo;
		}
		
		m_placeObject = QuestManager.Instance.InstallQuestPlace(m_questscripdataInfo.gradeIndex, this );
	}
	
	public override Vector3 QuestTargetPos()
	{
		return QuestManager.Instance.GetQuestPlacePosisiton(m_questscripdataInfo.gradeIndex);
	}
	
	public override MissionState CompleteCondition(object param)
	{
		//실패체크
		//////////////
		if( base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
		
		// Without fail IDs there is no time limit, so only the place event decides.
		if ( failitem != null )
		{
			failitem.CountOne();
			
			if(failitem.Done)
			 	return MissionState.FAILED;
		}
		
		//성공체크
		/////
		return QuestManager.Instance.GetQuestPlaceEvent( m_questscripdataInfo.gradeIndex );
	}
	
	public override void Exit()
	{
		base.Exit();
		
		if ( m_placeObject != null )
			GameObject.Destroy( m_placeObject );
	}

}
