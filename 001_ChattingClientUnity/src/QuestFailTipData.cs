/*
 * Maps each Tip element under Tips to an Icon and Tip text pair, and exposes the array as the
 * generic table's DataList so the base Table class holds the entries.
 */
using System.Xml.Serialization;
using UnityEngine;

public class QuestFailTipProperty : BaseProperty
{
    [XmlAttribute("Icon")]
    public string Icon;

    [XmlAttribute("Tip")]
    public string Tip;
}//QuestFailTipProperty
    
[XmlRoot("QuestFailTipTable")]
public class QuestFailTipTable : Table<QuestFailTipTable, QuestFailTipProperty>
{
    [XmlArray("Tips")]
    [XmlArrayItem("Tip")]
    public QuestFailTipProperty[] TutorialList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}//QuestFailTipTable
