/*
 * Loads formation slot positions from XML and answers lookups by formation and slot number.
 * Deserialization fills the static m_List, and MapPosList lazily indexes it into a dictionary
 * keyed by packing both numbers into one int. ReLoad clears that index so it is rebuilt from the
 * reloaded list. Save writes the current table back as XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Xml.Serialization;
using UnityEngine;

public class QuestFormationProperty
{
    [XmlAttribute("Formation")]
    public int Formation;   //진형 종류

    [XmlAttribute("POS")]
    public string POS;

    [XmlAttribute("NUMBER")]
    public int NUMBER;    //등록번호

    [XmlAttribute("FORWARD")]
    public bool FORWARD;    //시작위치를 플레이어를 보도록할것인가?

    private Vector3 m_position = Vector3.zero;
    /// <summary>
    /// Parses POS as three comma-separated invariant-culture floats on first read and caches them.
    /// A POS that parses to the origin is parsed again on every read, because zero marks the
    /// uncached state.
    /// </summary>
    public Vector3 Postion
    {
        get
        {
            if (m_position == Vector3.zero)
            {
                string[] p = POS.Split(',');
                m_position.x = float.Parse(p[0], CultureInfo.InvariantCulture);
                m_position.y = float.Parse(p[1], CultureInfo.InvariantCulture);
                m_position.z = float.Parse(p[2], CultureInfo.InvariantCulture);
            }
            return m_position;
        }
    }//get m_position
}

[XmlRoot("QuestFormationTable")]
public class QuestFormationTable : NonePropertyTable<QuestFormationTable>
{
    private Dictionary<int, QuestFormationProperty> m_mapposList;
    public static QuestFormationProperty[] m_List;

    private Dictionary<int, QuestFormationProperty> MapPosList
    {
        get
        {
            if (Instacne == null)
            {
                ReLoad();
            }

            if (m_mapposList == null)
            {
                m_mapposList = new Dictionary<int, QuestFormationProperty>();
                foreach (QuestFormationProperty t in m_List)
                {
                    // Formation goes in the high 16 bits and NUMBER in the low 16, e.g. formation
                    // 2, number 5 gives 131077; Dictionary.Add throws if two entries share a key.
                    int tkey = t.Formation << 16 | t.NUMBER;
                    m_mapposList.Add(tkey, t);
                }
            }
            return m_mapposList;
        }
    }//MapPosList

    public Vector3 GetMapPos(int formation, int number)
    {
        int key = formation << 16 | number;
        // Unknown pairs give Vector3.zero rather than throwing.
        if (!MapPosList.ContainsKey(key))
        {
            return Vector3.zero;
        }
        return MapPosList[key].Postion;
    }

    public bool GetMapForward(int formation, int number)
    {
        int key = formation << 16 | number;
        if (!MapPosList.ContainsKey(key))
        {
            return false;
        }
        return MapPosList[key].FORWARD;
    }

    /// <summary>
    /// Matches NUMBER alone, so when several formations exist it returns the first entry in list
    /// order with that number, or null if none matches.
    /// </summary>
    public QuestFormationProperty GetProperty(int id)
    {
        foreach(QuestFormationProperty t in m_List)
        {
            if(t.NUMBER == id)
            {
                return t;
            }
        }
        return null;
    }

    [XmlArray("QuestFormations")]
    [XmlArrayItem("QuestFormation")]
    public QuestFormationProperty[] PositionList
    {
        get { return m_List; }
        set { m_List = value; }
    }

    void Reset()
    {
        m_mapposList = null;
    }

    public void ReLoad()
    {
        Reset();
        LoadScript();
    }//ReLoad()

    public void Save()
    {
        string tname = "QuestFormationTable";

        string bPath = Application.dataPath + "/Resources/XML/" + tname + ".xml";
        TextWriter writer = new StreamWriter(Path.Combine(Application.dataPath, bPath));

        XmlSerializer s = new XmlSerializer(typeof(QuestFormationTable));
        s.Serialize(writer, this);
        writer.Close();
    }
}//QuestFormationTable
