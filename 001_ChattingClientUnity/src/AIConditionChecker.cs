/*
 * Static checks that each test one condition of an AIProperty against the acting character and,
 * for most, a target; AIBehavior.IsPassConditions calls them one after another and rejects on the
 * first false. Most take a threshold where a sentinel value turns the condition off: 1 for HP
 * ratios, 0 for distance, StateType.Invalid for state. IsSatisfiedConditionAlways serves the
 * separate Unconditional case and hands off to the keep-boss, keep-hero and suicide checks.
 */
using UnityEngine;

public class AIConditionChecker
{


    static public bool IsSatisfiedConditionMyHPLess(float hpRatioCondition, Character subject)
    {
        // A ratio condition of 1 turns the check off. Otherwise HP passes when it is at or below
        // the ratio: with 0.3, an HPRate of 0.3 passes and 0.31 fails.
        if (hpRatioCondition == 1)
            return true;

        bool bRet = false;
        float hpRatio = subject.HPRate;

        if (hpRatio <= hpRatioCondition)
            bRet = true;

        return bRet;
    }


    //이 함수는 NoTarget 상황에서 호출 되서는 absolutely 안됨.
    static public bool IsSatisfiedConditionTargetHPLess(float hpRatioCondition, Character target)
    {
        // Same rule as the subject check, applied to the target, whose HPRate is read without a
        // null test.
        if (hpRatioCondition == 1)
            return true;

        bool bRet = false;
        float hpRatio = target.HPRate;

        if (hpRatio <= hpRatioCondition)
            bRet = true;

        return bRet;
    }

    /// <summary>
    ///  이 함수는 NoTarget 상황에서 호출 되서는 absolutely 안됨.
    /// </summary>

    static public bool IsSatisfiedConditionBelongInZoneOfTarget(RangeCondition condition, Character subject, Character target)
    {
        bool bRet = false;

        if (target == null)
            return false;

        if (!target.IsAttackable)
            return false;

        // Regardless sets the result here. None of the later branches match it, so it stays true,
        // though RangeCheck is still called.
        if (condition == RangeCondition.Regardless)
        {
            bRet = true;
        }



        // The range state comes from the subject's move machine, not from the target argument; the
        // target only feeds the null and attackable gates above.
        StateType rangeState = subject.MoveMachine.RangeCheck();

        if (condition == RangeCondition.Attackable)
        {
            // Attackable passes for any range state other than none and jobstate; Jobrange accepts
            // both jobstate and none, and Outrange accepts only none.
            if (rangeState != StateType.none && rangeState != StateType.jobstate)
                bRet = true;
        }
        else if (condition == RangeCondition.Outrange)
        {
            if (rangeState == StateType.none)
                bRet = true;
        }
        else if (condition == RangeCondition.Jobrange)
        {
            if (rangeState == StateType.jobstate || rangeState == StateType.none)
                bRet = true;
        }


        return bRet;
    }
    /// <summary>
    ///  이 함수는 NoTarget 상황에서 호출 되서는 absolutely 안됨.
    /// </summary>
    static public bool IsSatisfiedConditionLeftSPGreater(int spCondition, Character subject, Character target)
    {
        bool bRet = false;
        if (target == null)
        { }
        if (subject == null)
        { }

        // Passes when the subject's TotalMP meets or exceeds the threshold, so a threshold of 0
        // passes for any non-negative MP.
        if (subject.TotalMP >= spCondition)
            bRet = true;

        return bRet;
    }

    /// <summary>
    ///  이 함수는 NoTarget 상황에서 호출 되서는 absolutely 안됨.
    /// </summary>
    static public bool IsSatisfiedConditionMyState(StateType condition, Character subject, Character target)
    {
        bool bRet = false;
        if (target == null)
        { }
        if (subject == null)
        { }

        // Invalid means no state is required. Otherwise the named state in the Character group
        // must exist and be enabled.
        if (condition == StateType.Invalid)
            return true;

        State state = subject.Machine.GetState(StateGroupType.Character, condition);

        if (state != null)
        {
            bRet = state.enabled;
        }

        return bRet;
    }

    /// <summary>
    ///  이 함수는 NoTarget 상황에서 호출 되서는 absolutely 안됨.
    /// </summary>
    static public bool IsSatisfiedConditionDistance(float condition, Character subject, Character target)
    {
        bool bRet = false;
        if (target == null)
        { }
        if (subject == null)
        { }

        if (condition == 0.0f)
            return true;

        Vector3 SubjectPos = subject.transform.position;
        Vector3 TargetPos = target.transform.position;

        // This is the full 3D distance, height included. It passes when the two are at least the
        // given distance apart: 5 apart with a condition of 5 passes.
        float curDistance = (SubjectPos - TargetPos).magnitude;

        if (curDistance >= condition)
            bRet = true;

        return bRet;
    }

    static public bool IsSatisfiedConditionAlways(Character Owner,AIProperty aiproperty)
    {
        RangeCondition condition = aiproperty.ZoneOfTarget;
        StateType mystate = aiproperty.MyStateName;

        // Only the Unconditional zone is handled here. Each supported MyStateName maps to its own
        // check, and any other state fails.
        if (condition != RangeCondition.Unconditional)
            return false;

        if (mystate == StateType.AI_KeepBoss)
        {
            Monster target = null;
            float distance = 0f;
            // The target and distance filled in by the check are discarded; only its boolean
            // result is used.
            if (AIKeepBossState.ConditionCheck(Owner, ref target, ref distance))
                return true;
            
            return false;
        }
        else if (mystate == StateType.AI_KeepHero)
        {
            float distance = 0f;
            if (AIKeepHeroState.ConditionCheck(Owner, ref distance))
                return true;

            return false;
        }
        else if (mystate == StateType.AI_SUICIDE)
        {
            return Owner.IsSuicidePossible;
        }
                        
        return false;

    }
}
