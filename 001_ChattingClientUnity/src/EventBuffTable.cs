/*
 * Loads event buff rows from XML, and GetPoint turns a row's Point into an offset from 100.
 */
using System.Xml;
using System.Xml.Serialization;

public class EventBuffProperty : BaseProperty
{
    ////////////////////////////////////////////////////////////
    // Info
    ////////////////////////////////////////////////////////////

    [XmlAttribute("QuestLimit")]
    public int QuestLimit;

    [XmlAttribute("EventBuffGroupType")]
    public int EventBuffGroupType;

    /// <summary>
    /// XmlSerializer binds this enum attribute by member name.
    /// </summary>
    [XmlAttribute("BuffType")]
    public EventBuffType BuffType;

    [XmlAttribute("ApplyStage")]
    public int ApplyStage;

    [XmlAttribute("Point")]
    public int Point;

    [XmlAttribute("Text")]
    public string Text;

    [XmlAttribute("IconName")]
    public string IconName;

    [XmlAttribute("Description")]
    public string Description;

    [XmlAttribute("ShortName")]
    public string ShortName;
}

[XmlRoot("EventBuffTable")]
public class EventBuffTable : Table<EventBuffTable, EventBuffProperty>
{
    [XmlArray("EventBuffItems")]
    [XmlArrayItem("EventBuffItem")]
    public EventBuffProperty[] EventBuffList
    {
        get
        {
            return DataList;
        }
        set
        {
            DataList = value;
        }
    }

    /// <summary>
    /// For example, Point 120 gives 20, 100 gives 0 and 80 gives -20; a null property throws
    /// NullReferenceException.
    /// </summary>
    static public int GetPoint(EventBuffProperty property)   { return (property.Point - 100); }
}
