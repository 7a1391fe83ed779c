/*
 * Abstract base for quest success and failure conditions, plus a factory that picks the subclass
 * from the success type. A caller creates a condition, assigns QuestScriptData, calls Start, then
 * calls CompleteCondition for each event or tick until it returns SUCCESS or FAILED, and finally
 * calls Exit. Subclasses turn the script's success and fail objects into ID lists through
 * SetConditionNameList. They track progress in item and failitem, and consume target IDs through
 * CheckSuccessnameList. The guidance position is cached in m_questtargetPos, and
 * CheckSuccessnameList clears that cache whenever a target is consumed.
 */
using UnityEngine;
using System.Collections.Generic;


public abstract class QuestCondition
{
	/// <summary>
	/// InitDataFunc2 receives the failure info text from QuestConditionKillAll on each check; Exit
	/// clears both callbacks.
	/// </summary>
	public delegate void InitDataDelegate( int count );
    public InitDataDelegate InitDataFunc = null;
	
	 public delegate void Init2DataDelegate( string str );
    public Init2DataDelegate InitDataFunc2 = null;
	
	protected GameObject m_placeObject = null;
	public GameObject PlaceObject
	{
		get{ return m_placeObject; }
		set{ m_placeObject=value; }
	}
	
	protected infoBase item; //성공정보
	protected infoBase failitem; //실패정보
	
	protected QuestDoneType m_type;
	protected QuestScriptData m_questscripdataInfo;
	MissionState m_missionStep;
	
	/// <summary>
	/// Built by SetConditionNameList with zero entries dropped; subclasses read index 0 as a count
	/// or a time value, or treat the entries as target IDs that CheckSuccessnameList consumes.
	/// </summary>
	protected List<int> m_successnameList;
	protected List<int> m_failnameList;
	
	Transform m_ownerTransform = null;
	
	public void SetSuccessItem(infoItem infoitem)
	{
		item = infoitem;
	}
	public QuestDoneType SuccessType
	{
		get{return m_type;}
		
	}
	
	public QuestScriptData QuestScriptData
	{
		get{return m_questscripdataInfo;}
		set{ m_questscripdataInfo = value;}
		
	}
	
	public MissionState MissionStep
	{
		get{return m_missionStep;}
		set{m_missionStep = value;}
	}
	
	/// <summary>
	/// Only the success type picks the subclass; a type not listed here returns null, so callers
	/// must check for it.
	/// </summary>
	public static QuestCondition CreateQuestCondition(QuestDoneType succtype, QuestDoneType failtype)
	{
		switch (succtype)
		{
			case QuestDoneType.deliver :
				return new QuestConditionCollectItem();
			case QuestDoneType.findplace:
				return new QuestConditionFindPlace();
			case QuestDoneType.findnpc :
				return new QuestConditionFindTarget();
			case QuestDoneType.killall :
				return new QuestConditionKillAll();
			case QuestDoneType.killboss :
				return new QuestConditionKillTarget();
			case QuestDoneType.escapeboss :
				return new QuestConditionEscapeTarget();
			case QuestDoneType.offense :
				return new QuestConditionOffense();
			case QuestDoneType.defence :
				return new QuestConditionDefence();
			case QuestDoneType.protection:
				return new QuestConditionProtection();
			case QuestDoneType.rescue :
				return new QuestConditionRescue();
			case QuestDoneType.TargetScore :
				return new QuestConditionTargetScore();
			default :
				return null;
		}

	}
	
	public abstract void Start();
    
	/// <summary>
	/// Shared failure check that every override runs first: it returns FAILED only when param is a
	/// Character whose property ID is in the script's fail objects, and NOTFinish for any other
	/// param, including null.
	/// </summary>
	public virtual MissionState CompleteCondition(object param)
	{
		if( param == null)
			return MissionState.NOTFinish;
		
      // 실패 조건
		Character killedChar = param as Character;
		
		if(killedChar != null && m_questscripdataInfo.m_failObjects != null && m_questscripdataInfo.m_failObjects.Contains(killedChar.Property.ID))
		{
            return MissionState.FAILED;
		}
		
		return MissionState.NOTFinish;
		
	}
	
