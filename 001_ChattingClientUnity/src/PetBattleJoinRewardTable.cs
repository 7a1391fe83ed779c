/*
 * Maps pet-battle participation reward rows from Rewards XML elements into the base DataList. Each
 * row has a Min to Max range, display text, an icon, and up to five item ID/amount pairs.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class PetJointRewardProperty : BaseProperty
{

    /// <summary>
    /// Min and Max are signed, so negative bounds can be written in the XML.
    /// </summary>
    [XmlAttribute("Min")]
    public Int32 Min;

    [XmlAttribute("Max")]
    public Int32 Max;

    [XmlAttribute("Text")]
    public String Text;

    [XmlAttribute("Icon")]
    public String Icon;

    /// <summary>
    /// The five ID/Amount pairs are flat numbered fields, so a reader must check each pair by name.
    /// </summary>
    [XmlAttribute("ID1")]
    public Int32 ID1;

    [XmlAttribute("Amount1")]
    public Int32 Amount1;

    [XmlAttribute("ID2")]
    public Int32 ID2;

    [XmlAttribute("Amount2")]
    public Int32 Amount2;

    [XmlAttribute("ID3")]
    public Int32 ID3;

    [XmlAttribute("Amount3")]
    public Int32 Amount3;

    [XmlAttribute("ID4")]
    public Int32 ID4;

    [XmlAttribute("Amount4")]
    public Int32 Amount4;

    [XmlAttribute("ID5")]
    public Int32 ID5;

    [XmlAttribute("Amount5")]
    public Int32 Amount5;
}


[XmlRoot("PetBattleJoinRewardTable")]
public class PetBattleJoinRewardTable : Table<PetBattleJoinRewardTable, PetJointRewardProperty>
{
    public PetBattleJoinRewardTable()
        : base()
    {

    }
    /// <summary>
    /// Despite its name, this property maps the Rewards array.
    /// </summary>
    [XmlArray("Rewards")]
    [XmlArrayItem("Reward")]
    public PetJointRewardProperty[] TutorialList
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
