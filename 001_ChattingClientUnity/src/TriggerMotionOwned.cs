/*
 * Pins the trigger to its owner: each Move copies the owner transform's position, captured at
 * construction, and does nothing once that transform is gone.
 */
using UnityEngine;

public class TriggerMotionOwned : TriggerMotion
{
    Transform m_owner = null;

    public TriggerMotionOwned(TriggerShape trigger, Vector3 velocity, float speed)
        : base(trigger, velocity, speed)
    {
        m_owner = trigger.Owner.transform;
    }

    public override void Move()
    {
	
        if(m_owner == null)
        {
            return;
        }

        m_trigger.position = m_owner.position;
    }
}