	/// <summary>
	/// Must run after QuestScriptData is set. The success list is emptied before it is refilled,
	/// while the fail list is only created when missing and then appended to. Example: success
	/// objects {0, 501, 502} give [501, 502].
	/// </summary>
	protected void SetConditionNameList()
	{
		if ( m_successnameList == null )
		{
			m_successnameList=new List<int>();
		}
		else
			m_successnameList.Clear();
		
		if( m_questscripdataInfo.m_successObjects != null)
		{
			foreach(int target in m_questscripdataInfo.m_successObjects)
			{
				if(target == 0)
					continue;
				
				m_successnameList.Add(target);
			}
		}
		
		if ( m_failnameList == null )
		{
			m_failnameList=new List<int>();
		}
		
		if( m_questscripdataInfo.m_failObjects != null)
		{
			foreach(int faildattarget in m_questscripdataInfo.m_failObjects)
			{
				if(faildattarget == 0)
					continue;
				
				m_failnameList.Add(faildattarget);
			}
		}
	}
	
	/// <summary>
	/// Removes one matching ID and clears the cached target position so that QuestTargetPosition
	/// moves on to the next target. Example: with [501, 502], id 501 leaves [502] and returns
	/// NOTFinish; id 502 then empties the list and returns SUCCESS. An already empty list returns
	/// SUCCESS for any id.
	/// </summary>
	protected MissionState CheckSuccessnameList(int id)
	{
		foreach( int charid in m_successnameList)
		{
			if(charid == id)
			{
				m_successnameList.Remove(id);
				m_questtargetPos = Vector3.zero;
				break;
			}
		}
		
		if(m_successnameList.Count>0)
			return MissionState.NOTFinish;
		
		return MissionState.SUCCESS;
	}
	
	//실패
	protected MissionState CheckFailnameList(int idr)
	{
		foreach(int deadid in m_failnameList)
		{
			 if(deadid == idr)
			{
				return MissionState.FAILED;
			}
		}
		
		return MissionState.SUCCESS;
	}
	
	public bool FindSuccessName(int id)
	{
		foreach(int successnameid in m_successnameList)
		{
			if (successnameid == id)
				return true;
		}
		
		return false;
	}
	
	public bool FindFailName(int id)
	{
		foreach(int failnameid in m_failnameList)
		{
			if(failnameid == id)
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Cache behind QuestTargetPosition, where Vector3.zero means the position has not been
	/// computed yet.
	/// </summary>
	protected  Vector3 m_questtargetPos = Vector3.zero;
	
	public virtual Vector3 QuestTargetPos()
	{
		return Vector3.zero;
	}
	
	public virtual Vector3 QuestMovePos()
	{
		return QuestTargetPos();
	}
	
	public virtual void Exit()
	{
		InitDataFunc = null;
		InitDataFunc2 = null;
	}

	public void DestoryObject()
	{
	}
	
	/// <summary>
	/// Calls QuestTargetPos only when the cache is zero, so a target lying exactly at the world
	/// origin is recomputed on every read.
	/// </summary>
	public Vector3 QuestTargetPosition
	{
		 get
		{
			if ( m_questtargetPos == Vector3.zero)
			 	m_questtargetPos = QuestTargetPos();
			
			return m_questtargetPos;
		}
		set
		{
			m_questtargetPos = value;
		}
	}
	
	/// <summary>
	/// Not cached: each read calls QuestMovePos, which by default calls QuestTargetPos directly.
	/// </summary>
	public Vector3 QuestMovePosition
	{
		 get
		{
			return QuestMovePos();
		}
	}
	
	/// <summary>
	/// Lazily caches the main character's transform; subclasses measure their distance checks from
	/// it.
	/// </summary>
	protected Transform OwnerTransform
	{
		get{
			if( m_ownerTransform == null)
			{
				m_ownerTransform = WorldManager.Instance.MainCharacter.transform;
			}
			return m_ownerTransform;
		}
	}
}
