/*
 * Maps pet-battle reward rows from Rewards XML elements into the base DataList. Each row has medal
 * and reward names, a rank mode with Min/Max bounds, one icon, and up to five item ID/amount
 * pairs.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class PetBattleRewardProperty : BaseProperty
{
    /// <summary>
    /// XmlSerializer reads this enum by member name, so the attribute must say "GRADE" or "PER".
    /// </summary>
    public enum REWARD_RANK_STATE
    {
        GRADE,
        PER
    }

    [XmlAttribute("MEDAL_ICON")]
    public String MedalIcon;

    [XmlAttribute("MEDAL_NAME")]
    public String MEDAL_NAME;

    [XmlAttribute("REWARD_NAME")]
    public String REWARD_NAME;

    [XmlAttribute("REWARD_RANK_STATE")]
    public REWARD_RANK_STATE RewardRankState;

    /// <summary>
    /// The bounds are unsigned, so a negative REWARD_MIN_VALUE or REWARD_MAX_VALUE fails to
    /// deserialize.
    /// </summary>
    [XmlAttribute("REWARD_MIN_VALUE")]
    public UInt32 MinValue;

    [XmlAttribute("REWARD_MAX_VALUE")]
    public UInt32 MaxValue;

    /// <summary>
    /// Only the first reward slot has an icon field. Slots 2 to 5 have an ID and amount only.
    /// </summary>
    [XmlAttribute("ICON1")]
    public String ICON_NAME1;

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

[XmlRoot("PetBattleRewardTable")]
public class PetBattleRewardTable : Table<PetBattleRewardTable, PetBattleRewardProperty>
{
    public PetBattleRewardTable()
        : base()
    {
    }

    /// <summary>
    /// The setter stores deserialized rows straight into DataList.
    /// </summary>
    [XmlArray("Rewards")]
    [XmlArrayItem("Reward")]
    public PetBattleRewardProperty[] m_DataList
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
