/*
 * Follows the owner's target and idles near it. Enter starts a move toward the target and marks
 * the behavior set for direct use. Update switches to the default character state within 2.5 units
 * and traces the target again beyond that. When damage or knockdown ends, the attacker becomes the
 * target and the AI set changes to easymob.
 */
using UnityEngine;
public class AITailState : AIState
{
	private MoveMachine movecontrol;

	private bool stop;

	public AITailState()
	{
		this.Statetype = StateType.AI_TailState;
	}

	public override void Exit()
	{
	}

	public override void Enter()
	{
		this.stop = false;
		this.movecontrol = this.Machine.Owner.MoveMachine;
		this.Machine.Owner.MoveMachine.GotoObject(this.Machine.Owner.Target);
		this.m_aiBehavior.AIBehaviors.SetDirectUse();
	}

	private void Update()
	{
		if (this.Machine.Owner.Target == null)
		{
			base.DefaultState();
			return;
		}
		float sqrMagnitude = (this.Machine.Owner.Target.transform.position - this.Machine.Owner.transform.position).sqrMagnitude;
		// 6.25 is 2.5 squared; the stop flag makes the default state get enabled once per approach
		// rather than every frame.
		if (sqrMagnitude < 6.25)
		{
			if (!this.stop)
			{
				this.Machine.EnableDefaultState(StateGroupType.Character);
				this.stop = true;
			}
		}
		else
		{
			this.stop = false;
			this.movecontrol.TraceTarget();
		}
	}

	public override void OnMessage(State state, StateMessage message)
	{
		if (state.Statetype == StateType.die && message == 0)
		{
			base.DefaultState();
			return;
		}
		if (state.Statetype == StateType.damage || state.Statetype == StateType.knockdownstate)
		{
			if (message == StateMessage.EndState)
			{
				this.Machine.Owner.AICombat.SendMessage("OnTriggerEnter", this.Machine.Owner.Criminal.collider);
				this.Machine.Owner.Target = this.Machine.Owner.Criminal;
				base.DefaultState();
				this.m_aiBehavior.AIBehaviors.ChangeAISet("easymob");
				return;
			}
		}
	}
}
