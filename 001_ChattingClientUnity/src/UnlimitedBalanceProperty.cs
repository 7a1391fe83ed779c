/*
 * Holds per-round stat rates and additions read from XML and indexes them by a packed 64-bit key.
 * Each row's KEY combines spawn group type, round and group ID. Assigning BalanceList rebuilds the
 * static dictionary from those keys. GetBalanceProperty builds the same key to look up a row and
 * returns null on a miss.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class UnlimitedBalanceProperty
{
    [XmlAttribute("GROUP_ID")]
    public int GROUP_ID;
    [XmlAttribute("ROUND")]
    public int ROUND;

    [XmlAttribute("SPAWN_GROUP_TYPE")]
    public SPAWN_GROUP_TYPE TYPE;	
    [XmlAttribute("HP_RATE")]
    public float HP_RATE;
    [XmlAttribute("HP_ADD")]
    public float HP_ADD;
    [XmlAttribute("ATK_RATE")]
    public float ATK_RATE;
    [XmlAttribute("ATK_ADD")]
    public float ATK_ADD;
    [XmlAttribute("DEF_RATE")]
    public float DEF_RATE;
    [XmlAttribute("DEF_ADD")]
    public float DEF_ADD;
    [XmlAttribute("SCALE")]
    public float SCALE;

    /// <summary>
    /// Bit offsets for KEY: type starts at bit 48, round at bit 32, and the group ID fills the low
    /// 32 bits. E.g. TYPE 1, ROUND 2 and GROUP_ID 5 give 0x0001000200000005.
    /// </summary>
    public const int TYPE_KEY = 48;
    public const int ROUND_KEY = 32;
    public const int GROUP_KEY = 32;

    [XmlIgnore]
    public long KEY
    {
        get
        {
            long type = (long)TYPE << TYPE_KEY;
            long round = (long)ROUND << ROUND_KEY;
            long group = GROUP_ID;
            long key = type | round | group;
            return key;
        }
    }
}
[XmlRoot("UnlimitedBalanceTable")]
public class UnlimitedBalanceTable : EmptyTable<UnlimitedBalanceTable>
{
    protected static UnlimitedBalanceProperty[] m_List;
    private static Dictionary<long, UnlimitedBalanceProperty> m_DataList = null;
    /// <summary>
    /// On the first read with no dictionary built, this calls LoadTable before returning
    /// m_DataList.
    /// </summary>
    public static Dictionary<long, UnlimitedBalanceProperty> DataList { get { if (m_DataList == null) LoadTable(); return m_DataList; } }


    [XmlArray("UnlimitedBalances")]
    [XmlArrayItem("UnlimitedBalance")]
    public UnlimitedBalanceProperty[] BalanceList
    {
        get { return m_List; }
        set
        {
            m_List = value;
            if (m_DataList == null)
            {
                m_DataList = new Dictionary<long, UnlimitedBalanceProperty>();
            }
            else
            {
                m_DataList.Clear();
            }

            // A row that repeats another row's type, round and group makes Dictionary.Add throw,
            // so these combinations must be unique in the data.
            foreach (UnlimitedBalanceProperty item in value)
            {                
                m_DataList.Add(item.KEY, item);
            }
        }
    }

    /// <summary>
    /// Must shift exactly as KEY does, or lookups will miss rows stored by the setter.
    /// </summary>
    public static UnlimitedBalanceProperty GetBalanceProperty(SPAWN_GROUP_TYPE grouptype, int groupround, int groupid)
    {
        long type = (long)grouptype << UnlimitedBalanceProperty.TYPE_KEY;
        long round = (long)groupround << UnlimitedBalanceProperty.ROUND_KEY;
        long group = (long)groupid;
        long key = type | round | group;
        if (DataList.ContainsKey(key) == false) return null;

        return DataList[key];
    }
}
