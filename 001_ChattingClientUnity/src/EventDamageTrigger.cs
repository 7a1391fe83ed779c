/// <summary>
/// Standard damage trigger. It sets the trigger owner as attacker, rolls damage and runs the shared
/// pipeline. On death it enters the die state with no dash push; otherwise DamageEnableState
/// chooses between a damage reaction and letting the current action run.
/// </summary>
public class EventDamageTrigger : EventDamageBase
{
    const string DIE_ANIM = "die";
    protected StateType m_stateType = StateType.damage;
    public EventDamageTrigger()
        : base()
	{
		eventType = DCEventType.DamageTrigger;
        m_stateType = StateType.damage;
	}
	
	public override void DoEvent(Character subject, params object[] parameters)
	{
		TriggerShape trgger = parameters[0] as TriggerShape;		

		Character chr = trgger.Owner;
		subject.Criminal = chr;          // 데미지를 입힌 대상
		
		bool m_crit  = false;
		bool m_glass = false;
		int damage   = GameUtil.GetDamage(chr, subject, ref m_crit, ref m_glass );
		
		base.DoEvent(subject, 
                     parameters[0],            
                     damage,   
                     m_crit,   
                     m_glass,
                     parameters[4],
                     parameters[5]);       // Property
		
		if (DeadProc(subject, DIE_ANIM))
		{
            DeadState deadstate = subject.Machine.GetState(StateGroupType.Character, StateType.die) as DeadState;
            // A zero dash vector keeps the body in place, unlike the dash-damage deaths of the
            // body-check and knockback triggers.
            deadstate.dashvector = UnityEngine.Vector3.zero;
		}
		else
		{
            if( m_attackMiss )
                subject.Machine.NotifyMessage(subject.Machine.GetState(StateGroupType.Character, StateType.damage), StateMessage.EndState);
            else
                DamageEnableState(subject.Machine.GetCurrentState(StateGroupType.Character).Statetype, subject, chr, trgger, false);
		}
        
    }

    protected virtual bool DamageEnableState(StateType curstate, Character subject, Character attacker, TriggerShape shape, bool knockbackplay)
    {
        // Attacking, running or skill-attacking characters keep their action; only the damage
        // state gets EndState. Any other state is replaced by the damage state, or by knockback
        // when knockbackplay is set. That knockback case is the only true return.
        if (curstate != StateType.attack && curstate != StateType.run && curstate != StateType.skillattack)
        {         
            if (knockbackplay == true)
            {
                KnockbackState.CheckAddState(subject, attacker, curstate);
                return true;
            }
            subject.Machine.EnableState(StateGroupType.Character, StateType.damage);
        }
        else
        {
            subject.Machine.NotifyMessage(subject.Machine.GetState(StateGroupType.Character, StateType.damage), StateMessage.EndState);
        }

        return false;
    }
}
