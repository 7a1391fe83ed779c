/*
 * Body-check hit. It interrupts the trigger owner's running dash, rolls damage from owner to
 * subject, turns the subject toward the trigger and runs the shared damage pipeline. A kill plays
 * the dash-damage death with a backward push; otherwise a knockdown follows when parameters[4]
 * allows it.
 */
using System;

public class EventBodyCheckTrigger : EventDamageBase
{
    const string DIE_ANIM   = "dashdamage";

    public EventBodyCheckTrigger() : base()
    {
        eventType = DCEventType.BodyCheckTrigger;
    }

    public override void DoEvent(Character subject, params object[] parameters)
    {
        TriggerShape trgger = parameters[0] as TriggerShape;

        if (trgger.Owner == null)
            return;

        DashAttackState dash = trgger.Owner.Machine.GetState(StateGroupType.Character, StateType.dashattack) as DashAttackState;
        
        // 몬스터 대시공격을 인터럽트 시킨다.
        if (dash != null && dash.enabled)
        {
            dash.Stop();
        }


        // Set before damage is applied, since the shared pipeline reads Criminal for hit sounds
        // and effects.
        subject.Criminal = trgger.Owner;            

        Character chr   = trgger.Owner;         

        bool m_crit     = false;
        bool m_glass    = false;

        // 몬스터 데미지는 몬스터 클래스에서 뽑음.
        int damage = GameUtil.GetDamage(chr, subject, ref m_crit, ref m_glass);

        UnityEngine.Vector3 dir = trgger.transform.position - subject.transform.position;
         
        // A zero vector gives no facing, so the subject keeps its direction when trigger and
        // subject share a position.
        if (dir != UnityEngine.Vector3.zero)
        {
            dir.Normalize();
            subject.transform.forward = dir;
        }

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
            // The subject faces the trigger, so minus forward times 5 sends the body away from it
            // at length 5.
            deadstate.dashvector = -subject.gameObject.transform.forward * 5f;

            subject.collider.enabled = true;
            
        }
        else
        {
            // 파라미터로 넘어온 옵션에 넉다운 조건이 없는 경우 처리 중지
            if ((bool)parameters[4] == false)
                return;

            // 디짐 상태가 아니라면 넉다운 시킨다.
            if (subject.Machine.IsEnable(StateGroupType.Character, StateType.die) == false)
                subject.Machine.EnableState(StateGroupType.Character, StateType.knockdownstate);
        }

    }
}
