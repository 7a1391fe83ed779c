using System;
using System.Collections.Generic;
using UnityEngine;

// The default state of a character's AI group. It holds the owner's behaviour set (its
// CharacterProperty.AISet) and skills with their cooldowns; while the character stands with a
// target it hands over to the AI state of the first behaviour that passes, and it fires the HP
// transitions of the set.
public class AIControlState : AIState
{
	public class SkillInfo
	{
		public SkillProperty Skill;
		public float MaxCoolTime;
		// Counted down by the owner every frame; 255 marks a slot that is never ticked.
		public float CurrentCoolTime;
	}

	private List<SkillInfo> m_skillList = new List<SkillInfo>();
	private AIBehaviors m_aiBehaviors;
	// Behaviours added before the set exists; they join it once it is built.
	private List<AIBehavior> m_reserveAddState = new List<AIBehavior>();
	private float m_enterTime;

	public List<SkillInfo> SkillList { get { return m_skillList; } }
	public List<AIBehavior> ReserveAddState { get { return m_reserveAddState; } }
	public AIBehaviors AIBehaviors { get { return m_aiBehaviors; } }

	// Set while the owner must not pick skills on its own.
	public bool Donotuseskill { get; set; }

	void Awake()
	{
		Statetype = StateType.AI_Control;
		IsDefault = true;
	}

	public override void Enter()
	{
		InitBehaviors();
		m_enterTime = Time.time;
	}

	public override void Exit()
	{
	}

	// Built on first entry, when the owner's property is known. The field is set before Init
	// because Init may add behaviours to it through AddAIBehavior.
	private void InitBehaviors()
	{
		if (m_aiBehaviors != null)
			return;

		Character owner = Machine != null ? Machine.Owner : null;
		if (owner == null || owner.Property == null || string.IsNullOrEmpty(owner.Property.AISet))
			return;
		if (AISetTable.GetRandomProperty(owner.Property.AISet) == null)
			return;

		m_aiBehaviors = new AIBehaviors();
		m_aiBehaviors.Owner = owner;
		m_aiBehaviors.Init(owner.Property.AISet);

		foreach (AIBehavior behavior in m_reserveAddState)
			m_aiBehaviors.AddCondition(behavior);
		m_reserveAddState.Clear();
	}

	void Update()
	{
		Character owner = Machine.Owner;
		if (owner == null || owner.IsDead || WorldManager.Instance.StopFight)
			return;

		InitBehaviors();
		if (m_aiBehaviors == null)
			return;

		if (CheckHPTrans(owner))
			return;

		if (owner.Target == null)
			return;

		// Decides only while the character stands, so an attack or skill finishes first.
		State current = Machine.GetCurrentState(StateGroupType.Character);
		if (current != null && !current.IsDefault && current.Statetype != StateType.stand)
			return;

		AIState next = GetPassedAIBehavior();
		if (next != null)
			next.EnableState();
	}

	// The AI state of the first behaviour that passes its conditions, with the behaviour handed
	// to it; null when none passes or the state is not on the owner.
	public AIState GetPassedAIBehavior()
	{
		InitBehaviors();
		if (m_aiBehaviors == null)
			return null;

		AIBehavior behavior = m_aiBehaviors.GetPassedAIBehavior();
		if (behavior == null)
			return null;

		AIState state = GetAIState(behavior.Property);
		if (state == null)
			return null;

		state.m_aiBehavior = behavior;
		return state;
	}

	// The row's Action names the state ("AI_Attack" or "Attack"); an unconditional row names it
	// in MyStateName.
	private AIState GetAIState(AIProperty property)
	{
		if (property == null)
			return null;

		StateType type;
		if (!string.IsNullOrEmpty(property.Action) &&
			(Enum.TryParse(property.Action, true, out type) || Enum.TryParse("AI_" + property.Action, true, out type)))
			return Machine.GetState(StateGroupType.AI, type) as AIState;

		if (property.ZoneOfTarget == RangeCondition.Unconditional)
			return Machine.GetState(StateGroupType.AI, property.MyStateName) as AIState;

		return null;
	}

