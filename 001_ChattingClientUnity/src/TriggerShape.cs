/*
 * Abstract base for skill hit volumes: a subclass builds the collider in CreateCollider, while
 * this class handles lifetime, motion, visitor tracking and hit events. Property and Owner must be
 * set before Start, which creates the collider, sets the lifetime to LifeTime plus InvalidTime,
 * builds the motion, may apply a buff skill's condition to the owner and checks passives.
 * OnTriggerEnter filters an entering Character, records it with the current time and calls
 * DoEvent; OnTriggerStay repeats DoEvent every Periodic seconds. Update shuts the trigger down
 * after its one-time hit or when lifetime runs out, destroying the object, and otherwise advances
 * the motion.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class TriggerShape : MonoBehaviour
{
    // properity
    protected TriggerShapeProperty m_property;
    public TriggerShapeProperty Property { get { return m_property; } set { m_property = value; } }

    // owner
    private Dictionary<Character, float> m_visitors = new Dictionary<Character, float>();
    protected Character m_owner;

    public float m_lifeTime;
    protected float m_invalidTime = 0.0f;
    protected Collider m_collider;
    protected Rigidbody m_rigidBody;

    private bool m_enableCollider = true;
    // state update
    private TriggerMotion m_triggerMotion = null;
    private DCEvent m_triggerEvent = null;
    private object m_parameter = null;

    private SkillState m_myskillState = null;
    private SkillState MySkillState
    {
        get
        {
            // Looked up on first access and cached; a null result is looked up again on the next
            // access.
            if (m_myskillState == null)
            {
                m_myskillState = m_owner.Machine.GetState(StateGroupType.Character, StateType.skillattack) as SkillState;
            }
            return m_myskillState;
        }
    }

    private SkillProperty m_skillProperty = null;
    public Character Owner
    {
        get
        {
            return m_owner;
        }
        set
        {
            // Setting the owner also fixes m_skillProperty, based on the owner's skill state at
            // that moment; nothing else assigns it.
            m_owner = value;
            SetSkillProperty(value);
        }
    }

    private void SetSkillProperty(Character owner)
    {
        if (owner == null)
        {
            return;
        }

        // When the skill-attack state exists but is disabled, the trigger is not a skill hit and
        // m_skillProperty stays null; when the state is missing, the owner's Skill is used.
        if (MySkillState != null && !MySkillState.enabled)
        {
            m_skillProperty = null;
            return;
        }
        m_skillProperty = m_owner.Skill;
    }

    public object Parameter { get { return m_parameter; } set { m_parameter = value; } }
    public int VisitorCount { get { return m_visitors.Count; } }

    // conditiontriiger
    private DCEvent m_unbeatabletriggerEvent = null;
    private DCEvent m_resistancetriggerEvent = null;

    public void EnableCollider(bool enable)
    {
        if (m_collider == null)
        {
            return;
        }

        m_collider.enabled = enable;
    }

    public abstract void CreateCollider();

    private void CreateRigidBody()
    {
        m_rigidBody = this.gameObject.AddComponent<Rigidbody>();
        m_rigidBody.isKinematic = true;
        m_rigidBody.useGravity = false;
    }

    public void AddVisitor(Character visitor)
    {
        if (!m_visitors.ContainsKey(visitor))
        {
            m_visitors.Add(visitor, Time.time);
        }
    }

    public bool IsContainVisitor(Character visitor)
    {
        return m_visitors.ContainsKey(visitor);
    }

    private bool IsOneTimeUse
    {
        get
        {
            // Priority: a skill property's OneTimeUse when it isn't -1 (1 means true); else, only
            // without a skill property, the owner's; else the trigger Property's flag. For
            // example, a skill value of -1 skips the owner and falls straight to
            // Property.OneTimeUse.
            if (m_skillProperty != null)
            {
                if (m_skillProperty.OneTimeUse != -1)
                {
                    return m_skillProperty.OneTimeUse == 1;
                }
            }
            else if (Owner.Property != null)
            {
                if (Owner.Property.OneTimeUse != -1)
                {
                    return Owner.Property.OneTimeUse == 1;
                }
            }
            return Property.OneTimeUse;
        }
    }

    /// <summary>
    /// Stays -1, which SkillDamageCondition rejects, until Start copies the owner's
    /// SkillDamageConditionID.
    /// </summary>
    int m_targetConditionID = -1;

    public void OnTriggerEnter(Collider collider)
    {
        if (!m_enableCollider)
        {
            return;
        }

        // Skills whose buff type isn't Debuff produce no hits here; Start may apply them to the
        // owner instead.
        if (m_skillProperty != null && m_skillProperty.bufftype != BuffType.Debuff)
        {
            return;
        }

        // Runs for every entering collider, before the visitor checks, when the owner targets
        // another character and a second effect is set; hero targets use the IgnoreLayer variant.
        if (m_owner.TriggerTarget != m_owner && m_owner.TriggerTarget !=null && !string.IsNullOrEmpty(Property.SecondEffect))
        {
            AnimationCallback callback = m_owner.TriggerTarget.MyAnimationCallBack;
            if (callback != null)
            {
                if (m_owner.TriggerTarget.Hero)
                {
                    callback.SendMessage("Effect_Event_WithPosition_Ground_IgnoreLayer", Property.SecondEffect, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    callback.SendMessage("Effect_Event_WithPosition_Ground", Property.SecondEffect, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        GameObject visitor_ = collider.gameObject;
        Character visitor = visitor_.GetComponent<Character>();
        if (visitor == null)
        {
            return;
        }

        // A one-time trigger only hits the owner's TriggerTarget.
        if (IsOneTimeUse)
        {
            if (visitor != Owner.TriggerTarget)
            {
                return;
            }
        }

        if (m_visitors.ContainsKey(visitor))
        {
            return;
        }

        // Offence, defence and non-damage towers are never visited.
        if (visitor.Property.TowerKind == TOWER_KIND.TOWER_KIND_OFFENCE
            || visitor.Property.TowerKind == TOWER_KIND.TOWER_KIND_DEFENCE
            || visitor.Property.TowerKind == TOWER_KIND.TOWER_KIND_NONEDAMAGE)
        {
            return;
        }

        // Because && binds tighter than ||, the tilt fires either for the first visitor when a
        // camera effect is set and the owner is a hero, or whenever Property.ViewOwner is true.
        if(m_visitors.Count == 0 && Property.CameraEffect != "None" && Owner.Hero || Property.ViewOwner)
        {
            Camera.main.SendMessage("Tilt", Property.CameraEffect, SendMessageOptions.DontRequireReceiver);
        }

        if (IsOneTimeUse)
        {
            // Only the first visitor of a one-time trigger gets an event; Update then shuts the
            // trigger down.
            if (m_visitors.Count >= 1)
            {
                return;
            }
        }

        AddVisitor(visitor);
        DoEvent(visitor);
    }

    public void OnTriggerStay(Collider collider)
    {
        if (!m_enableCollider)
        {
            return;
        }
        
        // A Periodic of zero or less means a visitor is hit once per entry.
        if(Property.Periodic <= 0.0f)
        {
            return;
        }

        // Here the Character is read from the collider's own object, as in OnTriggerEnter.
        GameObject visitor_ = collider.gameObject;
        Character visitor = visitor_.GetComponent<Character>();
        if (visitor == null || !m_visitors.ContainsKey(visitor))
        {
            return;
        }

        // Dead visitors are dropped from the map without an event.
        if(visitor.IsDead)
        {
            m_visitors.Remove(visitor);
            return;
        }

        float lastTime = m_visitors[visitor];
        // For example, Periodic 0.5 with a last hit at 10.0 fires again on the first frame where
        // Time.time reaches 10.5, and that time starts the next interval.
        if (lastTime + Property.Periodic > Time.time)
        {
            return;
        }

        m_visitors[visitor] = Time.time;
        DoEvent(visitor);
    }

    public void LateUpdate()
    {
        if (Property.Periodic == 0.0f)
        {
            return;
        }
    }

    public void OnTriggerExit(Collider collider)
    {
        if (!m_enableCollider)
        {
            return;
        }

        GameObject visitor_ = collider.gameObject;
        Character visitor = visitor_.GetComponent<Character>();

        if (visitor == null)
        {
            return;
        }

        if (!m_visitors.ContainsKey(visitor))
        {
            return;
        }

        // Removing the visitor lets a later re-entry pass OnTriggerEnter's duplicate check.
        m_visitors.Remove(visitor);
    }

    private void SetMotionType()
    {
        if (Property.MotionType == MotionType.None)
        {
            return;
        }
        Vector3 direction = Vector3.zero;

        // The enter effect plays on the owner's current target, not on whoever is hit.
        if (m_owner.Target != null)
        {
            if (!string.IsNullOrEmpty(Property.OnEnterEffect))
            {
                Effect_Eventkeys eventKeys = m_owner.Target.GetComponentInChildren<Effect_Eventkeys>();
                if (eventKeys != null)
                    eventKeys.SendMessage("Effect_Event", Property.OnEnterEffect, SendMessageOptions.DontRequireReceiver);
            }
        }
        // The direction argument is always Vector3.zero here. If no motion is created, the
        // lifetime is set to zero, so the next Update destroys the trigger.
        m_triggerMotion = TriggerMotion.CreateTriggerMotion(this, direction, Property, m_parameter);

        if (m_triggerMotion == null)
        {
            m_lifeTime = 0.0f;
        }
        else
        {
            // The collider is off during the first Move and is turned back on only when there is
            // no invalid time; otherwise Update enables it once m_invalidTime runs out.
            collider.enabled = false;
            m_triggerMotion.Move();
            if (m_invalidTime == 0.0f)
            {
                collider.enabled = true;
            }
        }
    }

    void InitTriggerScale()
    {
    }

    virtual public void Start()
    {
        InitTriggerScale();
        // InvalidTime is read before SetMotionType, which checks it, and also extends the
        // lifetime; e.g. LifeTime 1 and InvalidTime 0.3 give 1.3 seconds.
        m_invalidTime = Property.InvalidTime;
        CreateCollider();
        m_lifeTime = Property.LifeTime + Property.InvalidTime;
        SetMotionType();

        m_targetConditionID = m_owner.SkillDamageConditionID;


        // Buff skills (neither Debuff nor RandomBuff) apply their condition to the owner once,
        // with the skill's Probability chance.
        if (m_skillProperty != null && m_skillProperty.bufftype != BuffType.Debuff && m_skillProperty.bufftype != BuffType.RandomBuff)
        {
            if (GameUtil.GetRamdom(m_skillProperty.Probability))
            {
                SkillDamageCondition(m_owner, m_targetConditionID);
            }
        }

        CheckPassive();
    }

    /// <summary>
    /// 技能开始时，检测被动技能的条件
    /// </summary>
    void CheckPassive()
    {
        if (!Owner.InSkill)
        {
            if (Owner.Target != null)
            {
                if (CharacterPassiveTable.passiveList.ContainsKey(Owner.Property.ID))
                {
                    CharacterPassiveProperty currProperty = CharacterPassiveTable.passiveList[Owner.Property.ID];
                    // Passive slots 0 to 9 are checked; each slot returning an ID other than -1
                    // creates that condition from the owner on its target.
                    for (int index = 0; index < 10; index++)
                    {
                        int MonsterID = currProperty.CheckPassive(index);
                        if (MonsterID == -1)
                        {
                            continue;
                        }
                        DamageConditonState.CreateCondition(Owner, Owner.Target, MonsterID);
                    }
                }
            }
        }
    }

    virtual public void Update()
    {
        // Shutdown happens once a one-time trigger has one visitor, once any visitor exists while
        // Property.OneTimeUse is set, or when the lifetime reaches zero; clearing the motion stops
        // further moves.
        if(( IsOneTimeUse && m_visitors.Count == 1) 
            || (m_visitors.Count != 0 && Property.OneTimeUse == true))
        {
            m_enableCollider = false;
            m_triggerMotion = null;
        }
        else if (m_lifeTime <= 0.0f)
        {
            m_enableCollider = false;
        }

        //	end
        if (!m_enableCollider)
        {
            // Unity's Destroy takes effect at the end of the frame, so the rest of this Update
            // still runs.
            DestroyObject();
        }

        m_lifeTime -= Time.deltaTime;
        m_invalidTime -= Time.deltaTime;
        // Motion starts only after the invalid time has elapsed, re-enabling the collider that
        // SetMotionType switched off.
        if (m_triggerMotion != null && m_invalidTime <= 0.0f)
        {
            if (collider.enabled == false)
            {
                collider.enabled = true;
            }
            m_triggerMotion.Move();
            return;
        }
       
    }

    private void DestroyObject()
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            child.parent = null;
            GameObject.Destroy(child.gameObject);
           
        }
        GameObject.Destroy(this.gameObject);
    }

    private bool IsVisitorUnConditionState(Character visitor)
    {
        // Returns true to block the hit when the visitor is dead or succeeds at its resistance
        // roll; reflection only calls back on the owner and never blocks.
        if (visitor.IsDead)
        {
            return true;
        }

        bool isCondition = false;
        if (visitor.IsDamageAction(DamageAction.Resistance))
        {
            if (m_resistancetriggerEvent == null)
            {
                m_resistancetriggerEvent = DCEvent.CreateEvent(DCEventType.Resistance);
            }
            float value = visitor.GetDamageConditonValue(DamageAction.Resistance);

            if (GameUtil.GetRamdom(value))
            {
                m_resistancetriggerEvent.DoEvent(visitor);
                isCondition = true;
            }
        }
        if (visitor.IsDamageAction(DamageAction.REFLECTION))
        {
            visitor.ActionReflection(Owner);
        }
        return isCondition;
    }

    private void DoEvent(Character visitor)
    {
        // Order matters: resistance cancels everything, but the skill condition is applied before
        // the unbeatable check, so an unbeatable visitor still receives it and only skips the main
        // event.
        if (IsVisitorUnConditionState(visitor))
        {
            return;
        }

        if (!Owner.InSkill)
        {
            if (m_owner.IsDamageAction(DamageAction.BRING))
            {
                m_owner.ActionBringSkill(visitor);
            }
        }

        if (m_skillProperty != null)
        {
            if (GameUtil.GetRamdom(m_skillProperty.Probability))
            {
                SkillDamageCondition(visitor, m_targetConditionID);
            }
        }

        if (visitor.IsDamageAction(DamageAction.Unbeatable))
        {
            if (m_unbeatabletriggerEvent == null)
            {
                m_unbeatabletriggerEvent = DCEvent.CreateEvent(DCEventType.UnbeatableTrigger);
            }
            m_unbeatabletriggerEvent.DoEvent(visitor);
            return;
        }

        bool flameSwitch = true;
        // flameSwitch, passed as the fifth event argument, is false for any visitor that is some
        // kind of tower.
        if (visitor.Property.TowerKind != TOWER_KIND.TOWER_KIND_NONE)
        {
            flameSwitch = false;
        }

        // The hit event is built on the first hit and reused; during an enabled skill-attack
        // state, a skill SkillType other than none wins over Property.EventType.
        if (m_triggerEvent == null)
        {
            if (MySkillState != null && MySkillState.enabled && m_skillProperty != null)
            {
                if (m_skillProperty.SkillType != DCEventType.none)
                {
                    m_triggerEvent = DCEvent.CreateEvent(m_skillProperty.SkillType);
                }
                else
                {
                    m_triggerEvent = DCEvent.CreateEvent(Property.EventType);
                }
            }
            else
            {
                m_triggerEvent = DCEvent.CreateEvent(Property.EventType);
            }
        }

        // Argument order: this trigger, two nulls, Parameter, flameSwitch, then Property.
        m_triggerEvent.DoEvent(visitor, new object[] { this, null, null, m_parameter, flameSwitch, Property });
    }

    private void SkillDamageCondition(Character visitor, int conditionID)
    {
        // No condition is created while combat is stopped, on a dying visitor, or with the ID -1.
        if (WorldManager.Instance.StopFight)
        {
            return;
        }
        if (visitor.Machine.IsEnable(StateGroupType.Character, StateType.die))
        {
            return;
        }
        if (conditionID == -1)
        {
            return;
        }



        DamageConditonState.CreateCondition(Owner, visitor, conditionID);

    }
}
