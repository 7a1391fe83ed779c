/*
 * Kill-count condition that also points the player at the nearest living enemy. Start sets the
 * kill target from the first success ID and an optional time limit from the first fail ID. Each
 * CompleteCondition call advances that timer and counts non-tower deaths passed in as a DeadState.
 * QuestTargetPos repeats its search for the nearest enemy at most once per second, unless a death
 * resets the timer.
 */
using UnityEngine;

public class QuestConditionKillAll : QuestCondition_FindMonster
{
	const float CHECKTIME = 1.0f;
	
	BotManager m_botManager;
	
	float m_checkTime = 0.0f;
	
	infoTime m_timeinfo;
	public infoTime info
	{
		get{ return m_timeinfo;}
	}
	
	public QuestConditionKillAll()
	{
		m_type = QuestDoneType.killall;
	}
	
	public override void Start()
	{
		base.Start();
		
		infoItem killEnemy = new infoItem();
		item = killEnemy;
		killEnemy.count = 0;
		
		
		SetConditionNameList();
		
		QuestManager.Instance.enabled = true;
		
		
		//성공정보
		if( m_successnameList == null || m_successnameList.Count <= 0)
		{
			killEnemy.max = WorldManager.Instance.EnemyCount; //전부
		}
		else 
		{
			int challengeNum = m_successnameList[0]; 
			if(challengeNum == 0)//0
			{
				killEnemy.max = WorldManager.Instance.EnemyCount; //전부
			}
			else
			{
				killEnemy.max = ( challengeNum < 0 )?challengeNum + WorldManager.Instance.EnemyCount:challengeNum ; //지정수만큼
			}
		}
	
		//실패정보
		if( m_failnameList != null && m_failnameList.Count > 0)
		{
			m_timeinfo=null;
			m_timeinfo = new infoTime();
			
			m_timeinfo.timeleft = (float)m_failnameList[0];
			
			failitem = m_timeinfo;
		}
		m_botManager = MouseInput.Instance.Botmanager;
		
		m_checkTime = 0.0f;
		
		m_questtargetPos = Vector3.zero;
		
		ResetFindMonster();
	}
	
	public override MissionState CompleteCondition(object param)
	{
		//실패체크
		//////////////
		if( base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
		
		if ( failitem != null )
		{
			failitem.CountOne();
			
			if( InitDataFunc2 != null)
				InitDataFunc2(failitem.InfoText);
			
			if(failitem.Done)
			 	return MissionState.FAILED;
		}
		
		DeadState info = param as DeadState;
		
		if( info == null)
			return MissionState.NOTFinish;
		
		// Losing the tracked enemy zeroes the cache and the timer, so the next QuestTargetPos call
		// picks a new enemy at once.
		if( m_findCharacter != null && m_findCharacter == info.Owner)
		{
			m_questtargetPos = Vector3.zero;
			m_checkTime = 0.0f;
		}
		
		if(info.Owner != null)
		  	  m_findmonsterList.RemoveAll( x => x.ownercharacter == info.Owner);
		
		//타워면 카운트 안올림
		if(info.Owner != null && info.Owner.Property.TowerKind != TOWER_KIND.NONE)
			return MissionState.NOTFinish;
		
		item.CountOne();
		
		if(item.Done)
			return MissionState.SUCCESS;
		
		return MissionState.NOTFinish;
	}
	
	public override Vector3 QuestTargetPos()
	{
		// Throttle: while the timer is positive, the last found position is returned; otherwise
		// the timer is set to one and a fresh search runs. With no bots left, the stored
		// m_findPosition is returned.
		m_checkTime -= Time.deltaTime;
		
		if( m_checkTime > 0.0f) //0.0f 보다 작을때 케릭터 정보 갱신
		{
			if( m_botManager.ChracterList == null || m_botManager.ChracterList.Count == 0)
				return m_findPosition;
				
			return m_findTranform == null ? Vector3.zero : m_findTranform.position;
		}
		
		m_checkTime = 1.0f;
		
		return GetMobPosition();
	}
	
	Vector3 GetMobTransform()
	{
		Character findcharacter = null;
		float	mindist = float.MaxValue;
		
		m_findCharacter = null;
		
		foreach( Character c in m_botManager.ChracterList)
		{
			if( c== null)
				continue;
			
			if( c.Property.TowerKind != TOWER_KIND.NONE)
				continue;
			
			// Squared distance is enough to pick the nearest enemy and avoids a square root.
			float currentdist = Vector3.SqrMagnitude( OwnerTransform.position - c.transform.position);
			
			if( currentdist < mindist )
			{
				mindist = currentdist;
				findcharacter = c;
			}
		}
		
		m_findCharacter = findcharacter;
		
		m_findTranform = findcharacter.transform;
		
		return m_findTranform.position;
	}
}
