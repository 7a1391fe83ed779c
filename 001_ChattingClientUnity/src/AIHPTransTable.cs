/*
 * Turns up to seven comma-separated transition strings, read from XML attributes, into
 * AIHPTransData records, and parses each string only when it is first needed. The XML serializer
 * fills the m_transN strings. The transN getters and GetHPTransList both parse into the shared
 * dataN caches through ParseField, so whichever runs first does the work and later calls reuse the
 * result. GetHPTransList returns the parsed records whose condition is not None, in slot order 1
 * to 7. AIHPTransTable exposes the rows under the AIHPTranses element, one AIHPTrans child per
 * AIHPTransProperty.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// One parsed transition: a condition, a float parameter, a targetting method, a state name and a
/// per value that is 1 when the string gives no fifth field.
/// </summary>
public class AIHPTransData
{
    public AITransCondition condition;
    public float param;
    public TargettingMethod method;
	public string State;
	public float per;
}

[System.Serializable]
public class AIHPTransProperty : BaseProperty
{
    /// <summary>
    /// Parse caches for m_trans1 to m_trans7. Null means that slot has not been parsed yet. Nothing
    /// here clears them, so changes to the raw strings after the first parse are not seen.
    /// </summary>
    AIHPTransData data1;
    AIHPTransData data2;
    AIHPTransData data3;
    AIHPTransData data4;
    AIHPTransData data5;
    AIHPTransData data6;
    AIHPTransData data7;

    [XmlAttribute("trans1")]
    public string m_trans1;
    [XmlAttribute("trans2")]
    public string m_trans2;
    [XmlAttribute("trans3")]
    public string m_trans3;
    [XmlAttribute("trans4")]
    public string m_trans4;
    [XmlAttribute("trans5")]
    public string m_trans5;
    [XmlAttribute("trans6")]
    public string m_trans6;
    [XmlAttribute("trans7")]
    public string m_trans7;

    /// <summary>
    /// Returns only the State part of slot 1 and parses the raw string on first access. The other
    /// transN getters follow the same pattern for their own slot.
    /// </summary>
    public string trans1
    {
        get 
        {
            if (data1 == null)
            {
                data1 = new AIHPTransData();
                ParseField(m_trans1, ref data1);
            }
            return data1.State;
        }
    }

    public string trans2
    {
        get
        {
            if (data2 == null)
            {
                data2 = new AIHPTransData();
                ParseField(m_trans2, ref data2);
            }
            return data2.State;
        }
    }

    public string trans3
    {
        get
        {
            if (data3 == null)
            {
                data3 = new AIHPTransData();
                ParseField(m_trans3, ref data3);
            }
            return data3.State;
        }
    }
    public string trans4
    {
        get
        {
            if (data4 == null)
            {
                data4 = new AIHPTransData();
                ParseField(m_trans4, ref data4);
            }
            return data4.State;
        }
    }

    public string trans5
    {
        get
        {
            if (data5 == null)
            {
                data5 = new AIHPTransData();
                ParseField(m_trans5, ref data5);
            }
            return data5.State;
        }
    }
    public string trans6
    {
        get
        {
            if (data6 == null)
            {
                data6 = new AIHPTransData();
                ParseField(m_trans6, ref data6);
            }
            return data6.State;
        }
    }

    public string trans7
    {
        get
        {
            if (data7 == null)
            {
                data7 = new AIHPTransData();
                ParseField(m_trans7, ref data7);
            }
            return data7.State;
        }
    }

    /// <summary>
    /// Expects 'condition,param,method,State' with an optional fifth per field. Condition and
    /// method must be enum member names, or Enum.Parse throws. The numbers use invariant culture,
    /// so '.' is the decimal point. A null or empty string returns early and leaves data with
    /// default field values and a null State. Fewer than four fields makes the split indexing
    /// throw.
    /// </summary>
    void ParseField(string str, ref AIHPTransData data)
    {
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        string[] split = str.Split(',');
        data.condition = (AITransCondition)Enum.Parse(typeof(AITransCondition), split[0]);
        data.param = float.Parse(split[1], System.Globalization.CultureInfo.InvariantCulture);
        data.method = (TargettingMethod)Enum.Parse(typeof(TargettingMethod), split[2]);
        data.State = split[3];
        // For example, a string with five fields ending in ',0.25' sets per to 0.25, while a
        // string with exactly four fields sets per to 1.0.
        if (split.Length > 4)
        {
            data.per = float.Parse(split[4], System.Globalization.CultureInfo.InvariantCulture);
        }
        else
        {
            data.per = 1.0f;
        }
    }

    public AIHPTransData[] GetHPTransList()
    {
        List<AIHPTransData> resultList = new List<AIHPTransData>();

        // Every slot's cache is filled first so that the filter below never reads a null entry,
        // whether or not the transN getters ran before.
        if (data1 == null)
        {
            data1 = new AIHPTransData();
            ParseField(m_trans1, ref data1);
        }
        if (data2 == null)
        {
            data2 = new AIHPTransData();
            ParseField(m_trans2, ref data2);
        }
        if (data3 == null)
        {
            data3 = new AIHPTransData();
            ParseField(m_trans3, ref data3);
        }
        if (data4 == null)
        {
            data4 = new AIHPTransData();
            ParseField(m_trans4, ref data4);
        }
        if (data5 == null)
        {
            data5 = new AIHPTransData();
            ParseField(m_trans5, ref data5);
        }
        if (data6 == null)
        {
            data6 = new AIHPTransData();
            ParseField(m_trans6, ref data6);
        }
        if (data7 == null)
        {
            data7 = new AIHPTransData();
            ParseField(m_trans7, ref data7);
        }

        // Slots whose condition is None are left out. The rest keep their 1-to-7 order, so a
        // result index does not equal a slot number once a slot is skipped.
        if (data1.condition != AITransCondition.None)
        {
			resultList.Add(data1);
        }
        if (data2.condition != AITransCondition.None)
        {
			resultList.Add(data2);
        }
        if (data3.condition != AITransCondition.None)
        {
			resultList.Add(data3);
        }
        if (data4.condition != AITransCondition.None)
        {
			resultList.Add(data4);
        }
        if (data5.condition != AITransCondition.None)
        {
			resultList.Add(data5);
        }
        if (data6.condition != AITransCondition.None)
        {
			resultList.Add(data6);
        }
        if (data7.condition != AITransCondition.None)
        {
			resultList.Add(data7);
        }

        return resultList.ToArray();
    }
}


[XmlRoot("AIHPTransTable")]
public class AIHPTransTable : Table<AIHPTransTable, AIHPTransProperty>
{
    [XmlArray("AIHPTranses"), XmlArrayItem("AIHPTrans")]
    public AIHPTransProperty[] AIHPTransList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}
