/*
 * Runs a timed status effect on a Character: a subclass picks the DamageAction, Action applies it
 * with the adjust value, and Reset removes it again. A caller polls CheckTime each frame to decide
 * when a cycle fires or when the effect ends. Negative total times act as markers: -2 means a
 * one-shot effect and -1 means an effect with no end. AdjustValue is held only as an encrypted
 * string, and each read decrypts and parses it.
 */
using UnityEngine;

public abstract  class InfluenceInfo
{
    protected Character m_Owner;
    protected DamageAction m_action;
    string m_adjuseStr;
    float m_checkTime;
    float m_totalTime;
    float m_time;
    bool m_isdefault;
    float m_option;
    ENG_Encryption adjustvalue = new ENG_Encryption("CHANGEME");

    public InfluenceInfo(Character owner, float adjustvalue, float time, float totaltime, bool isdefault)
    {
        m_Owner = owner;
        AdjustValue = adjustvalue;
        IsDefault = isdefault;
        m_checkTime = time;
        // Starting at -1 makes the first timed CheckTime call return Complete at once, so the
        // effect fires on its first frame.
        m_time = -1;
        m_totalTime = totaltime;
    }

    public DamageConditonState MyConditionState { get; set; }
    public int  PropertyID { get; set; }
    public PassvieType myPassive { get; set; }
    public DamageAction MyAction {get { return m_action; }}
    public float AdjustValue { 
        get { return float.Parse( adjustvalue.Decrypt( m_adjuseStr ) ); } 
        protected  set { m_adjuseStr = adjustvalue.Encrypt(value.ToString()); }}
    public bool IsDefault { get { return m_isdefault; } set { m_isdefault = value; } }
    public float OptionValue { get { return m_option; } set { m_option = value; } }
    public float TotalTime { get { return m_totalTime; } set { m_totalTime = value; } }
    public int DestValue { get; set; }

    /// <summary>
    /// Example with check time 1, total 3 and delta 0.5: the first call leaves the total at 2.5 and
    /// returns Complete, the second returns TimeCycle, and the third returns Complete again.
    /// </summary>
    public CheckTIME CheckTime(float deltatime)
    {
        if (m_totalTime == -2)
            return CheckTIME.OneTime;
        else if (m_totalTime == -1)
            return CheckTIME.TimeCycle;
            

        // Only finite totals reach here. The total is checked before the cycle timer, so the last
        // frame reports TotalTime rather than Complete.
        m_totalTime -= deltatime;
        if (m_totalTime <= 0)
            return CheckTIME.TotalTime;

        m_time -= deltatime;
        if (m_time > 0)
            return CheckTIME.TimeCycle;

        m_time = m_checkTime;

        return CheckTIME.Complete;
    }

    /// <summary>
    /// 타임 싸일클이 리피트 될때만체크
    /// </summary>
    public bool CheckPlayTime(float deltatime)
    {
        m_time -= deltatime;
        if (m_time > 0)
            return false;

        m_time = m_checkTime;       

        return true;
    }


    public virtual void Action()
    {
        m_Owner.SetDamageAction(m_action, AdjustValue, IsDefault);
    }

    public virtual bool Reset()
    {
        // IsDefault must still hold the value Action used, or the effect is removed from the other
        // list.
        if (IsDefault)
            m_Owner.RemoveDefaultDamageAction(m_action);
        else m_Owner.RemoveDamageAction(  m_action );

        return true;
    }

    public GameObject SetUseText(float livetime)
    {
        DamageConditionProperty property = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(PropertyID);

        if (property == null || property.UseText == null)
            return null;

        Vector3 pos = Vector3.zero;
        // Random.Range on ints excludes the upper bound, so with a collider height of 2, value is
        // 0 to 5 and the text sits between 2.5 and 3 units up.
        int value = Random.Range(0, (int)(((CapsuleCollider)m_Owner.collider).height * 0.3f * 10f));
        pos.y += ((CapsuleCollider)m_Owner.collider).height -value * 0.1f;
        pos.y += 1;

        if (string.IsNullOrEmpty(property.UseText))
            return null;


        DamageConditionText text = GameObjGenerator.Instance.generateDamageSprite();
        if (text == null)
            return null;
        text.SetDamageSprite(m_Owner, property.UseText, pos, livetime);  

        return (text.gameObject);
    }

    protected float GetRateValue(float oldvalue)
    {
        if (AdjustValue == 0)
            return oldvalue;

        // AdjustValue is read as a percent, so an old value of 200 with an adjust of 10 gives 220.
        return oldvalue + (oldvalue * (AdjustValue / 100));
    }

    public void CheckDirectionAction()
    {
        // Only endless effects are applied directly here; timed ones wait for CheckTime.
        if ( m_totalTime != -1 )
            return;

        Action();

    }
 
}



public class Influenceinfo_KnockDown : InfluenceInfo
{
    public Influenceinfo_KnockDown(Character owner, float adjustvalue, float time, float totaltime, bool IsDefault)
        : base(owner, adjustvalue, time, totaltime, IsDefault)
    {
        // Set after the base constructor runs, which never reads it.
        m_action = DamageAction.Knockdown;        
    }

    public override void Action()
    {        
        base.Action();
    }

    public override bool Reset()
    {
        return base.Reset();
    }
}



public class Influenceinfo_PhysicalResist : InfluenceInfo
{
    public Influenceinfo_PhysicalResist(Character owner, float adjustvalue, float time, float totaltime, bool IsDefault)
        : base(owner, adjustvalue, time , totaltime, IsDefault)
    {
        m_action = DamageAction.PhysicalResist;        
    }

    public override void Action()
    {
        base.Action();
    }

    public override bool Reset()
    {
        return base.Reset();
    }
}
