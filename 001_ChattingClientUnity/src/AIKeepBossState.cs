using UnityEngine;

// A grouped monster without a live target walks back to its group's boss when it strays from it.
public class AIKeepBossState : AIState
{
	// Squared distance from the boss within which the member stays put.
	private const float KeepRange = 4f * 4f;

	private Character m_boss;

	public AIKeepBossState()
	{
		Statetype = StateType.AI_KeepBoss;
	}

	// True when owner has no live target and stands farther than KeepRange from the live boss of
	// its group; target gets the boss's spawn entry and range its squared distance.
	public static bool ConditionCheck(Character owner, ref Monster target, ref float range)
	{
		if (owner.Target != null && !owner.Target.IsDead)
			return false;

		if (WorldManager.Instance.Mobpos == null)
			return false;

		Monster monster = WorldManager.Instance.Mobpos.Monsters.Find(x => x.ownercharacter == owner);
		if (monster == null || monster.isBoss)
			return false;

		Monster boss = WorldManager.Instance.GetBossObject(monster.groupID);
		if (boss == null || boss.ownercharacter == null)
			return false;

		Character bosschr = boss.ownercharacter;
		if (bosschr.IsDead)
			return false;

		range = (bosschr.transform.position - owner.transform.position).sqrMagnitude;
		if (range <= KeepRange)
			return false;

		target = boss;
		return true;
	}

	// Adds the "KeepBoss" behaviour to owner's AI, or queues it until the AI set is built.
	public static void AddAIBehavior(Character owner)
	{
		AIControlState component = owner.GetComponent<AIControlState>();
		if (component == null)
			return;

		AIProperty property = Table<AITable, AIProperty>.GetProperty("KeepBoss");
		if (property == null)
			return;

		AIBehaviorData data = new AIBehaviorData();
		data.name = "KeepBoss";
		data.probablity = 1f;
		AIBehavior addstate = new AIBehavior(component.AIBehaviors, data, property);
		if (component.AIBehaviors != null)
			component.AIBehaviors.AddCondition(addstate);
		else
			component.ReserveAddState.Add(addstate);
	}

	public override void Enter()
	{
		m_boss = null;
		Monster boss = null;
		float range = 0f;
		if (!ConditionCheck(Machine.Owner, ref boss, ref range))
		{
			DefaultState();
			return;
		}

		m_boss = boss.ownercharacter;
		Machine.Owner.MoveMachine.FollowObject(m_boss);
	}

	public override void Exit()
	{
		m_boss = null;
	}

	void Update()
	{
		if (m_boss == null || m_boss.IsDead || (Machine.Owner.Target != null && !Machine.Owner.Target.IsDead))
		{
			DefaultState();
			return;
		}

		if ((m_boss.transform.position - Machine.Owner.transform.position).sqrMagnitude <= KeepRange)
		{
			Machine.EnableDefaultState(StateGroupType.Character);
			DefaultState();
			return;
		}

		Machine.Owner.MoveMachine.FollowObject(m_boss);
	}
}
