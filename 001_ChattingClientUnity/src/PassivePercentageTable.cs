using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class PassivePercentageProperty : BaseProperty
{
    [XmlAttribute("Action")]
    public DamageAction Action;

    [XmlAttribute("Percentage")]
    public int Percentage;

    [XmlAttribute("MAX")]
    public float ValueMax;

    [XmlAttribute("MIN")]
    public float ValueMin;

    [XmlAttribute("TYPE")]
    public PassvieType TYPE;
}

[XmlRoot("PassivePercentageTable")]
public class PassivePercentageTable : Table<PassivePercentageTable, PassivePercentageProperty>
{
    public PassivePercentageTable()
        : base()
    {
    }

    /// <summary>
    /// Keyed by TYPE in the high 16 bits and Action in the low 16, e.g. TYPE 2, Action 5 gives
    /// 0x20005.
    /// </summary>
    static Dictionary<int, PassivePercentageProperty> m_passiveList = null;
    private static Dictionary<int, PassivePercentageProperty> passiveList
    {
        get
        {
            // Loads the table on first use; the setter fills this map during loading.
            if (m_passiveList == null)
                LoadTable();
            return m_passiveList;
        }
    }

    /// <summary>
    /// Returns null when no row matches info.KEY, which must use the same TYPE/Action packing.
    /// </summary>
    public static PassivePercentageProperty GetPassiveList(DamageActionInfo info)
    {
        if (passiveList.ContainsKey(info.KEY) == false)
            return null;
        return passiveList[info.KEY];
    }


    [XmlArray("Passives")]
    [XmlArrayItem("Passive")]
    public PassivePercentageProperty[] PassiveList
    {
        set
        {
            DataList = value;

            if (m_passiveList == null)
                m_passiveList = new Dictionary<int, PassivePercentageProperty>();
            else
                m_passiveList.Clear();
            
            foreach (PassivePercentageProperty tp in value)
            {
                int key = ((int)tp.TYPE << 16) | ((int)tp.Action);
                // If two rows share TYPE and Action, the first one wins.
                if (passiveList.ContainsKey(key) == true)
                    continue;

                passiveList.Add(key, tp);
            }
        }
        get
        {
            return DataList;
        }
    }
}
