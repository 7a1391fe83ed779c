/*
 * Loads equipment set bonus rows from XML. Each row gives how many pieces make one full set and up
 * to two option type and value pairs, which OptionTypes and OptionState expose as parallel arrays
 * read by index.
 */
using System.Xml.Serialization;

public class EquipItemSetProperty : BaseProperty
{
    public const int MAXTYPE = 3;

    [XmlAttribute("SetType")]
    public int SetType;

    /// <summary>
    /// Pieces per full set; SetSetItemEffect divides the worn piece count by this value.
    /// </summary>
    [XmlAttribute("SetCount")]
    public int SetCount;

    private float[] m_OptionStats;

    private int[] m_OptionTypes;

    [XmlAttribute("OptionType1")]
    public int OptionType1;

    [XmlAttribute("Option1Stat")]
    public float Option1Stat;

    [XmlAttribute("OptionType2")]
    public int OptionType2;

    [XmlAttribute("Option2Stat")]
    public float Option2Stat;

    /// <summary>
    /// Built once on first read. Index 2 of the MAXTYPE-length array is never filled and stays 0,
    /// and the same holds for OptionState[2].
    /// </summary>
    public int[] OptionTypes
    {
        get
        {
            if (m_OptionTypes == null)
            {
                m_OptionTypes = new int[MAXTYPE];
                m_OptionTypes[0] = OptionType1;
                m_OptionTypes[1] = OptionType2;
            }
            return m_OptionTypes;
        }
    }

    public float[] OptionState
    {
        get
        {
            if (m_OptionStats == null)
            {
                m_OptionStats = new float[MAXTYPE];
                m_OptionStats[0] = Option1Stat;
                m_OptionStats[1] = Option2Stat;
            }
            return m_OptionStats;
        }
    }
}

[XmlRoot("EquipItemSetTable")]
public class EquipItemSetTable : Table<EquipItemSetTable, EquipItemSetProperty>
{
    [XmlArray("EquipItemSets")]
    [XmlArrayItem("EquipItemSet")]
    public EquipItemSetProperty[] EquipItemSetList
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
}
