/// <summary>
/// Base for combat events that run on a character through DoEvent with loosely typed parameters.
/// CreateEvent maps each listed event type to its concrete class. Shared helpers apply MP and HP
/// loss with floor and cap rules. Another helper triggers the camera's skill effect when a hero's
/// skill lands.
/// </summary>
public abstract class DCEvent
{
    protected DCEventType eventType;
    protected bool isDisposal = false;
    public    abstract void DoEvent(Character subject, params object[] parammeters);

    public DCEventType EventType
    {
        get { return eventType; }
    }


    /// <summary>
    /// Returns null for any type not listed. EventOnlyDamage is not built here, since its
    /// constructor needs an owner.
    /// </summary>
    public static DCEvent CreateEvent(DCEventType eventType)
    {
        switch (eventType)
        {
            case DCEventType.HPRecovery:
                return new EventHPRecovery();
            case DCEventType.MPRecovery:
                return new EventMPRecovery();
            case DCEventType.skillattack:
                return new EventUseSkill();
            case DCEventType.dash:
                return new EventDashSkill();
            case DCEventType.DamageTrigger:
                return new EventDamageTrigger();
            case DCEventType.BodyCheckTrigger:
                return new EventBodyCheckTrigger();
            case DCEventType.CreateSpreadTrigger:
                return new EventCreateSpreadTrigger();
            case DCEventType.KnockBackTrigger:
                return new EventKnockBackTrigger();
            case DCEventType.UnbeatableTrigger:
                return new EventUnbeatable();
            case DCEventType.Resistance:
                return new EventResistance();
            case DCEventType.Pushing:
                return new EventPushing();
        }
        return null;
    }
	
	protected void MPDamage(Character chr, int damage)
	{
        Character subject = chr;

        // Damage above current MP floors it at 0; a negative damage raises MP by that amount.
        if (subject.TotalMP < damage)
        {
            subject.TotalMP = 0;
        }
        else
            subject.TotalMP -= damage;
    }
	
	protected void HPDamage(Character chr, int damage)
	{	
        Character subject = chr;

        // Lethal damage leaves 1 HP for a NotDeadCharacter, else 0. Otherwise negative damage
        // heals, capped at max: HP 80, max 100 and damage -30 give 110, then 100. Only the
        // non-lethal path runs the skill effect and damage colour.
        if (subject.TotalHP <= damage)
        {
            if (subject.NotDeadCharacter == true)  // <= 캐릭터가 당후에 죽지않고
                subject.TotalHP = 1;
            else
                subject.TotalHP = 0;
        }
        else
        {
            subject.TotalHP -= damage;
            if (subject.TotalMaxHP < subject.TotalHP)
                subject.TotalHP = subject.TotalMaxHP;
            // 스킬 연출에 의한 스크린 처리.
            SkillEffectContorl(chr); ;
            chr.StartDamageColor();
        }
    }

    protected void SkillEffectContorl(Character target)
    {
        // Runs only when the attacker is a hero using a skill whose ID has an entry in
        // SkillEffectControlTable.
        if (target.Criminal == null)
            return;

        if (target.Criminal.Hero == false)
            return;

        if (target.Criminal.InSkill == false)
            return;

        int id = target.Criminal.Skill.ID;

        if (SkillEffectControlTable.ControlList.ContainsKey(id) == false)
            return;

        SkillControlProperty prop = SkillEffectControlTable.ControlList[id];

        SingletonMonoBehaviour<CameraManager>.Instance.InitSkillEffect(prop.SKILL_END_BLACKOUT_TIME, prop.Skill_ID);
    }
}
