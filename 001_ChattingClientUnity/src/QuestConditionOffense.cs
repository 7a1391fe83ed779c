/*
 * Offense quest condition: defeat each monster named in the success list, optionally within a time
 * limit. Start enters the quest-offence battle mode and binds each ID to a spawn entry not already
 * claimed in QuestManager.TargetMonList, recording it both there and locally. CompleteCondition
 * drops the dead character's entry and consumes its ID, and QuestTargetPos returns the nearest
 * remaining target. Exit leaves the battle mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestConditionOffense : QuestCondition
{
	List<Monster> m_targetmonlist = new List<Monster>();
	
	public QuestConditionOffense()
	{
		m_type = QuestDoneType.offense;
	}
	
	public override void Start()
	{
		QuestManager.Instance.enabled = true;
		WorldManager.Instance.SetBattleField( WorldManager.BattleMod.BattleMod_Quest_Offence);
		
		m_questtargetPos = Vector3.zero;
		
		//필요한 정보 받아오기.
		SetConditionNameList();
		
		
		//실패조건 셋팅. -시간조건.
		if( m_failnameList != null && m_failnameList.Count > 0)
		{
			infoTime tempownerInfo = new infoTime();
			// The fail list only signals that a limit exists; the time itself is parsed from
			// failobjName with the invariant culture, so a value like 90.5 reads the same under
			// any device locale.
			tempownerInfo.timeleft= float.Parse(m_questscripdataInfo.failobjName, System.Globalization.CultureInfo.InvariantCulture);
			failitem = tempownerInfo;
		}
		
		foreach( int traget in m_successnameList)
		{
			int tempid = traget;
			
			// Skipping entries already in the shared TargetMonList keeps identical IDs, or other
			// conditions, from claiming the same monster.
			Monster reach = WorldManager.Instance.Mobpos.Monsters.Find( x => ( x.ID ==  tempid && !QuestManager.Instance.TargetMonList.Contains(x)));
			
			QuestManager.Instance.TargetMonList.Add(reach);
			
			m_targetmonlist.Add( reach);
		}
	}

	public override void Exit()
	{
		base.Exit();
		
		WorldManager.Instance.RemoveBattleField( WorldManager.BattleMod.BattleMod_Quest_Offence);
	}
	//장소조건
	public override Vector3 QuestTargetPos()
	{
		if(m_targetmonlist.Count <= 0)
			return Vector3.zero;
		
		float min = float.MaxValue;
		Vector3 dest = Vector3.zero;
		
		foreach(Monster targetmon in m_targetmonlist)
		{
			if(targetmon == null)
				continue;
			
			Vector3 pos = Vector3.zero;
				
			// A monster that has not spawned yet has no owner character, so its spawn position
			// stands in for it.
			if(targetmon.ownercharacter == null)
			{
				pos = targetmon.position;
			}
			else
			{
				pos = targetmon.ownercharacter.transform.position;
			}
			
			float d = Vector3.SqrMagnitude(OwnerTransform.position - pos);
			
			if(d < min)
			{
				min = d;
				dest = pos;
			}
		}
			
		return dest;
	}
	
	public override MissionState CompleteCondition(object param)
	{
		//실패조건체크
		/////////////////////////////
		if( base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
		if ( failitem != null )
		{
			failitem.CountOne();
			
			if(failitem.Done)
			 	return MissionState.FAILED;
		}
		
		//성공조건 
		////////////
		if( param == null)
			return MissionState.NOTFinish;
		
		DeadState info = param as DeadState;
		
		if(info == null)
			return MissionState.NOTFinish;
		
		if( info.Owner == null)
			return MissionState.NOTFinish;
		
		// The null check skips entries that Start could not bind to a spawn entry.
		m_targetmonlist.RemoveAll( x => x != null && x.ownercharacter == info.Owner);
		
		return CheckSuccessnameList(info.Owner.Property.ID);
	}
	
	public bool IsTargetMonster(Monster mon)
	{
		return m_targetmonlist.Contains( mon);
	}

}
