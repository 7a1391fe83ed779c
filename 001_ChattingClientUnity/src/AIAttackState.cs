/*
 * AI attack state. On entry it may roll a random skill through the AI control state, then enables
 * the character's attack or skill-attack state. When the attack, knockback or skill-attack state
 * ends, it falls back to the default AI state. When their target dies, it drops the skill, re-arms
 * HP transitions and retargets.
 */
using UnityEngine;

public class AIAttackState : AIState
{
	private MoveMachine movecontrol;
    private AIControlState m_aicontrolState;
    private bool m_immediateSkill = false;

	public AIAttackState() 
	{
        Statetype = StateType.AI_Attack;
	}

    /// <summary>
    /// Fetched once from the AI group and cached; the direct cast throws if that state has another
    /// type.
    /// </summary>
    private AIControlState AIControlState
    {
        get
        {
            if (m_aicontrolState == null)
            {
                m_aicontrolState = (AIControlState)Machine.GetState(StateGroupType.AI, StateType.AI_Control);
            }
            return m_aicontrolState;
        }
    }

    /// <summary>
    /// Write-only flag consumed by the next RandomSkill call, which clears it whether or not a
    /// skill was chosen.
    /// </summary>
    public bool ImmediateSkill
    {
        set { m_immediateSkill = value; }
    }


    private void RandomSkill()
    {
        if (AIControlState == null)
            return;

        if (AIControlState.generateRandomSkill(m_immediateSkill) != null)
        {
            Machine.Owner.InAutoSkill = true;
        }
        m_immediateSkill = false;
    }

	public override void Exit() { }
	
	public override void Enter()
	{
		// Nothing is rolled or started while fighting is stopped.
		if (WorldManager.Instance.StopFight)
			return;

        RandomSkill();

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
                Machine.Owner.EmptySkill();
                ResetAI();

            }
		}
	}

	void Update()
	{
		
	}

    private void ResetAI()
    {
        //HP 트랜지션 데이타 초기화
        foreach (AITransData data in m_aiBehavior.AIBehaviors.HPTrans)
        {
            data.SetUsed(false);
        }

        // Target is cleared before SetNewTarget. If no target is found and this is a defence tower
        // mob, the defence tower state takes over.
        Machine.Owner.Target = null;
        AIControlState control = Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
        if (control.SetNewTarget(m_aiBehavior.AIBehaviors) == false)
        {
            if (Machine.Owner.DefenceTowerMob)
            {
                AIGotoDefenceTowerState defenceState = Machine.GetState(StateGroupType.AI, StateType.AI_GotoDefenceTowerState) as AIGotoDefenceTowerState;

                if (defenceState != null)
                    defenceState.EnableState();
            }
        }


    }

}
