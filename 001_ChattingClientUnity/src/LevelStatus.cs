/*
 * Maps per-level stat rows from the LevelStatus XML array and finds the row for an ID and a level.
 */
using System.Xml.Serialization;
using System.Xml;


public class LevelStatusProperty : BaseProperty
{
    [XmlAttribute("Lv")]
    public uint Level;

    [XmlAttribute("EXP")]
    public uint EXP;

    [XmlAttribute("HP")]
    public uint HP;

    [XmlAttribute("MAXHP")]
    public uint MAXHP;

    [XmlAttribute("HPRecover")]
    public float HPRecover;

    [XmlAttribute("Attack")]
    public uint Attack;

    [XmlAttribute("Defence")]
    public uint Defence;

    [XmlAttribute("Critical")]
    public float Critical;

    [XmlAttribute("Agility")]
    public float Agility;
}

[XmlRootAttribute("LevelStatusTable")]
public class LevelStatusTable : Table<LevelStatusTable, LevelStatusProperty>
{
    [XmlArray("LevelStatus")]
    [XmlArrayItem("Level")]
    public LevelStatusProperty[] LevelDataList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// ID is inherited and Level is a uint, so the int argument is compared after both widen to
    /// long. A negative Level never matches any row.
    /// </summary>
    public static LevelStatusProperty GetLevelProperty(int ID, int Level)
    {
        LevelStatusProperty levelproperty = TableList.Find(rx => rx.ID == ID && rx.Level == Level );

        return levelproperty;
    }
}
