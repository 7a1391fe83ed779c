/*
 * Shows a friend's pet as a summon button and, when triggered, summons that pet as a temporary
 * ally beside the main character. Init fills the icon from a BuddyInfo and resets the cooldown
 * controller. OnPetSummon checks the stored UID and the cooldown, then starts a cooldown of
 * Friend_Summon_Time whose clear callback EndCool hides the icon. It then spawns the pet along one
 * of two paths, chosen from the current battle field. Both paths clone the pet's table property at
 * the pet's level, summon it through the main character's AnimationCallback, place it in
 * formation, add the spawn effect and buff, and flag the friend pet as used in QuestManager.
 */
using UnityEngine;

public class FriendPetIcon : MonoBehaviour {
	
	public PetIconItemBase m_PetIcon;
	/// <summary>
	/// Filled lazily by the CoolTimeController property; read the property rather than this field.
	/// </summary>
	CoolTimeController m_cooltimeController;
	
	/// <summary>
	/// Zero means no friend is bound, and OnPetSummon refuses to summon while it is zero.
	/// </summary>
	long m_myUID = 0;
	
	/// <summary>
	/// On first access, finds the CoolTimeController on this GameObject or adds one, then caches
	/// it, so the icon works whether or not the prefab carries the component.
	/// </summary>
	private CoolTimeController CoolTimeController
	{
		get {
			if( m_cooltimeController == null )
			{
				m_cooltimeController = gameObject.GetComponent<CoolTimeController>();
				
				if( m_cooltimeController == null )
					m_cooltimeController = gameObject.AddComponent<CoolTimeController>();
			}
			return m_cooltimeController;
		}
	}
	
	public void Init( BuddyInfo info)
	{
		// A null buddy hides the icon and clears the UID, which keeps OnPetSummon from doing
		// anything if it is still invoked.
		if( info == null)
		{
			m_myUID = 0;
			gameObject.SetActive(false);
			return;
		}
		m_myUID = info.UserUID;
		
		PetInfo petInfo = new PetInfo();
		
		petInfo.PetIndex =  info.PetIndex;
        petInfo.Level =   (ushort)info.PetLevel;
        
		petInfo.EnchantLevel =  info.PetEnchantLevel;
		
		m_PetIcon.SetUI( petInfo);
		
		// Resets the cooldown controller with the Friend_Summon_Count global value, truncated to
		// int.
		CoolTimeController.ClearCoolTime ( (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Friend_Summon_Count));
		
	}
	
	void OnPetSummon()
	{
		// Ignored when no friend is bound, while the cooldown is running, or when the world has
		// stopped the fight.
		if( m_myUID == 0 ||  CoolTimeController.IsCoolTime() || WorldManager.Instance.StopFight)
			return;
		
		float summonTime = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Friend_Summon_Time);
		
		// The cooldown starts here, before the battle-field checks, so a call that returns early
		// below (no seizer members, a failed summon, or a field that is neither seizer nor quest)
		// still uses up the cooldown and later hides the icon through EndCool.
		CoolTimeController.ClearCallback = EndCool;
		
