/*
 * Maps a PVP win count to stat bonuses. When the rows are set, the setter sorts TableList
 * ascending by Wins, so GetWinProperty returns the lowest threshold that is not below the given
 * count.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class PvpWinsReviseProperty : BaseProperty
{
    [XmlAttribute("Now_Wins")]
    public UInt32  Wins;

    [XmlAttribute("Add_HP")]
    public Int32 AddHP;

    [XmlAttribute("Add_Atk")]
    public Int32 AddAttack;

    [XmlAttribute("Add_Def")]
    public Int32 AddDefence;

    [XmlAttribute("Add_Critical")]
    public float AddCritical;

    [XmlAttribute("Add_Agility")]
    public float AddAgility;
}

[XmlRoot("PvpWinsReviseTable")]
public class PVP_Wins_Revise_Table : Table<PVP_Wins_Revise_Table, PvpWinsReviseProperty>
{
    public PVP_Wins_Revise_Table()
        : base()
    {
    }

    [XmlArray("PvpWinsRevise")]
    [XmlArrayItem("Variable")]
    public PvpWinsReviseProperty[] PvpWinsReviseDataList
    {
        set
        {
            DataList = value;

            // Without this sort, Find could return a higher threshold that happens to be listed
            // first.
            TableList.Sort((x, y) => { return x.Wins.CompareTo(y.Wins); });
        }
        get
        {
            return DataList;
        }
    }

    public static PvpWinsReviseProperty GetWinProperty(int wins)
    {
        // With rows at 3, 5 and 10 wins, wins 4 returns the 5 row, and wins 11 returns null.
        return TableList.Find(x => x.Wins >= wins);
    }
}
