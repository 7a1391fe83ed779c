/// <summary>
/// Skill cost events. EventUseSkill charges a skill's MP cost to a character that has a target;
/// EventDashSkill charges MP and starts the dash attack.
/// </summary>
public class EventUseSkill : DCEvent
{
    public EventUseSkill()
        : base()
    {
        eventType = DCEventType.skillattack;
    }
    public override void DoEvent(Character subject, params object[] parameters)
    {
        Character attacker = subject;
        if (attacker.Target == null)
        {
            return;
        }

        //parameter[0] : mp gauge

        attacker.TotalMP -= (int)(float)parameters[0];
        // The cost arrives as a boxed float truncated toward zero, so 12.7 costs 12; a cost above
        // current MP leaves 0.
        if (attacker.TotalMP < 0)
        {
            attacker.TotalMP = 0;
        }
    }
}
public class EventDashSkill : DCEvent
{
    public EventDashSkill()
        : base()
    {
        eventType = DCEventType.dash;
    }
    public override void DoEvent(Character subject, params object[] parameters)
    {
        Character attacker = subject;
        if (attacker.Target != null)
        {
            DashAttackState state = attacker.Machine.GetState(StateGroupType.Character, StateType.dashattack) as DashAttackState;

            // Here parameters[0] must be a boxed int; unboxing any other type throws.
            attacker.TotalMP -= (int)parameters[0];
            state.EnableState();
        }
    }
}
