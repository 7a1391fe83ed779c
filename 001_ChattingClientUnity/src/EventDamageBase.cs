/*
 * Shared damage pipeline for trigger hits. DoEvent expects, in order: trigger, final damage,
 * critical flag, glass flag, knockdown flag and TriggerShapeProperty. Subclasses set Criminal,
 * compute damage and call it, then use DeadProc to move a character at 0 HP into the die state.
 */
using System;
using UnityEngine;


public class EventDamageBase : DCEvent
{
    protected bool m_attackMiss = false;
    public EventDamageBase()
        : base()
    {
    }

    public override void DoEvent(Character subject, params object[] parameters)
    {
		if(WorldManager.Instance.StopFight)
			return;
			
        TriggerShape trigger = parameters[0] as TriggerShape;


        if (trigger.Owner == null)    
            return;

        // 몬스터 무적상태라면 스턴이 들어가도 소리 X
        DamageState damstate = subject.Machine.GetState(StateGroupType.Character, StateType.damage) as DamageState;
        // The damage state's sound plays unless it is the literal "Sound". This runs before the
        // tower check, so undamageable towers still play it.
        if(damstate != null)
        {
            if(damstate.damageSound != "Sound")
            {
                SoundManager.Instance.PlaySound(damstate.damageSound);
            }

        }

        if (subject.Property != null && subject.Property.TowerKind == TOWER_KIND.TOWER_KIND_NONEDAMAGE)
            return;
        

        // Number position: for a capsule 2.0 high, vecY is Random.Range(0, 6), so 0 to 5, and y
        // rises by 2.0 minus 0 to 0.5.
        Vector3 vec = subject.rigidbody.transform.position;

        int vecY = (int)((subject.collider as CapsuleCollider).height * 0.3f * 10f); // 0% ~ 30% 까지
        vecY = UnityEngine.Random.Range(0, vecY);
       
        vec.y += ((subject.collider as CapsuleCollider).height - (vecY * 0.1f));
        
        int damage = (int)parameters[1];

        if (damage > 0)
        {
            // Normal hits only: no hit sound is played here while the attacker is in a skill.
            if (subject.Criminal != null && subject.Criminal.InSkill == false)
            {
                if ((subject.Criminal.Property != null) && (string.IsNullOrEmpty(subject.Criminal.Property.DamageSound) == false))
                    SoundManager.Instance.PlaySound(subject.Criminal.Property.DamageSound);
                else
                    SoundManager.Instance.PlaySound(SOUND_FILE_ID.Damage_Sound);
            }
            
        }

		
#region 트리거 사용모션의 경우 파라미터의 인덱스가 하나씩 하향. 수정시에는 같이 수정해야 합니다.
		TriggerShapeProperty property = parameters[5] as TriggerShapeProperty;
		
		// Effects need the subject's TriggerTarget to be set and to be another character. Who is a
		// hero picks the message sent.
		if(property != null && subject.TriggerTarget != subject && subject.TriggerTarget != null)
		{
			if(string.IsNullOrEmpty(property.OnDamageEffect) == false)
			{				
				AnimationCallback OWNER_CALLBACK = subject.GetComponentInChildren<AnimationCallback>();
				if(OWNER_CALLBACK != null)
				{
					if(subject.Criminal != null && subject.Criminal.Hero)
					{
						OWNER_CALLBACK.SendMessage("Effect_Event_WithPosition_Layer", property.OnDamageEffect, SendMessageOptions.DontRequireReceiver);						
					}
					else if(subject.Hero)
					{
						OWNER_CALLBACK.SendMessage("Effect_Event_WithPosition_IgnoreLayer", property.OnDamageEffect, SendMessageOptions.DontRequireReceiver);
					}
					else
					{
						OWNER_CALLBACK.SendMessage("Effect_Event_WithPosition", property.OnDamageEffect, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
#endregion		
		
        if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited) &&
            subject.Criminal != null && subject.Criminal.Hero )
        {
            UnlimitedPanel.Instance.CheckCombo();
        }


        if ((bool)parameters[2])
        {
            
            GameObjGenerator.Instance.generateCriticalSprite(subject);
        }

        if ((bool)parameters[3])
        {
        }

        // Damage is adjusted by the subject before HP drops, so the shown number and quest meter
        // use the adjusted value.
        damage = subject.SetSeizerDamagetPer(damage);

        // 실제 데미지 연산
        HPDamage(subject, damage);


        DamageNumberController ddri = GameObjGenerator.Instance.generateImageNum(trigger.Owner, subject);
        if (ddri != null)
            ddri.SetNumber(damage, vec, (bool)parameters[2]);

        QuestManager.Instance.DamageMeter(trigger.Owner, damage);

        // 사망 했는가 판정
        if (subject.TotalHP <= 0)
            return;

        // Reached only if the subject survived. A death skips shake, knockdown and push, leaving
        // the caller's DeadProc to handle it.
        ShakeObject.AddShakeState(subject);

        // 몬스터 effect 확률적으로 after_CheckAICondition 로 처리하였으므로 난이도 문제로 여기 적용 되어 판단 불필요.
        if( GameUtil.GetRamdom(trigger.Owner.GetDamageConditonValue(DamageAction.Knockdown)))
            subject.Machine.EnableState(StateGroupType.Character, StateType.knockdownstate);
        if (GameUtil.GetRamdom(trigger.Owner.GetDamageConditonValue(DamageAction.Push)))
            KnockbackState.CheckAddState(trigger.Owner, subject);
    
    }

    protected bool DeadProc(Character subject, string name)
    {
        if (subject.TotalHP <= 0)
        {
            EnableDeadState(subject, name);
            SkillEffectContorl(subject);
            return true;
        }

        return false;
    }

    private void EnableDeadState(Character chr, string name)
    {
        if (chr == null)
            return;

        // Movement stops even if the die state is already on. The animation is set only on the
        // first call, so a repeat hit cannot restart it.
        chr.MoveMachine.enabled = false;

        DeadState deadstate = chr.Machine.GetState(StateGroupType.Character, StateType.die) as DeadState;
        if (deadstate.enabled == true)
        {
            return;
        }

        deadstate.DeadAnimation = name;
        chr.Machine.EnableState(StateGroupType.Character, StateType.die);
    }



}
