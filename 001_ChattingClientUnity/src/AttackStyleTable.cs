/*
 * Describes attack styles. Each AttackStyle has a range window, a state and up to five animation
 * names, which GetAnimationName hands out in turn as a combo. AttackStyleProperty groups a list of
 * styles per row, and AttackStyleTable loads those rows and can save them as XML. The combo
 * position lives in each AttackStyle instance, so callers sharing one instance advance the same
 * cycle.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

[Serializable]
public class AttackStyle
{
    [XmlAttribute("minrange")]
    public float minrange;

    [XmlAttribute("maxrange")]
    public float maxrange;

    [XmlAttribute("state")]
    public StateType state;


    private const int MAX_ANI_NAME = 5;

    [XmlAttribute("aniname")]
    public string AniName1;

    [XmlAttribute("aniname2")]
    public string AniName2;

    [XmlAttribute("aniname3")]
    public string AniName3;

    [XmlAttribute("aniname4")]
    public string AniName4;

    [XmlAttribute("aniname5")]
    public string AniName5;

    /// <summary>
    /// Built once from AniName1 to AniName5 on first read. Later changes to those fields are not
    /// reflected.
    /// </summary>
    string[] m_aniName;
    public string[] AniName
    {
        get 
        {
            if (m_aniName == null)
            {
                m_aniName = new string[MAX_ANI_NAME];
                m_aniName[0] = AniName1;
                m_aniName[1] = AniName2;
                m_aniName[2] = AniName3;
                m_aniName[3] = AniName4;
                m_aniName[4] = AniName5;
            }
            return m_aniName;
        }
    }

    /// <summary>
    /// m_comboCount is the next slot to return. m_totalCount uses -1 to mean the names have not
    /// been counted yet.
    /// </summary>
    int m_comboCount;
    int m_totalCount = -1;
    public int AniTotalCount
    {
        get
        {
            if (m_totalCount == -1)
            {
                m_totalCount = GetAniTotalCount();
            }
            return m_totalCount;
        }
    }
    /// <summary>
    /// Counts the slots that are not null, not empty and not exactly 'none' (case-sensitive).
    /// </summary>
    int GetAniTotalCount()
    {
        int count = 0;
        for (int i = 0; i < MAX_ANI_NAME; ++i)
        {
            if (string.IsNullOrEmpty(AniName[i]))
                continue;
            if (string.Compare(AniName[i], "none") == 0)
                continue;
            count++;
        }
        return count;
    }

    /// <summary>
    /// Returns the slot at the current position, then advances and wraps to 0 at AniTotalCount.
    /// With three counted names, successive calls return slots 0, 1, 2, 0 and so on. The counted
    /// names are expected to fill the first slots, because the position is used directly as an
    /// index. With no counted names, every call returns slot 0.
    /// </summary>
    public string GetAnimationName()
    {
        if (AniTotalCount == 0)
        {
            m_comboCount = 0;
        }
        string animationName = AniName[m_comboCount];
        m_comboCount++;
        if (m_comboCount >= AniTotalCount)
        {
            m_comboCount = 0;
        }
        return animationName;
    }

    public void ResetCombo()
    {
        m_comboCount = 0;
    }
}

[Serializable]
public class AttackStyleProperty : BaseProperty
{
    [XmlArray("AttackStyles"), XmlArrayItem("AttackStyle")]
    public List<AttackStyle> AttackList = new List<AttackStyle>();
}


[XmlRoot("AttackStyleProperts")]
public class AttackStyleTable : Table<AttackStyleTable, AttackStyleProperty>
{
    [XmlArray("Styles"), XmlArrayItem("Style")]
    public AttackStyleProperty[] m_stylesList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// Serializes this table to Resources/XML/&lt;filename&gt;.xml under the data path.
    /// </summary>
    public void Save(string filename)
    {
        string path = UnityEngine.Application.dataPath + "/Resources/XML/" + filename + ".xml";
        System.IO.TextWriter writer = new System.IO.StreamWriter(System.IO.Path.Combine(Application.dataPath, path));
        XmlSerializer serializer = new XmlSerializer(typeof(AttackStyleTable));
        serializer.Serialize(writer, this);
        writer.Close();
    }
}
