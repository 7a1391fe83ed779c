using System;
using System.Collections.Generic;
using System.Xml.Serialization;

// Kinds of mission (MissionProperty.Category holds the name).
public enum eMissionSubCategory
{
	Quest,
}

/// <summary>
/// One mission or achievement: the tab it is listed under (MISSION_TYPE), the count to reach,
/// the reward, and the platform achievement/leaderboard/quest it feeds. Missions of one chain
/// have consecutive IDs and Step 1, 2, ...
/// </summary>
public class MissionProperty : BaseProperty
{
	[XmlAttribute("TabType")]
	public int TabType;

	[XmlAttribute("Category")]
	public string Category = string.Empty;

	[XmlAttribute("Step")]
	public int Step;

	[XmlAttribute("Title")]
	public string Title = string.Empty;

	[XmlAttribute("Content")]
	public string Content = string.Empty;

	[XmlAttribute("MaxCount")]
	public int MaxCount;

	[XmlAttribute("RewardType")]
	public int RewardType;

	[XmlAttribute("RewardCount")]
	public int RewardCount;

	[XmlAttribute("GameCenter")]
	public bool bGameCenter;

	[XmlAttribute("A_GameCenterID")]
	public string A_GameCenterID = string.Empty;

	[XmlAttribute("A_LeaderBoardID")]
	public string A_LeaderBoardID = string.Empty;

	[XmlAttribute("GoogleQuest")]
	public string GoogleQuest = string.Empty;

	// The chain number, given when PKT_GetAchieveResult groups the table.
	[XmlIgnore]
	public int Group;

	// The count to reach (MaxCount).
	public int Count
	{
		get { return MaxCount; }
	}
}

/// <summary>
/// Texts and sprites of the mission window come from InGameMessageTable and the atlas by the
/// number of the tab or reward type: MISSION_TAB_&lt;tab&gt;, MISSION_REWARD_&lt;type&gt; (a text
/// with {0} for the count), mission_type_&lt;tab&gt; and reward_&lt;type&gt;.
/// </summary>
[XmlRoot("MissionTable")]
public class MissionTable : Table<MissionTable, MissionProperty>
{
	[XmlArray("Missions"), XmlArrayItem("Mission")]
	public MissionProperty[] MissionList
	{
		get { return DataList; }
		set { DataList = value; }
	}

	// The category names, indexed by eMissionSubCategory.
	public static readonly string[] Category = Enum.GetNames(typeof(eMissionSubCategory));

	// The missions by Step, in table order.
	public static Dictionary<int, List<MissionProperty>> StepList
	{
		get
		{
			Dictionary<int, List<MissionProperty>> steps = new Dictionary<int, List<MissionProperty>>();
			foreach (MissionProperty property in DataList)
			{
				List<MissionProperty> list;
				if (!steps.TryGetValue(property.Step, out list))
				{
					list = new List<MissionProperty>();
					steps.Add(property.Step, list);
				}
				list.Add(property);
			}
			return steps;
		}
	}

	// The tab's text, or the MISSION_TYPE name when the message table has none.
	public static string GetTabName(int tabType)
	{
		GameMessage message = Table<InGameMessageTable, GameMessage>.GetProperty("MISSION_TAB_" + tabType);
		return message != null ? message.text : ((MISSION_TYPE)tabType).ToString();
	}

	public static string GetTypeName(int tabType)
	{
		return GetTabName(tabType);
	}

	public static string GetTypeSprite(int tabType)
	{
		return "mission_type_" + tabType;
	}

	public static string GetRewardSprite(int rewardType)
	{
		return "reward_" + rewardType;
	}

	// An InGameMessageTable key.
	public static string GetRewardString(int rewardType)
	{
		return "MISSION_REWARD_" + rewardType;
	}
}
