/*
 * Describes spawn groups: each SpawnGroupProperty row from the SPAWN_GROUPS XML carries five
 * groups as flat numbered attributes, which SpawnGroupList folds into five SpawnGroupInfo objects.
 * Each of those holds a rate, a count, a type and a comma-separated list of integer IDs.
 * GetRandomGroup picks one group by cumulative percentage, and SpawnGroupInfo.GetMonsterID then
 * picks a uniform random ID from that group. When XmlSerializer assigns the row array to
 * SpawnGroupTable.DataList, the setter indexes the rows into two static maps: one keyed by Round,
 * and one keyed by GROUP_ID and QUESTID combined. The static getters for those maps load the table
 * when they are still null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using UnityEngine;

public class SpawnGroupInfo
{
	public enum IntrusionSPAWN_TYPE
	{
		BOSS,
		MAX
	}
	/// <summary>
	/// Raw string last assigned through GroupList; m_groupList is its parsed form and is rebuilt on
	/// every set.
	/// </summary>
	string m_grouplistStr = null;

	List<int> m_groupList = new List<int>();

	public SpawnGroupInfo()
	{ }

	public SPAWN_GROUP_TYPE TYPE { get; set; }
	public int GROUP_ID { get; set; }
	public string GroupList
	{
		get
		{
			return m_grouplistStr;
		}
		set
		{
			m_grouplistStr = value;
			SetMonList(value);
		}
	}

	/// <summary>
	/// Replaces the list with the integers in str split on commas, and a null or empty str leaves
	/// it empty. int.Parse accepts surrounding spaces, so "3, 7" works. An empty piece, as in
	/// "3,,7" or a trailing comma, throws FormatException after the earlier IDs have been added.
	/// </summary>
	void SetMonList(string str)
	{
		m_groupList.Clear();

		if (string.IsNullOrEmpty(str) == true)
		{
			return;
		}

		string[] pList = str.Split(',');

		for (int i = 0; i < pList.Length; i++)
		{
			m_groupList.Add(int.Parse(pList[i]));
		}
	}

	/// <summary>
	/// Returns the live list, not a copy, so changes made by the caller alter this group.
	/// </summary>
	public List<int> GetMonList()
	{
		return m_groupList;
	}

	public int TotalCount { get; set; }
	public float GroupRate { get; set; }

	/// <summary>
	/// Integer Random.Range excludes the upper bound, so the index lies in 0..Count-1. An empty
	/// list makes Range return 0, and the indexer then throws ArgumentOutOfRangeException.
	/// </summary>
	public int GetMonsterID()
	{
		int rand = UnityEngine.Random.Range(0, m_groupList.Count);
		return m_groupList[rand];
	}
}

public class SpawnGroupProperty
{
	/// <summary>
	/// Number of groups per row; it matches the five numbered sets of GROUP_RATE, TotalCount, TYPE
	/// and GROUP_LIST attributes.
	/// </summary>
	private const int GROUP_MAX = 5;
	private SpawnGroupInfo[] m_spawngroupList = null;

	[XmlAttribute("GROUP_ID")]
	public int GROUP_ID;
	
	[XmlAttribute("ROUND")]
	public int Round;

	[XmlAttribute("QUESTID")]
	public int QUESTID;

	[XmlAttribute("SPAWN_TIME")]
	public float SPAWN_TIME;

	[XmlAttribute("TRAP_TIME")]
	public float TRAP_TIME;

	[XmlAttribute("TRAP_LIVE_TIME")]
	public float TRAP_LIVE_TIME;

	[XmlAttribute("BUFFBOX_TIME")]
	public float BUFFBOX_TIME;

	[XmlAttribute("BUFFBOX_LIVE_TIME")]
	public float BUFFBOX_LIVE_TIME;

	[XmlIgnore()]
	private Dictionary<int, List<int>> m_groupmonList = null;


	[XmlAttribute("GROUP_RATE1")]
	public float GROUP_RATE1;
	[XmlAttribute("GROUP_RATE2")]
	public float GROUP_RATE2;
	[XmlAttribute("GROUP_RATE3")]
	public float GROUP_RATE3;
	[XmlAttribute("GROUP_RATE4")]
	public float GROUP_RATE4;
	[XmlAttribute("GROUP_RATE5")]
	public float GROUP_RATE5;


	[XmlAttribute("TotalCount1")]
	public int Count1;
	[XmlAttribute("TotalCount2")]
	public int Count2;
	[XmlAttribute("TotalCount3")]
	public int Count3;
	[XmlAttribute("TotalCount4")]
	public int Count4;
	[XmlAttribute("TotalCount5")]
	public int Count5;



	[XmlAttribute("TYPE1")]
	public SPAWN_GROUP_TYPE TYPE1;
	[XmlAttribute("TYPE2")]
	public SPAWN_GROUP_TYPE TYPE2;
	[XmlAttribute("TYPE3")]
	public SPAWN_GROUP_TYPE TYPE3;
	[XmlAttribute("TYPE4")]
	public SPAWN_GROUP_TYPE TYPE4;
	[XmlAttribute("TYPE5")]
	public SPAWN_GROUP_TYPE TYPE5;

	[XmlAttribute("TRAP_LIST")]
	public string m_traplistStr = string.Empty;

	List<int> m_trapList = new List<int>();

	
	[XmlAttribute("BUFFBOX_LIST")]
	public string m_BUFFBoxListStr = string.Empty; 
	List<int> m_BuffBoxList = new List<int>();

	
	[XmlAttribute("GROUP_LIST1")]
	public string GROUP_LIST1 = string.Empty;
	[XmlAttribute("GROUP_LIST2")]
	public string GROUP_LIST2 = string.Empty;
	[XmlAttribute("GROUP_LIST3")]
	public string GROUP_LIST3 = string.Empty;
	[XmlAttribute("GROUP_LIST4")]
	public string GROUP_LIST4 = string.Empty;
	[XmlAttribute("GROUP_LIST5")]
	public string GROUP_LIST5 = string.Empty;

	/// <summary>
	/// Built once on first read, with index i taking the attributes numbered i+1. Because the
	/// result is cached, changing GROUP_RATE1 and the like after the first read has no effect.
	/// Setting GroupList parses the ID strings here, so a malformed GROUP_LIST value throws on this
	/// first read rather than at load time.
	/// </summary>
	public SpawnGroupInfo[] SpawnGroupList
	{
		get
		{
			if (m_spawngroupList == null)
			{
				m_spawngroupList = new SpawnGroupInfo[GROUP_MAX];
				for (int i = 0; i < GROUP_MAX; i++)
				{
					m_spawngroupList[i] = new SpawnGroupInfo();
				}

				m_spawngroupList[0].GroupRate = GROUP_RATE1;
				m_spawngroupList[1].GroupRate = GROUP_RATE2;
				m_spawngroupList[2].GroupRate = GROUP_RATE3;
				m_spawngroupList[3].GroupRate = GROUP_RATE4;
				m_spawngroupList[4].GroupRate = GROUP_RATE5;

				m_spawngroupList[0].GroupList = GROUP_LIST1;
				m_spawngroupList[1].GroupList = GROUP_LIST2;
				m_spawngroupList[2].GroupList = GROUP_LIST3;
				m_spawngroupList[3].GroupList = GROUP_LIST4;
				m_spawngroupList[4].GroupList = GROUP_LIST5;

				m_spawngroupList[0].TotalCount = Count1;
				m_spawngroupList[1].TotalCount = Count2;
				m_spawngroupList[2].TotalCount = Count3;
				m_spawngroupList[3].TotalCount = Count4;
				m_spawngroupList[4].TotalCount = Count5;

				m_spawngroupList[0].TYPE = TYPE1;
				m_spawngroupList[1].TYPE = TYPE2;
				m_spawngroupList[2].TYPE = TYPE3;
				m_spawngroupList[3].TYPE = TYPE4;
				m_spawngroupList[4].TYPE = TYPE5;
			}
			return m_spawngroupList;
		}
	}

    /// <summary>
    /// Draws rand in 0..99, then walks the candidate groups adding each GroupRate*100, truncated to
    /// int, to a running total. It returns the first group whose total exceeds rand. Example: rates
    /// 0.3, 0.5 and 0.2 give totals 30, 80 and 100, so rand 45 picks the second group. If the
    /// truncated rates sum to less than 100, a high rand falls through and null is returned.
    /// </summary>
    public SpawnGroupInfo GetRandomGroup(bool IsIntrusion)
    {
		int rand = UnityEngine.Random.Range(0, 100);
		int persent = 0;
		
		if(IsIntrusion)
		{
			// With IsIntrusion requested, the IsIntrusion flag of the PKT_StartQuestResult object
			// returned by cPacketManager.Instance.Allocate chooses the branch. If the flag is set,
			// the INTRUSIONBOSS group is taken; otherwise only NORMAL and ELITE groups enter the
			// draw.
			PKT_StartQuestResult RecvData = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult) as PKT_StartQuestResult;
			if( RecvData.IsIntrusion == true)
			{
				// Array.Find returns null when no group has type INTRUSIONBOSS.
				return Array.Find(SpawnGroupList, rx=>rx.TYPE == SPAWN_GROUP_TYPE.INTRUSIONBOSS);
			}
			else
			{
				// Only the rates of the filtered groups are summed here, so a draw can land past
				// their total and return null.
				SpawnGroupInfo[] IntrusionList = Array.FindAll(SpawnGroupList, rx=>rx.TYPE == SPAWN_GROUP_TYPE.NORMAL || rx.TYPE == SPAWN_GROUP_TYPE.ELITE);
				for ( int i = 0 ; i <IntrusionList.Length ; i ++)
				{
					persent += ((int)(IntrusionList[i].GroupRate * 100.0f));
					if( rand < persent )
					{
						return IntrusionList[i];
					}
				}
			}
		}
		else
		{
	        for (int i = 0; i < SpawnGroupList.Length; i++)
	        {
	            persent += ((int)(SpawnGroupList[i].GroupRate * 100.0f));
	            if (rand < persent)
	            {
	                return SpawnGroupList[i];
	            }
	        }
		}

        return null;
    }

    /// <summary>
    /// XmlSerializer fills only m_traplistStr, so the list is parsed here on the first read that
    /// finds it empty while the string is set.
    /// </summary>
    public List<int> TRAP_LIST
    {
        get
        {
            if (m_trapList.Count == 0 && string.IsNullOrEmpty(m_traplistStr) == false)
            {
                TRAPLISTSTR = m_traplistStr;
            }
            return m_trapList;
        }
    }

    [XmlIgnore()]

    public string TRAPLISTSTR
    {
        get {
            return m_traplistStr;
        }
        // Clears m_trapList and refills it from the comma-separated value. A null value throws
        // NullReferenceException at Split. An empty string yields one empty piece, which int.Parse
        // rejects with FormatException. TRAP_LIST calls this setter only with a non-empty string.
        set {
            m_traplistStr = value;
            string[] pList = value.Split(',');

            m_trapList.Clear();

            for (int i = 0; i < pList.Length; i++)
            {
                m_trapList.Add(int.Parse(pList[i]));
            }
        }
    }

    /// <summary>
    /// Same lazy parse as TRAP_LIST, applied to the BUFFBOX_LIST string.
    /// </summary>
    public List<int> BUFFBOX_LIST
    {
        get
        {
            if (m_BuffBoxList.Count == 0 && string.IsNullOrEmpty(m_BUFFBoxListStr) == false)
            {
                BUFFListStr = m_BUFFBoxListStr;
            }
            return m_BuffBoxList;
        }
    }

    /// <summary>
    /// Same parsing and input rules as TRAPLISTSTR, writing m_BuffBoxList.
    /// </summary>
    public string BUFFListStr
    {
        get
        {
            return m_BUFFBoxListStr;
        }
        set
        {
            m_BUFFBoxListStr = value;
            string[] pList = value.Split(',');

            m_BuffBoxList.Clear();

            for (int i = 0; i < pList.Length; i++)
            {
                m_BuffBoxList.Add(int.Parse(pList[i]));
            }
        }
    }
    /// <summary>
    /// Created empty on first read and returned live, so every caller shares and fills the same
    /// dictionary.
    /// </summary>
    [XmlIgnore()]
    public Dictionary<int, List<int>> GroupMonList
    {
        get
        {
            if (m_groupmonList == null)
            {
                m_groupmonList = new Dictionary<int, List<int>>();
            }
            return m_groupmonList;
        }
        private set { m_groupmonList = value; }
    }
    /// <summary>
    /// True when at least one of the five groups has a non-empty ID list. Reading SpawnGroupList
    /// here builds and caches the groups if needed.
    /// </summary>
    public bool IsMonsterCheck()
    {
        foreach (SpawnGroupInfo info in SpawnGroupList)
        {
            List<int> glist = info.GetMonList();
            if(glist.Count>0)
                return true;
        }

        return false;
    }
}

/// <summary>
/// Static load helpers that pass the type name of T, "SpawnGroupTable" for SpawnGroupTable, to the
/// DataTable loaders.
/// </summary>
public class EmptyTable<T> where T : class, new()
{
	public static void LoadTable()
	{
		DataTable.LoadTableFromPC(typeof(T).Name);
	}

	public static void LoadLanguageTable( string strLangCode_ )
	{
		DataTable.LoadLanguageTableFromPC( typeof(T).Name, strLangCode_ );
	}
}

[XmlRoot("SpawnGroupTable")]
public class SpawnGroupTable : EmptyTable<SpawnGroupTable>
{
    /// <summary>
    /// Rows with a non-zero Round, grouped by Round in XML order; filled by the DataList setter.
    /// </summary>
    public static Dictionary<int, List<SpawnGroupProperty>> m_UnlimitedList = null;
	public static SpawnGroupProperty[] m_List = null;

    /// <summary>
    /// Rows keyed by GROUP_ID in the high 32 bits and QUESTID in the low 32 bits.
    /// </summary>
    public static Dictionary<long, SpawnGroupProperty> m_questgroupList = null;
    /// <summary>
    /// Loads the table when the map is null. Only the DataList setter creates the map, so it stays
    /// null if the load never assigns DataList.
    /// </summary>
    private static Dictionary<long, SpawnGroupProperty> QuestGroupList
    {
        get
        {
            if (m_questgroupList == null)
            {
                EmptyTable<SpawnGroupTable>.LoadTable();
            }
            return SpawnGroupTable.m_questgroupList;
        }
    }

    /// <summary>
    /// Builds the same key as the DataList setter. Example: groupid 2 and questid 5 give
    /// (2&lt;&lt;32)|5 = 8589934597. A negative questid sign-extends to a long with all high bits
    /// set, which would overwrite the group bits, so keys assume non-negative quest IDs.
    /// </summary>
    public static SpawnGroupProperty GetQuestGroupList(int groupid, int questid)
    {
        long upper = ((long)groupid) << 32;

        long lower = (long)questid;

        long finalKey = upper | lower;

        if (QuestGroupList.ContainsKey(finalKey))
        {
            return QuestGroupList[finalKey];
        }
        return null;

    }

    private static Dictionary<int, List<SpawnGroupProperty>> UnlimitedList
    {
        get
        {
            if (m_UnlimitedList == null)
            {
                EmptyTable<SpawnGroupTable>.LoadTable();
            }
            return m_UnlimitedList;
        }
    }

    /// <summary>
    /// XmlSerializer assigns the whole array here, so both static maps are rebuilt from scratch on
    /// every load. Because m_List is static, the rows of the most recently loaded instance serve
    /// all static lookups.
    /// </summary>
    [XmlArray("SPAWN_GROUPS"), XmlArrayItem("SPAWN_GROUP")]
    public SpawnGroupProperty[] DataList
    {
        get
        {
            return m_List;
        }
        set
        {
            m_List = value;
			
            if (m_questgroupList == null)
            {
                m_questgroupList = new Dictionary<long, SpawnGroupProperty>();
            }
            else
            {
                m_questgroupList.Clear();
            }
            if (m_UnlimitedList == null)
            {
                m_UnlimitedList = new Dictionary<int, List<SpawnGroupProperty>>();
            }
            else
            {
                m_UnlimitedList.Clear();
            }
            foreach (SpawnGroupProperty sp in value)
            {
                int Round = sp.Round;

                // Rows with Round 0 stay out of the unlimited map but still enter the quest map.
                if (Round != 0)
                {
                    if (m_UnlimitedList.ContainsKey(Round))
                    {
                        List<SpawnGroupProperty> collist = m_UnlimitedList[Round];
                        collist.Add(sp);
                        m_UnlimitedList[Round] = collist;
                    }
                    else
                    {
                        List<SpawnGroupProperty> collist = new List<SpawnGroupProperty>();
                        collist.Add(sp);
                        m_UnlimitedList.Add(Round, collist);
                    }
                }

                long upper = ((long)sp.GROUP_ID) << 32;

                long lower = (long)sp.QUESTID;

                long finalKey = upper | lower;
                // For a duplicate GROUP_ID and QUESTID pair, the first row wins.
                if (m_questgroupList.ContainsKey(finalKey))
                {
                    continue;
                }
                m_questgroupList.Add(finalKey, sp);
                
            }
        }
    }

    /// <summary>
    /// Linear search returning the first row with this GROUP_ID, whatever its QUESTID. It does not
    /// load the table, and Array.Find throws ArgumentNullException while m_List is still null.
    /// </summary>
    public static SpawnGroupProperty GetProperty(int groupId)
	{
		SpawnGroupProperty prop = Array.Find(m_List, rx=>rx.GROUP_ID==groupId);
		return prop;
	}
    /// <summary>
    /// Uniform pick among all rows of the round; returns null when the round has no rows.
    /// </summary>
    public static SpawnGroupProperty GetUnlimitedRandom(int Round)
	{
        if (UnlimitedList.ContainsKey(Round) != true)
		{
			return null;
		}

        int index = UnityEngine.Random.Range(0, UnlimitedList[Round].Count);

        SpawnGroupProperty prop = UnlimitedList[Round][index];

		return prop;
	}
    public static SpawnGroupProperty GetUnlimitedRandomMonster(int Round)
	{
        if (UnlimitedList.ContainsKey(Round) != true)
		{
			return null;
		}

        // Keeps only rows whose groups hold at least one ID, and returns null if none remain.
        List<SpawnGroupProperty> _monlist = UnlimitedList[Round].FindAll(rx=>rx.IsMonsterCheck() == true);
		if(_monlist.Count == 0)
			return null;
		
        int index = UnityEngine.Random.Range(0, _monlist.Count);

        SpawnGroupProperty prop = _monlist[index];

		return prop;
	}
	public static SpawnGroupProperty GetUnlimitedTrapAndBuffBox(int Round)
	{
        if (UnlimitedList.ContainsKey(Round) != true)
		{
			return null;
		}

        // A row qualifies only when both its trap and buff-box lists are non-empty; reading them
        // parses the strings on first use.
        List<SpawnGroupProperty> _monlist = UnlimitedList[Round].FindAll(rx => (rx.TRAP_LIST.Count != 0) && (rx.BUFFBOX_LIST.Count != 0));
		if(_monlist.Count == 0)
			return null;
		
        int index = UnityEngine.Random.Range(0, _monlist.Count);

        SpawnGroupProperty prop = _monlist[index];

		return prop;
	}
	/// <summary>
	/// True when the round holds a row with this GROUP_ID whose trap and buff-box lists are both
	/// non-empty.
	/// </summary>
	public static bool GetUnlimitedExsitObject(int Round , int GroupID)
	{
		if(UnlimitedList.ContainsKey(Round) == false)
			return false;

		return UnlimitedList[Round].Exists(rx=>rx.GROUP_ID == GroupID && rx.TRAP_LIST.Count != 0 && rx.BUFFBOX_LIST.Count != 0);
	}
}
