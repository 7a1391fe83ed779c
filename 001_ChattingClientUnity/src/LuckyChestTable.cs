/*
 * Lucky chest entries come from XML "Lucky" elements into the base table storage, and GetProperty
 * selects entries by chest type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;


public class LuckyChestProperty : BaseProperty
{
    /// <summary>
    /// The TYPE text must match a LuckyChestType member name, such as "BUYLIST".
    /// </summary>
    [XmlAttribute("TYPE")]
    public LuckyChestTable.LuckyChestType LuckyType;

    [XmlAttribute("HowGet")]
    public string HowGet;

    [XmlAttribute("GetPoint")]
    public int GetPoint;

    [XmlAttribute("Key")]
    public int Key;

    [XmlAttribute("Gem")]
    public int Gem;

    [XmlAttribute("SlotIndex")]
    public int SlotIndex;
}

[XmlRootAttribute("LuckyChestTable")]
public class LuckyChestTable : Table<LuckyChestTable, LuckyChestProperty>
{
    public enum LuckyChestType
    {
        LIST,
        BUYLIST,
        BUTTON,
    }

    /// <summary>
    /// Passes straight through to DataList, so the serializer fills the base table.
    /// </summary>
    [XmlArray("Luckys"), XmlArrayItem("Lucky")]
    public LuckyChestProperty[] LuckyList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// FindAll on TableList keeps every entry whose LuckyType equals the argument.
    /// </summary>
    public static List<LuckyChestProperty> GetProperty(LuckyChestType type)
    {
        return TableList.FindAll(o => o.LuckyType == type);
    }
}
