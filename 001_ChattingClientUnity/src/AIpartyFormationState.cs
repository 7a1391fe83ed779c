/*
 * Keeps a party member following its target field and drops back to the default state once it has
 * a combat target or stands beside a target that has stopped moving. Update also disables the
 * keep-hero state whenever it runs. CheckDistance acts only every 0.05 s: it follows the target
 * and asks AI control for a new target. CheckSpeed scales run speed from the main character's nav
 * speed, and Exit zeroes that party speed.
 */
using System;
using UnityEngine;

public class AIpartyFormationState : AIState
{
	private const float srctracetime = 0.05f;

	public Character target;

	public Character owner;

	public Character partyleader;

	private float tracetime = 0.1f;

	private MoveMachine movemachine;

	private float m_oldSpeed = -1f;

	private RunState m_runState;

	private Vector3 m_oldtargetPosition = Vector3.one;

	private AIKeepHeroState m_aikeepHero;

	public AIpartyFormationState()
	{
		this.Statetype = StateType.AI_partyformation;
	}

	public override void Enter()
	{
		if (this.owner == null)
		{
			this.owner = base.GetComponent<Character>();
		}
		if (this.movemachine == null)
		{
			this.movemachine = base.GetComponent<MoveMachine>();
		}
		if (this.m_runState == null)
		{
			this.m_runState = (this.Machine.GetState(StateGroupType.Character, StateType.run) as RunState);
		}
		this.tracetime = 0.05f;
		foreach (AITransData current in this.m_aiBehavior.AIBehaviors.HPTrans)
		{
			current.SetUsed(false);
		}
		if (this.m_aikeepHero == null)
		{
			this.m_aikeepHero = (this.owner.Machine.GetState(StateGroupType.AI, StateType.AI_KeepHero) as AIKeepHeroState);
		}
		this.CheckSpeed();
	}

	private void Update()
	{
		if (this.m_aikeepHero != null && this.m_aikeepHero.enabled)
		{
			this.m_aikeepHero.enabled = false;
		}
		if (this.target == null)
		{
			base.DefaultState();
			return;
		}
		this.CheckDistance();
	}

	private void CheckDistance()
	{
		// tracetime counts down by frame time and the body runs only when it reaches 0, then
		// re-arms at 0.05 s; because Enter also sets it to 0.05, the first pass waits too.
		this.tracetime -= Time.deltaTime;
		if ((double)this.tracetime > 0.0)
		{
			return;
		}
		this.tracetime = 0.05f;
		if (this.owner.Target != null)
		{
			base.DefaultState();
			return;
		}
		// Returns to default only if the target has not moved since the last pass and the owner is
		// within 1 unit (squared 1); a moving target is always followed.
		if (this.m_oldtargetPosition == this.target.MyTransform.position)
		{
			Vector3 vector = this.owner.MyTransform.position - this.target.MyTransform.position;
			if (vector.sqrMagnitude <= 1f)
			{
				base.DefaultState();
				return;
			}
		}
		this.CheckSpeed();
		// Stored after the check so the next pass compares against this position; the initial
		// Vector3.one means the first pass almost always follows.
		this.m_oldtargetPosition = this.target.MyTransform.position;
		this.movemachine.FollowObject(this.target);
		AIControlState control = this.Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
		control.SetNewTarget(this.m_aiBehavior.AIBehaviors);
	}

	private void CheckSpeed()
	{
		if (this.target == null)
		{
			return;
		}
		float distance = Vector3.Distance(this.owner.MyTransform.position, this.target.MyTransform.position);
		// Beyond 2 units the speed is the main character's nav speed times
		// AIPETFORMATION_MOVESPEED (for example 4 × 1.5 = 6); within 2 units it matches the main
		// character exactly.
		if ((double)distance > 2.0)
		{
			if (this.m_runState != null)
			{
				this.m_runState.AIPartySpeed = WorldManager.Instance.MainCharacter.NavAgent.speed * GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.AIPETFORMATION_MOVESPEED);
				this.m_runState.ResetNavSpeed();
			}
		}
		else if (this.m_runState != null)
		{
			this.m_runState.AIPartySpeed = WorldManager.Instance.MainCharacter.NavAgent.speed;
			this.m_runState.ResetNavSpeed();
		}
	}

	public override void Exit()
	{
		if (this.m_runState == null)
		{
			return;
		}
		this.m_runState.AIPartySpeed = 0f;
		this.m_runState.ResetNavSpeed();
	}

	public override void OnMessage(State state, StateMessage message)
	{
		if (state.StateGroupType == StateGroupType.Character && state.Statetype == StateType.die)
		{
			base.DefaultState();
		}
		// Only when the owner has no target: the attacker from a damage, knockdown or knockback
		// message becomes the target and is passed to AICombat as if it had entered its trigger.
		if (this.Machine.Owner.Target == null && (state.Statetype == StateType.damage || state.Statetype == StateType.knockdownstate || state.Statetype == StateType.Knockback) && message == 0)
		{
			Character criminal = this.Machine.Owner.Criminal;
			this.Machine.Owner.AICombat.SendMessage("OnTriggerEnter", criminal.collider);
			this.Machine.Owner.Target = criminal;
		}
	}

	private void OnDestroy()
	{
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
			name = "partyFormation",
			probablity = 1f
		};
		AIProperty property = Table<AITable, AIProperty>.GetProperty("partyFormation");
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
