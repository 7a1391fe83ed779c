/*
 * Kills its owner with the suicide death animation. Each frame while enabled, Update clears the
 * owner's Criminal and stops its movement. Unless the die state is already running, it sets that
 * state's animation and enables it. AddAIBehavior registers this behavior under the name Suicide.
 */
using UnityEngine;

public class AISuicideState : AIState
{
	private const string MY_AI_NAME = "Suicide";

	private const string SUICIDE_DEAD_ANINAME = "SUICIDE";

	public AISuicideState() : base()
	{
		this.Statetype = StateType.AI_SUICIDE;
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
		Character owner = this.Machine.Owner;
		owner.Criminal = null;
		owner.MoveMachine.enabled = false;
		DeadState state = owner.Machine.GetState(StateGroupType.Character, StateType.die) as DeadState;
		// Once dying, this state turns itself off instead of enabling die again every frame.
		if (state.enabled)
		{
			base.enabled = false;
			return;
		}
		state.DeadAnimation = "SUICIDE";
		owner.Machine.EnableState(StateGroupType.Character, StateType.die);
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
			name = "Suicide",
			probablity = 1f
		};
		AIProperty property = Table<AITable, AIProperty>.GetProperty("Suicide");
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
