using UnityEngine;

// A defence-quest monster with no one to fight walks to the defence target; it falls back to the
// default AI state as soon as it gets a target.
public class AIGotoDefenceTowerState : AIState
{
	public AIGotoDefenceTowerState()
	{
		Statetype = StateType.AI_GotoDefenceTowerState;
	}

	public override void Enter()
	{
		if (Machine.Owner.MoveMachine != null)
			Machine.Owner.MoveMachine.Gotoposition(WorldManager.Instance.DEFENCE_TARGET_POSITION);
	}

	public override void Exit()
	{
	}

	void Update()
	{
		if (Machine.Owner.Target != null && Machine.Owner.Target.IsAttackable)
			DefaultState();
	}
}