		CoolTimeController.InitCoolTime( summonTime, true );
		
		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_Seizer) == true) 
		{
			// The fallback below reads member 0, so an empty member list ends the summon here.
			if ( PartyManager.Instance.SeizerMemberList.Count == 0)
		         return;
			
			// Each seizer sub-mode keeps its pet info in a different start-result packet type;
			// plunder and under-attack are checked before the generic seizer result.
			PetInfo petInfo = null;
			
			if ( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_SeizerPlunder) == true) 
			{
				PKT_StartPlunderSeizerResult result = cPacketManager.Instance.Allocate( (ushort)ePacketID.PKT_StartPlunderSeizerResult) as PKT_StartPlunderSeizerResult;
				petInfo = result.GetPartyPetInfo();
			}
			else if ( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_SeizerUnderAttack)== true  )
			{
				 PKT_StartUnderAttackSeizerResult result = cPacketManager.Instance.Allocate( (ushort)ePacketID.PKT_StartUnderAttackSeizerResult) as PKT_StartUnderAttackSeizerResult;
				petInfo = result.GetPartyPetInfo();
			}
			else
			{
				PKT_StartBattleSeizerResult result = cPacketManager.Instance.Allocate( (ushort)ePacketID.PKT_StartBattleSeizerResult) as PKT_StartBattleSeizerResult;
				petInfo = result.GetPartyPetInfo();
			}
			
			// The packet had no pet info, so it is built from the first seizer party member.
			if( petInfo == null)
			{
				petInfo = new PetInfo();
			
			     petInfo.PetIndex = PartyManager.Instance.SeizerMemberList[0].PetIndex;
			     petInfo.PetUID = PartyManager.Instance.SeizerMemberList[0].UserUID;
				
                  petInfo.Level = (ushort) PartyManager.Instance.SeizerMemberList[0].PetLevel;
				
				petInfo.EnchantPoint = PartyManager.Instance.SeizerMemberList[0].PetEnchantLevel;
			}
			
			// Applied in both cases, so the summoned pet's UID is always the first seizer member's
			// UserUID.
			petInfo.PetUID = PartyManager.Instance.SeizerMemberList[0].UserUID;
			
			CharacterProperty oldPetProperty = Table<CharacterTable, CharacterProperty>.GetProperty( petInfo.PetIndex );
			
			// The level override goes onto a deep copy, not onto the object returned by the table
			// lookup, which other lookups of the same PetIndex would also see.
			CharacterProperty newPetProperty = new CharacterProperty();
			
			GameUtil.DeepCopy( oldPetProperty, newPetProperty);
			
			newPetProperty.Level = petInfo.Level;
			
			AnimationCallback callback = WorldManager.Instance.MainCharacter.GetComponentInChildren<AnimationCallback>();
			
			Character petCharacter = callback.SummonCharacter( newPetProperty, summonTime);
			
			// A null result means no pet was spawned, and none of the setup below runs.
			if( petCharacter == null)
				return;
			
			PKT_GetUserInfoResult myInfo = cPacketManager.Instance.GetUserInfoResult();    //내 유저 
			PKT_GetSeizerInfoResult seizerresult = cPacketManager.Instance.GetSeizerInfoResult();
			
			// Finds the character the player had selected for the seizer battle; its Index feeds
			// the formation position below.
			CharacterDataInfo selectCharacter = myInfo.Characters.Find( x => (x.CharacterUID == seizerresult.OldSelectCharacterUID));
			
			AIpartyFormationState partyState = petCharacter.Machine.GetState( StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
			
			// Places the pet's party-formation target at the seizer formation slot for the
			// selected character.
			partyState.target.MyTransform.localPosition = PartyManager.Instance.SeizerFriendPetFormationPos( -1 , selectCharacter.Index);
			
			GameObjGenerator.Instance.CreateSpawnEffect( petCharacter.gameObject);
			
			petCharacter.ResetEquipAttributeItem( petInfo);
			
			DamageConditonState.CreateCondition( petCharacter, petCharacter, (int) GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Friend_Summon_BUFF_ID));
			
			QuestManager.Instance.IsFriendPetUse = true;
			
		}
		else if( WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest) == true) 
		{
			 // Quest mode takes the pet straight from the start-quest result's PartyPet, with no
			 // party-member fallback.
			 PKT_StartQuestResult result = cPacketManager.Instance.Allocate( (ushort)ePacketID.PKT_StartQuestResult) as PKT_StartQuestResult;
			
			 PetInfo petInfo = result.PartyPet;
			
			CharacterProperty oldPetProperty = Table<CharacterTable, CharacterProperty>.GetProperty( petInfo.PetIndex );
			
			CharacterProperty newPetProperty = new CharacterProperty();
			
			GameUtil.DeepCopy( oldPetProperty, newPetProperty);
			
			newPetProperty.Level = petInfo.Level;
			
			AnimationCallback callback = WorldManager.Instance.MainCharacter.GetComponentInChildren<AnimationCallback>();
			
			Character petCharacter = callback.SummonCharacter( newPetProperty, summonTime);
			
			if( petCharacter == null)
				return;
			
			AIpartyFormationState partyState = petCharacter.Machine.GetState( StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
			partyState.target.MyTransform.localPosition = PartyManager.Instance.QuestPetFormationPos( 4 );
			
			GameObjGenerator.Instance.CreateSpawnEffect( petCharacter.gameObject);
			
			petCharacter.ResetEquipAttributeItem( petInfo);
			
			DamageConditonState.CreateCondition( petCharacter, petCharacter, (int) GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Friend_Summon_BUFF_ID));
			
			QuestManager.Instance.IsFriendPetUse = true;
		}
	}
	
	/// <summary>
	/// Cooldown clear callback registered in OnPetSummon; it hides the icon once the summon
	/// cooldown clears.
	/// </summary>
	void EndCool()
	{
		gameObject.SetActive(false);
	}

}
