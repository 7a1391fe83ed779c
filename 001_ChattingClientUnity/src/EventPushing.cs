/// <summary>
/// Damage trigger that adds knockback. After the base reaction it pushes the subject back unless it
/// is skill-attacking, so attacking or running characters are pushed too.
/// </summary>
public class EventPushing : EventDamageTrigger
{
    public EventPushing()
        : base()
    {
        eventType = DCEventType.KnockBackTrigger;
        m_stateType = StateType.Knockback;
    }

    protected override bool DamageEnableState(StateType curstate, Character subject, Character attacker, TriggerShape shape, bool knockbackplay)
    {
        if (base.DamageEnableState(curstate, subject, attacker, shape, knockbackplay))
            return true;

        if (curstate == StateType.skillattack)
            return false;

        KnockbackState.CheckAddState(subject, attacker, curstate);

        return true;
    }
}
