/*
 * Maps UI label names to display strings loaded from an XML table. Assigning LabelData rebuilds
 * the shared static m_Table from the rows and records the highest row ID in LastIndex. mTable
 * calls LoadTable while m_Table is still null, and ClearTable empties both collections and resets
 * LastIndex.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;


public class LabelProperty : BaseProperty
{
    [XmlAttribute("Value")]public string Value;
}

[XmlRoot("GameUILabelTable")]
public class GameUILabelTable : Table<GameUILabelTable, LabelProperty>
{
    public static Dictionary<string, string> m_Table = null;
    public static int LastIndex = 0;

    public static Dictionary<string, string> mTable
    {
        get
        {
            if (m_Table == null)
                LoadTable();

            return m_Table;
        }
    }

    [XmlArray("LabelDataTable")]
    [XmlArrayItem("LabelData")]
    public LabelProperty[] LabelData
    {
        get { return DataList; }
        set 
        {
            LastIndex = 0;
            DataList = value;  

            if (m_Table == null)
                m_Table = new Dictionary<string, string>();
            else
                m_Table.Clear();


            foreach (LabelProperty data in value)
            {
                // When a Name repeats, the first row's Value is kept and later rows are skipped,
                // but their IDs still count toward LastIndex.
                if(!m_Table.ContainsKey(data.Name))
                {
                    m_Table.Add(data.Name, data.Value);
                }

                if (LastIndex < data.ID)
                {
                    LastIndex = data.ID;
                }
            }
        }
    }

    public static void ClearTable()
    {
        if (TableList != null)
            TableList.Clear();
        // Going through mTable means a table that was never loaded is loaded first and then
        // cleared.
        mTable.Clear();
        LastIndex = 0;
    }
}
