using UnityEngine;

/// <summary>
/// Tracks cooldown and remaining uses for one AI behavior and runs its condition checks.
/// </summary>
public class AIBehavior
{
    private AIBehaviorData m_data;
    private AIProperty m_aiProperty;
    private AIBehaviors m_aiBehaviors;

    private int m_useCount=0;
    private float m_lastUsedTime= 0;

    public AIBehaviors AIBehaviors { get { return m_aiBehaviors; } }
    public AIProperty AIProperty { get { return m_aiProperty; } }

    public AIProperty Property { get { return m_aiProperty; } }
    //Property 가 바뀔 수 있듯이.. 확률도 바뀔 수 있고..
    //어쨌든 이 AIBehavior 는 다음 액션을 위해 케릭이 정비에 들어갔을 때 일정 확률을 통과해야 한다는 것만을 책임지고, 엎데이트 해줌.
    public AIBehavior(AIBehaviors aiBehaviors, AIBehaviorData data, AIProperty property)
    {
        m_aiBehaviors = aiBehaviors;
        m_data = data;
        m_aiProperty = property;

        // Each SetUsed counts this down; IsExpired is true only at exactly 0.
        m_useCount = property.UseCount;
    }

    public bool IsPassConditions(Character subject,Character target)
    {
        // Unconditional behaviors skip all target checks.
        if (Property.ZoneOfTarget == RangeCondition.Unconditional)
        {
            if (IsAbleToUse() == true && AIConditionChecker.IsSatisfiedConditionAlways(subject, Property))
                return true;

            return false;
        }

        // Without a target, only TargetNULL behaviors can pass; the checks below need a target.
        if (target == null)
        {
            if (IsAbleToUse() && Property.ZoneOfTarget == RangeCondition.TargetNULL)
                return true;

            return false;
        }

        // Checks run cheapest first and stop at the first failure.
        if (IsAbleToUse() == false)
            return false;

        if (AIConditionChecker.IsSatisfiedConditionMyHPLess(Property.MyHPLess, subject) == false)
            return false;

        if (AIConditionChecker.IsSatisfiedConditionTargetHPLess(Property.TargetHPLess, target) == false)
            return false;

        if (AIConditionChecker.IsSatisfiedConditionBelongInZoneOfTarget(Property.ZoneOfTarget, subject, target) == false)
            return false;

        if (AIConditionChecker.IsSatisfiedConditionLeftSPGreater(Property.LeftSPGreater,subject, target) == false)
            return false;

        if (AIConditionChecker.IsSatisfiedConditionMyState(Property.MyStateName, subject, target) == false)
            return false;

        if (AIConditionChecker.IsSatisfiedConditionDistance(Property.DistanceGreater, subject, target) == false)
            return false;
        
        return true;
    }




    public bool IsSuccessProbability()
    {
        float random = UnityEngine.Random.Range(0f, 1.0f);

        // A probability of exactly 1.0 always passes, since Random.Range can return 1.0 and fail a
        // strict comparison.
        if (m_data.probablity == 1.0f)
            return true;

        if (random < m_data.probablity)// 특정 % 이하일 경우에만 ㅋㅋ;;  100% 인 경우에((최대값)는 ' < '이 아니라  ' <= ' (~보다 같거나 작은) 이 되어야 하긴 함... >=1 같은것도 될까나. 뭐 어찌됐든 100% 일 경우 무조건 사용이 될수 있어야겠지...
            return true;

        return false;
    }

    public bool IsAbleToUse()
    {
        if (Property.CoolTime == 0)
            return true;

         // A last-used time of 0 means never used, so the cooldown does not apply.
         if( m_lastUsedTime == 0)
            return true;
		
		float currentTime = Time.time;

        float diffTime = currentTime - m_lastUsedTime;

        // Must strictly exceed CoolTime; e.g. a 5 second cooldown used at 10 becomes ready after
        // 15.
        if (diffTime > Property.CoolTime)
        {
            return true;
        }

        return false;        
    }

    public void SetUsed() { m_useCount--; m_lastUsedTime = Time.time; }
    public bool IsExpired() { return m_useCount == 0 ? true : false; }
    
    /// <summary>
    /// 주로 몬스터 생성시 사용용도
    /// </summary>
    public void Reset() { m_lastUsedTime = 0; }
 
}
