/*
 * Decides when a character with no live target should close back in on its hero, and hands control
 * to party formation when it does. ConditionCheck picks the hero (the pet owner for pets,
 * otherwise the main character) and a range. It passes only when party formation exists with a
 * behavior but is off, and the hero is outside that range. Update then clears the target and
 * enables party formation, whose own Update disables this state again.
 */
using UnityEngine;
public class AIKeepHeroState : AIState
{
	private float m_targetperceiveRange;

	public AIKeepHeroState()
	{
		this.Statetype = StateType.AI_KeepHero;
	}

	public static bool ConditionCheck(Character owner, ref float range)
	{
		AIpartyFormationState partyState = owner.Machine.GetState(global::StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
		if (partyState == null || partyState.m_aiBehavior == null || partyState.enabled)
		{
			return false;
		}
		if (owner.Target != null && !owner.Target.IsDead)
		{
			return false;
		}
		Character character;
		if (owner.IsPet)
		{
			character = owner.PetOwner;
		}
		else
		{
			character = WorldManager.Instance.MainCharacter;
		}
		if (character == null)
		{
			return false;
		}
		AIInCombat aICombat = character.AICombat;
		if (aICombat == null)
		{
			range = 4f;
		}
		else
		{
			range = ((SphereCollider)aICombat.collider).radius;
		}
		if (owner.IsPet)
		{
			if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PVPKillState))
			{
				range = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_KEEPHERO_PET_RANGE);
			}
			else
			{
				range = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.QUEST_KEEPHERO_PET_RANGE);
			}
		}
		// The range is squared to compare with sqrMagnitude: the default 4 becomes 16, so a hero 5
		// units away (25) passes the next test.
		range *= range;
		if (range >= (character.transform.position - owner.transform.position).sqrMagnitude)
		{
			return false;
		}
		if (!AIKeepHeroState.IsHeroDistance(owner, range))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Passes only while the owner is closer to its pet owner than the squared range plus the extra
	/// distance; with range 16 and an extra of 10, a distance of 5 (25) passes and 6 (36) fails.
	/// </summary>
	public static bool IsHeroDistance(Character owner, float range)
	{
		float sqrMagnitude = (owner.transform.position - owner.PetOwner.transform.position).sqrMagnitude;
		if (sqrMagnitude >= range + GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.AIPETFORMATION_ADDATTACKDISTANCE))
		{
			return false;
		}
		return true;
	}

	public override void Enter()
	{
	}

	public override void OnMessage(State state, StateMessage message)
	{
	}

	public override void Exit()
	{
	}

	private void Update()
	{
		this.Machine.Owner.Target = null;
		AIpartyFormationState partyState = this.Machine.GetState(StateGroupType.AI, StateType.AI_partyformation) as AIpartyFormationState;
		partyState.EnableState();
	}

	public static void AddAIBehavior(Character owner)
	{
		AIControlState component = owner.GetComponent<AIControlState>();
		if (component == null)
		{
			return;
		}
		AIBehaviors behaviors = component.AIBehaviors;
		AIBehaviorData data = new AIBehaviorData
		{
			name = "KeepHero",
			probablity = 1f
		};
		AIProperty property = Table<AITable, AIProperty>.GetProperty("KeepHero");
		AIBehavior addstate = new AIBehavior(behaviors, data, property);
		if (behaviors != null)
		{
			behaviors.AddCondition(addstate);
		}
		else
		{
			component.ReserveAddState.Add(addstate);
		}
	}
}
