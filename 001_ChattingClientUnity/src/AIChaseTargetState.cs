/*
 * Chase state. On entry it heads for the owner's target unless RangeCheck already reports a range.
 * Each Update then traces the target until it is gone, in range or not attackable. A run state's
 * end returns to the default AI state, and a target death drops that target and retargets.
 */
using UnityEngine;
using System.Collections.Generic;

public class AIChaseTargetState : AIState
{
	private MoveMachine movecontrol;
	
	public AIChaseTargetState() 
	{
		Statetype = StateType.AI_Chase;
	}
	public override void Exit () {}
	
	public override void Enter()
	{
		movecontrol = Machine.Owner.MoveMachine;
		// Any result other than none means no chase is needed, so control goes straight back to
		// the default state.
		if (Machine.Owner.MoveMachine.RangeCheck() != StateType.none)
		{
			DefaultState();
			return;
		}
		Machine.Owner.MoveMachine.GotoObject(Machine.Owner.Target);
		
		m_aiBehavior.AIBehaviors.SetDirectUse();
	}	

	private void Update()
	{

		if (Machine.Owner.Target == null || movecontrol.RangeCheck() != StateType.none || Machine.Owner.Target.IsAttackable == false)
        {
            // Defence tower mobs leave the chase for the defence tower state instead of the
            // default one.
            if (Machine.Owner.DefenceTowerMob)
            {
                AIGotoDefenceTowerState defenceState = Machine.GetState(StateGroupType.AI, StateType.AI_GotoDefenceTowerState) as AIGotoDefenceTowerState;
                defenceState.EnableState();
            }
            else
            {
                DefaultState();
            }
        }
		else
        {
			movecontrol.TraceTarget();
        }
	}

	public override void OnMessage (State state, StateMessage message)
	{
		if (state.Statetype == StateType.run && message == StateMessage.EndState)
		{
			DefaultState();
		}
		else if (state.Statetype == StateType.run && message == StateMessage.TargetDead)
		{
			Machine.Owner.AICombat.attacklist.Remove(Machine.Owner.Target);
			//HP 트랜지션 데이타 초기화
			foreach (AITransData data in m_aiBehavior.AIBehaviors.HPTrans)
			{
				// Re-armed so HP transitions can fire again against the next target.
				data.SetUsed(false);
			}
			AIControlState control = Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;

            if (control.SetNewTarget(m_aiBehavior.AIBehaviors) == false )
            {
                if( Machine.Owner.DefenceTowerMob )
                {
                    AIGotoDefenceTowerState defenceState =
                        Machine.GetState(StateGroupType.AI, StateType.AI_GotoDefenceTowerState) as AIGotoDefenceTowerState;
                    if (defenceState != null)
                        defenceState.EnableState();
                }
            }

		}
	}
}
