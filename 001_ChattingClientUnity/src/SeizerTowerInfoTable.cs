/*
 * Loads base data for each tower from XML and indexes it by ID in a static dictionary: type,
 * resource, a quest ID per mode, levels, up to five link IDs and a theme. Deserializing InfoList
 * sets Loaded, stores the array through DataList and rebuilds the index. The first read of
 * TowerInfoList while the index is null calls ReLoad, which picks the localized or the plain table
 * loader. The static helpers answer lookup and link questions, and IsSeizerPossible also checks
 * the tower list held in the packet manager's seizer info result.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

//=====================================================
// 각 차단기의 기본 정보 Table (Default 설정)
//=====================================================

public class SeizerTowerInfoProperty : BaseProperty
{
	[XmlAttribute("TowerType")]
	public int TowerTypeInt;				
	[XmlAttribute("Resource")]
	public int ResourcetypeInt;	
	[XmlAttribute("SEIZER_QUEST_ID")]
	public int SEIZER_QUEST_ID;
	[XmlAttribute("UNDERATTACK_QUEST_ID")]
	public int UNDERATTACK_QUEST_ID;
	[XmlAttribute("RETAKE_QUEST_ID")]
	public int RETAKE_QUEST_ID;
	[XmlAttribute("PLUNDER_QUEST_ID")]
	public int PLUNDER_QUEST_ID;				
	[XmlAttribute("RANKING_QUEST_ID")]
	public int RANKING_QUEST_ID;
	[XmlAttribute("GUILD_QUEST_ID")]
	public int GUILD_QUEST_ID;	 
	[XmlAttribute("Ranking_Trophy")]
	public int Ranking_TROPHY;					
	[XmlAttribute("Recommend_Type")]
	public int Recommend_Type;					
	[XmlAttribute("Recommend_Value")]
	public int Recommend_Value;					
	[XmlAttribute("Default_Level")]
	public int DefaultLevel;
	[XmlAttribute("Max_Level")]
	public int MaxLevel;	

	/// <summary>
	/// This is filled on the first read of LinkPoint and kept after that, so later changes to
	/// Link1..Link5 do not reach it.
	/// </summary>
	private int[] m_LinkPoint;
	[XmlAttribute("Link1")]
	public int Link1;
	[XmlAttribute("Link2")]
	public int Link2;
	[XmlAttribute("Link3")]
	public int Link3;
	[XmlAttribute("Link4")]
	public int Link4;
	[XmlAttribute("Link5")]
	public int Link5;

	[XmlAttribute("Theme")]
	public int Theme;					

	[XmlIgnore]
	public SEIZER_TOWER_TYPE TowerType
	{
		get
		{
			return (SEIZER_TOWER_TYPE)TowerTypeInt;	
		}
	}

	[XmlIgnore]
	public SEIZER_RESOURCE_TYPE ResourceType
	{
		get
		{
			return (SEIZER_RESOURCE_TYPE)ResourcetypeInt;	
		}
	}

	/// <summary>
	/// Returns the quest ID column that matches the mode, and -1 for any mode not listed.
	/// </summary>
	public int QuestID(SeizerModeState.SEIZER_MODE mode)
	{
		switch(mode)
		{
			case SeizerModeState.SEIZER_MODE.SEIZER: 
				return SEIZER_QUEST_ID;
			case SeizerModeState.SEIZER_MODE.UNDERATTACK: 
				return UNDERATTACK_QUEST_ID;
			case SeizerModeState.SEIZER_MODE.RETAKE: 
				return RETAKE_QUEST_ID;
			case SeizerModeState.SEIZER_MODE.PLUNDER: 
				return PLUNDER_QUEST_ID;
            case SeizerModeState.SEIZER_MODE.GUILD: 
				return GUILD_QUEST_ID;
			case SeizerModeState.SEIZER_MODE.RANK: 
				return RANKING_QUEST_ID;
		}
		return -1;
	}

	/// <summary>
	/// Copies Link1..Link5 in order into a five-slot array. Callers skip 0 entries as empty links.
	/// </summary>
	public int[] LinkPoint
	{
		get
		{
			if(m_LinkPoint == null)
			{
				m_LinkPoint = new int[5];
				m_LinkPoint[0] = Link1;
				m_LinkPoint[1] = Link2;
				m_LinkPoint[2] = Link3;
				m_LinkPoint[3] = Link4;
				m_LinkPoint[4] = Link5;
			}
			return m_LinkPoint;
		}

	}
}

[XmlRoot("SeizerTowerInfoTable")]
public class SeizerTowerInfoTable : Table<SeizerTowerInfoTable, SeizerTowerInfoProperty>
{	
	public static bool Loaded = false;
	
	private const int MAX_LINK = 5;
	private	static Dictionary<int, SeizerTowerInfoProperty> m_towerinfoList = null;


	/// <summary>
	/// This is the index keyed by property ID. ReLoad runs while it is null, and only the InfoList
	/// setter creates or fills it.
	/// </summary>
	private static Dictionary<int, SeizerTowerInfoProperty> TowerInfoList
	{
		get
		{
			if(m_towerinfoList == null)
			{
				ReLoad();
			}
			return m_towerinfoList;
		}
	}
	
	/// <summary>
	/// Passes the current language code to the localized loader when the language manager lists
	/// this table, and uses the plain loader otherwise.
	/// </summary>
	public static void ReLoad()
	{
		if ( GlobalLanguageMgr.IsLanguageTable( "SeizerTowerInfoTable") )
		{
	        DataTable.LoadLanguageTableFromPC("SeizerTowerInfoTable" , PlatformHelper.GetCurrentLanguageCode());
		}
		else
		{
			DataTable.LoadTableFromPC("SeizerTowerInfoTable");
		}
	}

	[XmlArray("SeizerTowerInfos")]
	[XmlArrayItem("SeizerTowerInfo")]
	public	SeizerTowerInfoProperty[] InfoList
	{
		get
		{
			return DataList;
		}
		set
		{
			Loaded = true;
			DataList = value;
			if(m_towerinfoList == null)
			{
				m_towerinfoList = new Dictionary<int, SeizerTowerInfoProperty>();
			}
			else
			{
				m_towerinfoList.Clear();
			}
			// Dictionary.Add throws on a repeated ID, so IDs in the XML must be unique.
			foreach(SeizerTowerInfoProperty prop in value)
			{
				m_towerinfoList.Add(prop.ID, prop);	
			}
		}
	}

	/// <summary>
	/// Uses the indexer directly, so an unknown ID throws KeyNotFoundException instead of returning
	/// null.
	/// </summary>
	public static SeizerTowerInfoProperty GetTowerInfoProerty(int towerid)
	{
		return TowerInfoList[towerid];
	}

	/// <summary>
	/// Treats towerid as a 1-based position in DataList (ID 1 reads index 0), which relies on the
	/// rows being ordered by ID, and an ID past the array end returns false. Returns true when any
	/// non-zero link of that tower is in the packet manager's tower list. For example, links
	/// 0,7,0,0,0 with tower 7 held give true.
	/// </summary>
	public static bool IsSeizerPossible(int towerid)
	{
		int index = towerid-1;
		if( index >= DataList.Length)
		{
			return false;
		}
		SeizerTowerInfoProperty property = DataList[index];
		for(int i=0; i<MAX_LINK; i++)
		{
			int linkid = property.LinkPoint[i];
			if(linkid == 0)
			{
				continue;
			}
			if(!cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList.ContainsKey(linkid))
			{
				continue;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true when towerid is among target's five links, and false when target is unknown.
	/// Only target's links are checked, so a link listed on one side counts in that direction only.
	/// </summary>
	public static bool IsLinkTower(int towerid, int target)
	{
		if(!TowerInfoList.ContainsKey(target))
		{
			return false;
		}
		foreach(int linkid in  TowerInfoList[target].LinkPoint)
		{
			if(linkid == towerid)
			{
				return true;
			}
		}
		return false;
	}
}
