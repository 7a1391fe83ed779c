/*
 * Describes trigger shapes loaded from XML. Each row gives a trigger's type, radius, timing,
 * motion, effect names and event type, and the table exposes the rows as its data list.
 */
using System;
using System.Xml.Serialization;

[Serializable, XmlRoot("TriggerShape")]
public class TriggerShapeProperty : BaseProperty
{
    [XmlAttribute("Type")]
    public TriggerType Type;
    [XmlAttribute("Radius")]
    public float Radius;
    [XmlAttribute("LifeTime")]
    public float LifeTime;
    [XmlAttribute("MotionType")]
    public MotionType MotionType;
    [XmlAttribute("Speed")]
    public float Speed;
    [XmlAttribute("Periodic")]
    public float Periodic;
    [XmlAttribute("InvalidTime")]
    public float InvalidTime;
    [XmlAttribute("OneTimeUse")]
    public bool OneTimeUse;
    [XmlAttribute("Effect")]
    public string Effect = string.Empty;
    [XmlAttribute("OnEnterEffect")]
    public string OnEnterEffect = string.Empty;
    [XmlAttribute("SecondEffect")]
    public string SecondEffect = string.Empty;
    [XmlAttribute("OnDamageEffect")]
    public string OnDamageEffect = string.Empty;
    [XmlAttribute("OnStayEffect")]
    public string OnStayEffect = string.Empty;
    [XmlAttribute("CameraEffect")]
    public string CameraEffect = string.Empty;
    [XmlAttribute("EventType")]
    public DCEventType EventType;
    [XmlAttribute("ViewOwner")]
    public bool ViewOwner;
    [XmlAttribute("attachnode")]
    public string m_Attachnode = string.Empty;

    /// <summary>
    /// Returns null rather than an empty string when no node is set, so callers only need a null
    /// test; otherwise it lower-cases the stored name in place and returns it.
    /// </summary>
    public string Attachnode
    {
        get 
        {
            if (string.IsNullOrEmpty(m_Attachnode))
            {
                return null;
            }
            m_Attachnode = m_Attachnode.ToLower();
            return m_Attachnode;
        }
        // Lower-cases on assignment too, so the setter needs a non-null value; a null assignment
        // throws instead of clearing the node.
        set { m_Attachnode = value.ToLower(); }
    }
}

[XmlRoot("TriggerShapeTable")]
public class TriggerShapeTable : Table<TriggerShapeTable, TriggerShapeProperty>
{
    public TriggerShapeTable()
    {
    }

    /// <summary>
    /// Deserialized TriggerShape elements replace the shared table data through this setter.
    /// </summary>
    [XmlArray("TriggerShapes"), XmlArrayItem("TriggerShape")]
    public TriggerShapeProperty[] TriggerShapeList
    {
        get
        { return Table<TriggerShapeTable, TriggerShapeProperty>.DataList; }

        set
        {
            Table<TriggerShapeTable, TriggerShapeProperty>.DataList = value;
        }
    }
}
