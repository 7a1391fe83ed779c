/*
 * Turns NPCs listed as fail objects into escorted party members and places a quest place at the
 * world start position whose QuestPlaceEvent refers back to this condition. A check fails at once,
 * with a damage flash, when the passed character is one of the rescued NPCs. Otherwise it reports
 * the place event's state. Exit destroys the place before the base Exit runs.
 */
using UnityEngine;

using System.Collections.Generic;




public class QuestConditionRescue : QuestCondition
{
	QuestPlaceEvent m_questplaceEvent;
	List<Character> m_rescueNpc;
	
	public QuestConditionRescue()
	{
		m_type = QuestDoneType.rescue;
	}

	public List<Character> RescueNPC
	{
		get
		{
			return m_rescueNpc;
		}
	}

	public override void Start()
	{
		QuestManager.Instance.enabled = true;

		
		m_rescueNpc = AddFriendlyQuestNpc();
		
		
		m_placeObject = GameObjGenerator.Instance.GenerateQuestPlace(WorldManager.Instance.StartPosition);
		m_questplaceEvent = m_placeObject.AddComponent<QuestPlaceEvent>();
		m_questplaceEvent.MissionCondition = MissionState.NOTFinish;
		m_questplaceEvent.QuestConditionInfo = this;
		
		m_questtargetPos = Vector3.zero;
		
		SetConditionNameList();
	}
	
	
	/// <summary>
	/// Returns null when the script has no fail objects. Otherwise it returns a possibly empty
	/// list, because IDs with no matching character are skipped.
	/// </summary>
	List<Character> AddFriendlyQuestNpc()
	{

		if(m_questscripdataInfo.m_failObjects == null)
		{
			return null;
		}




		List<Character> resultnpcList = new List<Character>();
		
		foreach(int id in m_questscripdataInfo.m_failObjects)
		{
			
			// Find takes the first non-null character with this ID that is not already picked, so
			// a repeated ID in the list recruits a second, distinct character.
			Character addfriend = MouseInput.Instance.Botmanager.ChracterList.Find(x=>{
				if(x != null && x.Property.ID == id && resultnpcList.Contains(x) == false)
				{
					return true;
				}
				
				return false;
			});
			
			if(addfriend == null)
			{
				continue;
			}
						
			GameUtil.SetGameObjectLayer(addfriend.gameObject, WorldManager.Instance.MainCharacter.gameObject.layer);
			WorldManager.Instance.AddFriendlyCharacter(addfriend);
						
			GameUtil.AddPartyFormation(WorldManager.Instance.MainCharacter, addfriend, PartyManager.m_wing[20], PartyManager.PartySide(20));
			addfriend.SetHPInfoBar(true);
			addfriend.Machine.EnableDefaultState(StateGroupType.AI);
			addfriend.MoveMachine.defenceStyleList = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(2);
			// The Player tag puts the NPC on the player's side for other checks, such as the score
			// check, which ignores deaths of Player-tagged owners.
			addfriend.tag = "Player";
			addfriend.ResetFindCollider();
			            
			WorldManager.Instance.RemoveCharacterOnly(addfriend);
							
			resultnpcList.Add(addfriend);
		}
		
		// Runs after all NPCs are recruited, so that no friendly character is left targeting one
		// of them.
		foreach(Character friend in resultnpcList)
		{
			foreach(Character otherFriend in WorldManager.Instance.Friendly)
			{
				if(otherFriend.Target == friend)
				{
					otherFriend.Target = null;
				}
			}
		}
		return resultnpcList;
	}
	
	public override MissionState CompleteCondition (object param)
	{
		if(base.CompleteCondition(param) == MissionState.FAILED)
			return MissionState.FAILED;
		
		
		if(param != null)
		{
			Character pararc = param as Character;
			
			// m_rescueNpc is null when there are no fail objects, so that case is
			// skipped here.
			if(m_rescueNpc != null && m_rescueNpc.Contains(pararc))
			{
				WindowManager.Instance.FrameDamageEffect(2f);
				
				return MissionState.FAILED;
			}
		}
		
		// Start set this state to NOTFinish, so it stays NOTFinish until the place event changes
		// it.
		return m_questplaceEvent.MissionCondition;
	}
	
	public override Vector3 QuestTargetPos ()
	{
		return m_placeObject.transform.position;
	}
	
	
	public override void Exit ()
	{
		if(m_placeObject != null)
		{
			GameObject.Destroy(m_placeObject);
		}
		
		base.Exit();
	}
	
}
