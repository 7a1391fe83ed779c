/*
 * Maps NPC rows, each with a SpriteName attribute, from NpcNameItems XML elements into the base
 * table's DataList.
 */
using System.Xml.Serialization;
using UnityEngine;

public class NpcNameProperty : BaseProperty
{
    public NpcNameProperty()
    {
    }

    [XmlAttribute("SpriteName")]
    public string SpriteName = null;
}

[XmlRoot("NpcNameTable")]
public class NpcNameTable : Table<NpcNameTable, NpcNameProperty>
{
    public NpcNameTable()
    {
    }

    private const string BasePath = "Resources/UI/NPCImage";

    /// <summary>
    /// Reading or writing this property goes straight to DataList.
    /// </summary>
    [XmlArray("NpcNameItems")]
    [XmlArrayItem("NpcNameItem")]
    public NpcNameProperty[] NpcNameList
    {
        set
        {
            DataList = value;
        }
        get
        {
            return DataList;
        }
    }
}
