/*
 * Common base for AI states, holding each state's behavior entry and a reset-success flag.
 */
using System;
using UnityEngine;

public abstract class AIState : State
{
    public StateMachine m_stateController;

    public AIBehavior m_aiBehavior;

    public bool m_isResetSucess;

    protected AIState()
    {
    }

    public void AttackAtOnce()
    {
    }

    public void ResetAtOnceWhenDamaged()
    {
        if (!this.m_isResetSucess)
        {
            return;
        }
    }

    public void CalculateResetProbability()
    {
        float single = UnityEngine.Random.Range(0f, 1f);
        // Unity's float Random.Range includes both ends, so a probability of 1 always succeeds and
        // 0 succeeds only on an exact 0 roll.
        this.m_isResetSucess = single <= this.m_aiBehavior.AIBehaviors.Property.ResetProbability;
    }
}
