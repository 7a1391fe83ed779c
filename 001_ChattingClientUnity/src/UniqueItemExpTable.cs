/*
 * Holds unique-item upgrade rows, one per type and step, with material, experience and gold
 * requirements. GetProperty finds a row by type and step in the base table's list.
 */
using UnityEngine;
using System.Xml.Serialization;

public class UniqueItemExpProperty : BaseProperty
{
    [XmlAttribute("UniqueType")]
    public int UniqueType = 0;
    [XmlAttribute("UniqueLevel")]
    public int UniqueLevel = 0;
    [XmlAttribute("MaterialItemIndex")]
    public int MaterialItemIndex = 0;   // 재료 아이템 인덱스
    [XmlAttribute("MaterialItemCount")]
    public int MaterialItemCount = 0;   // 재료 아이템 필요 개수
    [XmlAttribute("MinExp")]
    public int MinExp = 0;
    [XmlAttribute("MaxExp")]
    public int MaxExp = 0;
    [XmlAttribute("NextLevelExp")]
    public int NextLevelExp = 0;
    [XmlAttribute("UpgradeRequireLevel")]
    public int UpgradeRequireLevel = 0; // 언락 조건이 되는 레벨
    [XmlAttribute("UpgradeGold")]
    public int UpgradeGold = 0;
    [XmlAttribute("Step")]
    public int Step = 0;
    [XmlAttribute("Enchant")]
    public int Enchant = 0;
}
[XmlRootAttribute("UniqueItemExpTable")]
public class UniqueItemExpTable : Table<UniqueItemExpTable, UniqueItemExpProperty>
{
    [XmlArray("UniqueItemExpItems")]
    [XmlArrayItem("UniqueItemExpItem")]
    public UniqueItemExpProperty[] UniqueItemExpList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    public static UniqueItemExpProperty GetProperty(int type, int Step)
    {
        // Find returns the first row whose type and step both match, so later duplicates are never
        // returned. It returns null when no row matches.
        UniqueItemExpProperty data = TableList.Find(rx => rx.UniqueType == type && rx.Step == Step);
        if (data == null)
            return null;

        return data;
    }
}
