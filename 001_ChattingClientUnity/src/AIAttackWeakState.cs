/*
 * Weaker attack AI state. On entry it enables the attack or skill-attack state and returns to the
 * default AI state when that ends. On target death it re-arms HP transitions and asks for a new
 * target.
 */
using UnityEngine;

public class AIAttackWeakState : AIState
{
	private MoveMachine movecontrol;
	
	public AIAttackWeakState() 
	{
		Statetype = StateType.AI_AttackWeakState;
	}
	public override void Exit () {}
	
	public override void Enter()
	{
		StateType attack = StateType.attack;
		if (Machine.Owner.InSkill)
		{
			attack = StateType.skillattack;
		}
		State stateAttack = Machine.GetState(StateGroupType.Character, attack);
		stateAttack.EnableState ();
	}	

	public override void OnMessage (State state, StateMessage message)
	{
		// 1. target attack
		// 2. knockback target
		// 3. attackready and target not found
		if (state.Statetype == StateType.attack || state.Statetype == StateType.Knockback || state.Statetype == StateType.skillattack)
		{
			if (message == StateMessage.EndState)
			{
				DefaultState();
			}
			else if (message == StateMessage.TargetDead)
			{
				ResetAI();
			}
		}
	}
	
	/// <summary>
	/// Unlike AIAttackState, the current target and skill are kept, and there is no defence tower
	/// fallback when no new target is found.
	/// </summary>
	private void ResetAI()
	{
		//HP 트랜지션 데이타 초기화
		foreach (AITransData data in m_aiBehavior.AIBehaviors.HPTrans)
		{
			data.SetUsed(false);
		}
		AIControlState control = Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
		control.SetNewTarget(m_aiBehavior.AIBehaviors);
	}
}
