/*
 * Places the trigger at the owner's TriggerTarget once, in the constructor; Move is empty, so the
 * trigger then stays at that spot rather than following the target.
 */
using UnityEngine;

public class TriggerMotionTargetOwned : TriggerMotion 
{
    Transform m_owner = null;
    Character Owner = null;

    public TriggerMotionTargetOwned(TriggerShape trigger, Vector3 velocity, float speed)
        : base(trigger, velocity, speed)
    {
        m_owner = trigger.Owner.TriggerTarget.transform;
        Owner = trigger.Owner;
        if(Owner.TriggerTarget != null)
        {
            m_trigger.position = m_owner.position;
        }
    }

    public override void Move()
    {
    }
}
