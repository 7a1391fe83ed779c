/*
 * Holds passive-effect rows keyed by passive TYPE and damage Action. When the rows are set, the
 * setter fills a static dictionary with one packed long key per TYPE/Action pair. GetPassiveList
 * reads that dictionary through a getter that loads the table on first use.
 */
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
    /// Keyed by TYPE in the high 32 bits and Action in the low 32, e.g. TYPE 2, Action 5 gives
    /// 0x200000005.
    /// </summary>
    static Dictionary<long, PassivePercentageProperty> m_passiveList = null;
    /// <summary>
    /// The first access runs LoadTable, which fills m_passiveList through the setter below.
    /// </summary>
    private static Dictionary<long, PassivePercentageProperty> passiveList
    {
        get
        {
            if (m_passiveList == null)
                LoadTable();
            return m_passiveList;
        }
    }

    /// <summary>
    /// Returns null when no row matches info.KEY.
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

            // The dictionary is created before the loop, so calling passiveList inside the loop
            // does not trigger LoadTable again.
            if (m_passiveList == null)
                m_passiveList = new Dictionary<long, PassivePercentageProperty>();
            else
                m_passiveList.Clear();
            
            foreach (PassivePercentageProperty tp in value)
            {
                long key = ((long)tp.TYPE << 32) | ((long)tp.Action);
                // When two rows share a TYPE and Action, the first row wins and later ones are
                // skipped.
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
