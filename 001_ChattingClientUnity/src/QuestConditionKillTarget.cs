/*
 * Kill-target condition where every ID in the success list names a monster that must die. Start
 * pairs each ID with a distinct spawn entry from Mobpos and sets a progress counter whose max is
 * the number of IDs. It also adds an optional time limit from the first fail ID. CompleteCondition
 * consumes the dead character's ID, and QuestMovePos guides the player to the nearest remaining
 * target.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestConditionKillTarget : QuestCondition
{
	private infoDefence m_infoCount;
	
	public QuestConditionKillTarget()
	{
		m_type = QuestDoneType.killboss;
	}
	List<Monster> m_targetMonster = new List<Monster>();
	
	public override void Start()
	{
		QuestManager.Instance.enabled = true;
		
		SetConditionNameList();
		
		infoDefence temp = new infoDefence();
		m_infoCount = temp;
		
		temp.count = 0;
		temp.max = m_successnameList.Count;
		
		//실패정보
		if( m_failnameList != null && m_failnameList.Count > 0)
		{
			infoTime tempownerInfo = new infoTime();
			tempownerInfo.timeleft= m_failnameList[0];
			failitem = tempownerInfo;
		}
		
		m_targetMonster.Clear();
		foreach( int successMobId in m_successnameList)
		{
			int monID = successMobId;
			// The Contains check makes two equal IDs bind two different spawn entries; an ID with
			// no free entry adds null, which QuestMovePos later removes.
			Monster mon = WorldManager.Instance.Mobpos.Monsters.Find( x => (x.ID== monID && !m_targetMonster.Contains(x)));
			m_targetMonster.Add( mon);
		}
	}
	
	public bool IsTargetMonster(Monster mon)
	{
		return m_targetMonster.Contains( mon);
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
			
			if(failitem.Done)
			 	return MissionState.FAILED;
		}
		
		//성공조건체크
		///////////////
		if(param==null) //파라미터가 비어있으면
			return MissionState.NOTFinish;
		
		DeadState info = param as DeadState; //캐스팅
		
		if(info==null)
			return MissionState.NOTFinish;
		
		Character targetowner = info.Owner;
		
		MissionState reachSuccState = targetowner != null ? CheckSuccessnameList(targetowner.Property.ID) : MissionState.NOTFinish;
		
		if( targetowner != null)
			m_targetMonster.RemoveAll( x => x.ownercharacter == targetowner);
		
		// Progress equals the number of targets killed. Example: three IDs with one still listed
		// give a count of 2.
		if( m_infoCount.count != ( m_infoCount.max - m_successnameList.Count))
		{
			m_infoCount.count = ( m_infoCount.max - m_successnameList.Count);
		}
		return reachSuccState;
	}
	
	public override Vector3 QuestMovePos()
	{
		m_targetMonster.RemoveAll( x=>x == null);
		
		float min = float.MaxValue; 
		Vector3 dest = Vector3.zero;
		
		foreach(Monster mon in m_targetMonster)
		{
			Vector3 pos = Vector3.zero;
			
			// A monster that has not spawned yet has no owner character, so its spawn position is
			// used; a spawned one is tracked at its live position.
			if(mon.ownercharacter == null)
			{
				pos = mon.position;
			}
			else
			{
				pos = mon.ownercharacter.transform.position;
			}
			
			float d = Vector3.SqrMagnitude(OwnerTransform.position - pos);
			
			if(d < min)
			{
				min = d;
				dest = pos;
			}
		}
			
		// Vector3.zero when no target remains.
		return dest;
	}
	
}
