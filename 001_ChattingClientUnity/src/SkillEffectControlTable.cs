/*
 * Holds per-skill effect timing, slow, blackout and view values loaded from XML. When the array is
 * deserialized, the DataList setter stores it in a static field and rebuilds a static dictionary
 * keyed by SKILL_ID. The static List and ControlList accessors call LoadTable when their field is
 * still null, then return the shared data.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

// *********************Skill 프로퍼티 */
public class SkillControlProperty
{

    [XmlAttribute("SKILL_ID")]
    public int Skill_ID;

    [XmlAttribute("SKILL_START_BLACKOUT_TIME")]
    public float SKILL_START_BLACKOUT_TIME;

    [XmlAttribute("SKILL_START_SLOW_TIME")]
    public float SKILL_START_SLOW_TIME;

    [XmlAttribute("SKILL_START_SLOW_SPEED")]
    public float SKILL_START_SLOW_SPEED;

    [XmlAttribute("SKILL_END_BLACKOUT_TIME")]
    public float SKILL_END_BLACKOUT_TIME;

    [XmlAttribute("SKILL_END_SLOW_TIME")]
    public float SKILL_END_SLOW_TIME;

    [XmlAttribute("SKILL_END_SLOW_SPEED")]
    public float SKILL_END_SLOW_SPEED;

    [XmlAttribute("SKILL_CRITICAL_HIT_BLACKOUT")]
    public float SKILL_CRITICAL_HIT_BLACKOUT;

    [XmlAttribute("BLACKOUT_OPACITY")]
    public float BLACKOUT_OPACITY;

    [XmlAttribute("SKILL_START_VIEW")]
    public float SKILL_START_VIEW;
    [XmlAttribute("SKILL_START_VIEW_TIME")]
    public float SKILL_START_VIEW_TIME;

    [XmlAttribute("SKILL_END_VIEW")]
    public float SKILL_END_VIEW;
    [XmlAttribute("SKILL_END_VIEW_TIME")]
    public float SKILL_END_VIEW_TIME;
}

// Table
// *********************스킬 이펙트 제어 테이블 */
[XmlRootAttribute("SkillEffectControlTable")]
public class SkillEffectControlTable : EmptyTable<SkillEffectControlTable>
{
    
    /// <summary>
    /// Lookup by Skill_ID shared by every instance; it is null until the DataList setter first
    /// runs.
    /// </summary>
    static Dictionary<int, SkillControlProperty> m_controlList = null;
    public static Dictionary<int, SkillControlProperty> ControlList
    {
        get 
        {
            // The first read triggers LoadTable, and the getter returns whatever the field holds
            // afterwards.
            if (m_controlList == null)
                LoadTable();

            return m_controlList; 
        }
    }

    static SkillControlProperty[] m_List;
    public static SkillControlProperty[] List
    {
        get
        {
            if (m_List == null)
                LoadTable();

            return m_List;
        }
    }

    /// <summary>
    /// Backed by static fields, so setting this on any instance replaces the data seen through List
    /// and ControlList.
    /// </summary>
    [XmlArray("SkillEffectControls"), XmlArrayItem("SkillEffectControl")]
    public SkillControlProperty[] DataList
    {
        get { return m_List; }
        set
        {
            m_List = value;

            // The dictionary is cleared and reused rather than replaced, so a reference taken
            // earlier from ControlList sees the new contents.
            if (m_controlList == null)
                m_controlList = new Dictionary<int, SkillControlProperty>();
            else
                m_controlList.Clear();
                                
            // Each Skill_ID must be unique: a duplicate makes Add throw ArgumentException after
            // part of the map is filled. A null value also throws here, after m_List has already
            // been set.
            foreach (SkillControlProperty Property in value)
            {
                m_controlList.Add(Property.Skill_ID, Property);                
            }
        }
    }
}
