/*
 * Maps the RewardItems XML list to an array of rows, each pairing an INDEX value with a COUNT.
 */
using UnityEngine;
using System.Xml.Serialization;


[XmlRoot("DayRewardItemTable")]
public class DayRewardItemTable : Table<DayRewardItemTable, DayRewardItemProperty>
{ 
    public DayRewardItemTable() {}

    [XmlArrayAttribute("RewardItems")]
    [XmlArrayItemAttribute("RewardItem")]
    public DayRewardItemProperty[] DataInfoList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}

public class DayRewardItemProperty : BaseProperty
{
    [XmlAttribute("INDEX")] public int INDEX;
    [XmlAttribute("COUNT")] public int COUNT;
}
