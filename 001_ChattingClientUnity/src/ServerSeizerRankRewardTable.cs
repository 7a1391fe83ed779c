/*
 * Describes rank reward rows read from XML, each covering a rank range from MinValue to MaxValue,
 * with the table exposing them through its base DataList.
 */
using UnityEngine;
using System.Xml.Serialization;


public class SeizerRankRewardProperty : BaseProperty
{
	/// <summary>
	/// Tells how MinValue and MaxValue are read: as a grade or as a percentage.
	/// </summary>
	public enum REWARD_RANK_STATE
	{
		GRADE,
		PER,
	}
	
	[XmlAttribute("REWARD_RANK_STATE")]
	public REWARD_RANK_STATE RewardRankState;
	
	[XmlAttribute("REWARD_MIN_VALUE")]
	public uint				MinValue;
	
	[XmlAttribute("REWARD_MAX_VALUE")]
	public uint				MaxValue;
	
	[XmlAttribute("REWARD_CONTENTS")]
	public string			REWARD_CONTENTS;
	
	[XmlAttribute("REWARD_ICON")]
	public string			REWARD_ICON;
	
	[XmlAttribute("REWARD_COUNT")]
	public int 				REWARD_COUNT;
}

[XmlRoot("SeizerRankRewardTable")]
public class SeizerRankRewardTable : Table<SeizerRankRewardTable, SeizerRankRewardProperty>
{
	public SeizerRankRewardTable()
	{
	
	}
	
	/// <summary>
	/// Forwards to the base DataList so the rows are read from the Rewards element's Reward items.
	/// </summary>
	[XmlArray("Rewards"), XmlArrayItem("Reward")]
	public SeizerRankRewardProperty[] m_DataList
	{
		get { return DataList; }
		set { DataList = value; }
	}
}