	// Fires the first unused HP transition whose condition holds: picks a target by its method
	// and enters its state. Returns true when a state was entered.
	private bool CheckHPTrans(Character owner)
	{
		if (m_aiBehaviors.HPTrans == null)
			return false;

		foreach (AITransData data in m_aiBehaviors.HPTrans)
		{
			if (data.Used || data.trans == null)
				continue;

			AIHPTransData trans = data.trans;
			bool pass = false;
			switch (trans.condition)
			{
				case AITransCondition.hpless:
				case AITransCondition.hpless_onetime:
					pass = owner.HPRate <= trans.param;
					break;
				case AITransCondition.time:
				case AITransCondition.time_onetime:
					pass = Time.time - m_enterTime >= trans.param;
					break;
				case AITransCondition.probability:
				case AITransCondition.probability_onetime:
					pass = UnityEngine.Random.Range(0f, 1f) <= trans.param;
					break;
			}
			if (!pass)
				continue;

			// Tried once until the transitions are reset; the onetime kinds stay used for good.
			data.SetUsed(true);
			if (trans.condition == AITransCondition.hpless_onetime || trans.condition == AITransCondition.time_onetime
				|| trans.condition == AITransCondition.probability_onetime)
				data.OneTimePlay = true;

			if (UnityEngine.Random.Range(0f, 1f) > trans.per)
				continue;

			StateType type;
			if (!Enum.TryParse(trans.State, true, out type) && !Enum.TryParse("AI_" + trans.State, true, out type))
				continue;

			AIState state = Machine.GetState(StateGroupType.AI, type) as AIState;
			if (state == null)
				continue;

			if (owner.AICombat != null)
			{
				Character target = owner.AICombat.getSuitableTarget(trans.method);
				if (target != null)
					owner.Target = target;
			}
			state.EnableState();
			return true;
		}
		return false;
	}

	public void ResetHPTrans()
	{
		if (m_aiBehaviors == null || m_aiBehaviors.HPTrans == null)
			return;

		foreach (AITransData data in m_aiBehaviors.HPTrans)
		{
			if (!data.OneTimePlay)
				data.SetUsed(false);
		}
		m_enterTime = Time.time;
	}

	// The player chose the target: no HP transition may take it over until the next reset.
	public void SetUsed()
	{
		if (m_aiBehaviors == null || m_aiBehaviors.HPTrans == null)
			return;

		foreach (AITransData data in m_aiBehaviors.HPTrans)
			data.SetUsed(true);
	}

	// Points the owner at the nearest attackable character it knows of; false when there is none.
	public bool SetNewTarget(AIBehaviors behaviors)
	{
		Character owner = Machine.Owner;
		if (owner == null || owner.AICombat == null)
			return false;

		owner.AICombat.ClearTarget();
		Character target = owner.AICombat.getSuitableTarget(TargettingMethod.NearTarget);
		if (target == null || !target.IsAttackable)
			return false;

		owner.AICombat.SetTarget(target);
		owner.Target = target;
		return true;
	}

	public void AddSkill(SkillProperty skill)
	{
		if (skill == null || m_skillList.Exists(x => x.Skill == skill))
			return;

		SkillInfo info = new SkillInfo();
		info.Skill = skill;
		info.MaxCoolTime = skill.cooltime;
		info.CurrentCoolTime = 0;
		m_skillList.Add(info);
	}

	public void SetCoolTime(int index, float current, float max)
	{
		if (index < 0 || index >= m_skillList.Count)
			return;

		m_skillList[index].CurrentCoolTime = current;
		m_skillList[index].MaxCoolTime = max;
	}

	// Picks a ready skill whose use condition holds, highest SkillPriority first, each passing its
	// SkillProbability roll unless immediate; it becomes the owner's skill and its cooldown starts.
	// Returns null when none is picked.
	public SkillProperty generateRandomSkill(bool immediate)
	{
		Character owner = Machine.Owner;
		if (owner == null || owner.IsDead || (Donotuseskill && !immediate) || !owner.IsSkillUseble)
			return null;

		List<SkillInfo> ready = m_skillList.FindAll(x => x.Skill != null && x.CurrentCoolTime <= 0f
			&& SkillTable.CheckCondition(x.Skill.SkillUseCondition, x.Skill.SKillUseConditionValue, owner));
		ready.Sort((x, y) => y.Skill.SkillPriority.CompareTo(x.Skill.SkillPriority));

		foreach (SkillInfo info in ready)
		{
			if (!immediate && UnityEngine.Random.Range(0f, 1f) > info.Skill.SkillProbability)
				continue;

			info.MaxCoolTime = info.Skill.cooltime;
			info.CurrentCoolTime = info.Skill.cooltime;
			owner.SetSkill(info.Skill, null);
			return info.Skill;
		}
		return null;
	}
}
