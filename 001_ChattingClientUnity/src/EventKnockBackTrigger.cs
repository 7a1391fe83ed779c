/*
 * Knockback hit, built like the body-check trigger. It stops the owner's dash, faces the subject
 * toward the trigger and applies rolled damage through the shared pipeline. It then kills with a
 * backward push or knocks the subject down.
 */
using System;


public class EventKnockBackTrigger : EventDamageBase
{
    const string DIE_ANIM   = "dashdamage";

    public EventKnockBackTrigger() : base()
    {
        eventType = DCEventType.KnockBackTrigger;
    }
    public override void DoEvent(Character subject, params object[] parameters)
    {
        TriggerShape trgger = parameters[0] as TriggerShape;
        DashAttackState dash = trgger.Owner.Machine.GetState(StateGroupType.Character, StateType.dashattack) as DashAttackState;

        // 몬스터 대시공격을 인터럽트 시킨다.
        if (dash != null && dash.enabled)
        {
            dash.Stop();
        }

        subject.Criminal = trgger.Owner;            

        Character chr   = trgger.Owner;         

        bool m_crit = false;
        bool m_glass = false;

        // 몬스터 데미지는 몬스터 클래스에서 뽑음.
        int damage = GameUtil.GetDamage(chr, subject, ref m_crit, ref m_glass);

        // Direction from subject to trigger; a zero vector is skipped because it gives no facing.
        UnityEngine.Vector3 dir = trgger.transform.position - subject.transform.position;
         
        if (dir != UnityEngine.Vector3.zero)
        {
            dir.Normalize();
            subject.transform.forward = dir;
        }

        base.DoEvent(subject,
           parameters[0],           // trigger
           damage,                  // meDamage
           m_crit,                  // b_Critical
           m_glass,                 // b_Glass
           parameters[4],           // AbleKnockdown
           parameters[5]);          // Property

        if (DeadProc(subject, DIE_ANIM))
        {
            DeadState deadstate = subject.Machine.GetState(StateGroupType.Character, StateType.die) as DeadState;
            // Opposite of the facing toward the trigger, length 5, so the body is thrown away from
            // it.
            deadstate.dashvector = -subject.gameObject.transform.forward * 5f;

            subject.collider.enabled = true;
            
        }
        else
        {
            // parameters[4] is the knockdown flag passed through the pipeline; when false, a
            // surviving subject keeps its current state.
            if ((bool)parameters[4] == false)
                return;

            if (subject.Machine.IsEnable(StateGroupType.Character, StateType.die) == false)
                subject.Machine.EnableState(StateGroupType.Character, StateType.knockdownstate);
        }
    }
}
