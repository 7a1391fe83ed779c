/*
 * Keeps a list of candidate monsters and finds the nearest one for quest movement.
 * ResetFindMonster rebuilds the list from the world's monsters, and the Add and Remove methods
 * edit it one monster or owner at a time. GetMobPosition first prunes dead or null entries, then
 * compares squared distances from OwnerTransform. It stores and returns the nearest position, or
 * Vector3.zero when nothing is left.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class QuestCondition_FindMonster : QuestCondition
{
	
	protected List<Monster> m_findmonsterList = new List<Monster>();
	protected Transform m_findTranform;
	protected Vector3 m_findPosition;
	protected Character m_findCharacter;
	
	public QuestCondition_FindMonster()
	{
	}

	public override void Start()
	{
		
	}
	
	public override Vector3 QuestMovePos()
	{
		return GetMobPosition();
	}
	
	protected Vector3 GetMobPosition()
	{
		Vector3 nearestPosition = Vector3.zero;
		float distance = float.MaxValue;
				
		m_findCharacter = null;
		
		// Removes null entries, and monsters that have a recorded max HP (anything but -1) with HP
		// no longer above zero.
		m_findmonsterList.RemoveAll(x=>
		{
			if(x == null)
			{
				return true;
			}
			
			if(x.m_oldMaxHP != -1 && !(x.Hp > 0))
			{
				return true;
			}
			
			return false;
		});


		foreach(Monster mm in m_findmonsterList)
		{
			if(mm == null)
				continue;

			// Monsters of any tower kind other than the default stay in the list but are never
			// chosen.
			if(mm.TowerKind != default(TOWER_KIND))
				continue;
			
			Vector3 mob_position = Vector3.zero;
			if(mm.ownercharacter == null)
			{
				mob_position = mm.position;
			}
			else
			{
				mob_position = mm.ownercharacter.transform.position;
			}
			
			// Squared distance keeps the same order as real distance, so distances 3 and 4 compare
			// as 9 and 16 and the first one wins.
			float distce = Vector3.SqrMagnitude(OwnerTransform.position - mob_position);
			
			if(distce < distance)
			{
				distance = distce;
				nearestPosition = mob_position;
			}
			
		}
		
		m_findPosition = nearestPosition;
		return nearestPosition;
	}
	
	// target 몬수타 리스트에 넣어준다.
	public void AddFindMonster(Monster mob)
	{
		if(m_findmonsterList.Contains(mob))
			return;

		m_findmonsterList.Add(mob);
	}

	public void RemoveFindMonster(Monster mob)
	{
		m_findmonsterList.RemoveAll(x=>x == mob);
	}
	
	public void RemoveFindMonster(Character chr)
	{
		m_findmonsterList.RemoveAll(x=>x.ownercharacter == chr);
	}
	
	public void RemoveAllFindMonster()
	{
		m_findmonsterList.Clear();
	}
	
	public void ResetFindMonster()
	{
		m_findmonsterList.Clear();
		foreach(Monster mo in WorldManager.Instance.Mobpos.Monsters)
		{
			if(mo == null)
				continue;
			
			// Only towers that take no damage are excluded here, along with monsters whose IDs are
			// 65530 through 65535.
			if(mo.TowerKind == TOWER_KIND.TOWER_KIND_NONEDAMAGE)
				continue;
			
			if(mo.ID == 65530
				|| mo.ID == 65531
				|| mo.ID == 65532
				|| mo.ID == 65533
				|| mo.ID == 65534
				|| mo.ID == 65535
				)
				continue;
			
			m_findmonsterList.Add(mo);
		}
	}
}
