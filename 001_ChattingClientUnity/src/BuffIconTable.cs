/*
 * Loads buff, debuff and none icon names for each DamageAction from XML. It keeps them in a static
 * dictionary keyed by that action, which is loaded on first access through DataList.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

public class BuffIconProeprty : BaseProperty
{
    [XmlAttribute("DamageAction")]
    public DamageAction Action;
    [XmlAttribute("BuffIconName")]
    public string BuffIconName;
    [XmlAttribute("DeBuffIconName")]
    public string DebuffIconName;
    [XmlAttribute("NoneIconName")]
    public string NoneIconName;
};

[XmlRoot("BuffIconTable")]
public class BuffIconTable : EmptyTable<BuffIconTable>
{
    [XmlIgnore]
    protected static BuffIconProeprty[] m_List;

    [XmlIgnore]
    private static Dictionary<DamageAction, BuffIconProeprty> m_DataList = null;
    [XmlIgnore]
    public static Dictionary<DamageAction, BuffIconProeprty> DataList
    {
        get
        {
            if(m_DataList == null)
            {
                LoadTable();
            }
            return m_DataList;
        }
    }

    [XmlArray("BuffIcons"), XmlArrayItem("BuffIcon")]
    public BuffIconProeprty[] BuffDataList
    {
        get { return m_List; }
        // Rebuilds the dictionary from the deserialized array. Two rows with the same DamageAction
        // make Add throw.
        set
        {
            m_List = value;
            if (m_DataList == null)
            {
                m_DataList = new Dictionary<DamageAction, BuffIconProeprty>();
            }
            else
            {
                m_DataList.Clear();
            }

            foreach (BuffIconProeprty prop in value)
            {
                m_DataList.Add(prop.Action, prop);
            }
        }
    }

    /// <summary>
    /// Returns null for an action that has no row, and loads the table first if needed.
    /// </summary>
    public static BuffIconProeprty GetBuffIconProperty(DamageAction action)
    {
        if (DataList.ContainsKey(action) == false)
        {
            return null;
        }

        return DataList[action];
    }
}
