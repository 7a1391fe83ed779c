/*
 * Maps event rows from the LimiteEventItems XML array and reports an event's type by its ID. Each
 * row has an event type, prices and up to five ID and count pairs.
 */
using System.Xml.Serialization;
using System.Xml;


public class LimiteEventProperty : BaseProperty
{
    [XmlAttribute("EventType")]
    public int EventType;

    [XmlAttribute("DayCheck")]
    public int DayCheck;

    [XmlAttribute("ImageUrl")]
    public string ImageUrl;

    [XmlAttribute("MarketID")]
    public int MarketID;

    [XmlAttribute("SecondItemID")]
    public int SecondItemID;

    [XmlAttribute("NeedWon")]
    public int NeedWon;

    [XmlAttribute("NeedDolla")]
    public int NeedDolla;

    [XmlAttribute("Set1ID")]
    public int Set1ID;

    /// <summary>
    /// The XML attribute name is spelled SetICount, with a letter I, so data files must use that
    /// spelling for Set1Count to load.
    /// </summary>
    [XmlAttribute("SetICount")]
    public int Set1Count;

    [XmlAttribute("Set2ID")]
    public int Set2ID;

    [XmlAttribute("Set2Count")]
    public int Set2Count;

    [XmlAttribute("Set3ID")]
    public int Set3ID;

    [XmlAttribute("Set3Count")]
    public int Set3Count;

    [XmlAttribute("Set4ID")]
    public int Set4ID;

    [XmlAttribute("Set4Count")]
    public int Set4Count;

    [XmlAttribute("Set5ID")]
    public int Set5ID;

    [XmlAttribute("Set5Count")]
    public int Set5Count;
}

[XmlRootAttribute("LimiteEventTable")]
public class LimiteEventTable : Table<LimiteEventTable, LimiteEventProperty>
{
    [XmlArray("LimiteEventItems")]
    [XmlArrayItem("LimiteEventItem")]
    public LimiteEventProperty[] ShopEventList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// Finds the row whose inherited ID equals EventID and casts its raw EventType number to the
    /// enum. The cast does not check range, so a stored 5 yields an unnamed EVENTTYPE value.
    /// </summary>
    public static EVENTTYPE GetEventType(int EventID)
    {
        LimiteEventProperty Property = TableList.Find(rx => rx.ID == EventID);

        return (EVENTTYPE)Property.EventType;
    }

    public enum EVENTTYPE
    {
        NONE,
        AWAYS,              // 무제한 참가형
        ONE                 // 1회 참가형
    }
}
