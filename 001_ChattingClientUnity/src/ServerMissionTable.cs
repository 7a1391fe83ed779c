/*
 * Holds mission monster balance rows read from XML and picks monster IDs from them at run time.
 * Each table class fills one static dictionary per concrete table type when its DataList is set,
 * keyed by the row's GetKey. A GetBalanceProperty lookup builds the same key from its arguments
 * and returns the shared row after calling ResetRandomState. Callers then draw IDs with
 * GetMonsterID or GetSelectListID, which consume that row's pool. Because every caller gets the
 * same row instance, the pool and last-pick state are shared across callers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// One monster balance row; serialized attributes plus cached lists and selection state that only
/// exist at run time.
/// </summary>
public class MissionMonsterProperty
{
    /// <summary>
    /// KEY writes the shifts 32 and 16 as literals; they match LEVEL_KEY and THEME_KEY here.
    /// </summary>
    [XmlIgnore]
    public const int INFO_KEY = 32;
    public const int LEVEL_KEY = 32;
    public const int THEME_KEY = 16;

    [XmlAttribute("InfoID")]
    public int InfoID;

    [XmlAttribute("PetLevel")]
    public int PetLevel = 0;

    [XmlAttribute("PetEnchantLevel")]
    public int PetEnchantLevel = 0;

    [XmlAttribute("Level")]
    public int Level;

    [XmlAttribute("Theme")]
    public int Theme;

    [XmlAttribute("Sort")]
    public SeizerMissionMonsterSort Sort;

    [XmlAttribute("SummonNum")]
    public int SummonNum;

    [XmlAttribute("HP_Rate")]
    public float HP_RATE;

    [XmlAttribute("HP_Add")]
    public float HP_ADD;

    [XmlAttribute("ATK_Rate")]
    public float ATK_RATE;

    [XmlAttribute("ATK_Add")]
    public float ATK_ADD;

    [XmlAttribute("Scale")]
    public float Scale;



    #region MONSTER_MIX_GROUP
    /// <summary>
    /// Cached on first read of MonsetidList and never rebuilt, so later edits to MonsterID1..15 are
    /// not seen.
    /// </summary>
    [XmlIgnore]
    private int[] m_monsetidList = null;

    [XmlAttribute("MonsterID1")]
    public int MonsterID1;

    [XmlAttribute("MonsterID2")]
    public int MonsterID2;

    [XmlAttribute("MonsterID3")]
    public int MonsterID3;

    [XmlAttribute("MonsterID4")]
    public int MonsterID4;

    [XmlAttribute("MonsterID5")]
    public int MonsterID5;

    [XmlAttribute("MonsterID6")]
    public int MonsterID6;

    [XmlAttribute("MonsterID7")]
    public int MonsterID7;

    [XmlAttribute("MonsterID8")]
    public int MonsterID8;

    [XmlAttribute("MonsterID9")]
    public int MonsterID9;

    [XmlAttribute("MonsterID10")]
    public int MonsterID10;

    [XmlAttribute("MonsterID11")]
    public int MonsterID11;

    [XmlAttribute("MonsterID12")]
    public int MonsterID12;

    [XmlAttribute("MonsterID13")]
    public int MonsterID13;

    [XmlAttribute("MonsterID14")]
    public int MonsterID14;

    [XmlAttribute("MonsterID15")]
    public int MonsterID15;

    [XmlAttribute("SELECT_RATE")]
    public int SELECT_RATE;

    [XmlAttribute("SELECT_RATE2")]
    public int SELECT_RATE2;

    [XmlAttribute("SELECT_RATE3")]
    public int SELECT_RATE3;

    [XmlAttribute("SELECT_RATE4")]
    public int SELECT_RATE4;

    [XmlAttribute("SELECT_RATE5")]
    public int SELECT_RATE5;

    [XmlAttribute("SELECT_RATE6")]
    public int SELECT_RATE6;


    /// <summary>
    /// m_selectList is the draw pool; it stays null until ResetRandomState runs, and GetMonsterID
    /// and GetSelectListID read its Count directly.
    /// </summary>
    private List<int> m_selectrateList = null;
    private List<int> m_selectList = null;

    /// <summary>
    /// Index of the last pick within the pool at the moment it was taken, not the monster ID.
    /// </summary>
    private int m_lastSelect = 0;
    /// <summary>
    /// -1 means no sticky pick; any other value is returned as-is by GetMonsterID.
    /// </summary>
    private int m_lastselectID = -1;
    private int m_lastselectRound;


    #endregion



    public MissionMonsterProperty()
    {
    }

    [XmlIgnore]
    public long KEY
    {
        get
        {
            // Level sits in bits 32 and up, Theme in bits 16-31 and Sort in the low bits; for
            // example Level 3, Theme 2 and Sort value 1 give 0x0000000300020001. The fields stay
            // apart only while Theme and Sort fit in 16 bits.
            long lv = ((long)Level << 32); 
            long t = ((long)Theme << 16); 
            long s = ((long)Sort); 

            long key = (lv|t|s); 
            return key; 
        }
    }

    /// <summary>
    /// Same layout as KEY but InfoID takes the top half and the theme slot is zero, matching the
    /// key SeizerMissionMonsterTable.GetBalanceProperty builds.
    /// </summary>
    [XmlIgnore]
    public long SEIZER_KEY 
    {
        get
        {
            long lv = ((long)InfoID << 32); 
            long t = 0; 
            long s = ((long)Sort); 

            long key = (lv|t|s); 
            return key;
        }
    }

    /// <summary>
    /// MissionMonsterTable indexes rows by this; SeizerMissionMonsterProperty overrides it to use
    /// SEIZER_KEY.
    /// </summary>
    [XmlIgnore]
    public virtual long GetKey
    {
        get { return KEY; }
    }

    public int[] MonsetidList
    {
        get
        {
            // Fixed 15 slots in MonsterID1..15 order; zero slots are kept here and filtered by the
            // callers.
            if(m_monsetidList == null)
            {
                m_monsetidList = new int[15];
                
                m_monsetidList[0] = MonsterID1;
                m_monsetidList[1] = MonsterID2;
                m_monsetidList[2] = MonsterID3;
                m_monsetidList[3] = MonsterID4;
                m_monsetidList[4] = MonsterID5;
                m_monsetidList[5] = MonsterID6;
                m_monsetidList[6] = MonsterID7;
                m_monsetidList[7] = MonsterID8;
                m_monsetidList[8] = MonsterID9;
                m_monsetidList[9] = MonsterID10;
                m_monsetidList[10] = MonsterID11;
                m_monsetidList[11] = MonsterID12;
                m_monsetidList[12] = MonsterID13;
                m_monsetidList[13] = MonsterID14;
                m_monsetidList[14] = MonsterID15;
            }

            return m_monsetidList;
        }
    }

    [XmlIgnore]
    public List<int> SelectRateList
    {
        get
        {
            // Built once from the six SELECT_RATE fields in order, so later changes to those
            // fields are not reflected.
            if (m_selectrateList == null)
            {
                m_selectrateList = new List<int>();

                m_selectrateList.Add(SELECT_RATE);
                m_selectrateList.Add(SELECT_RATE2);
                m_selectrateList.Add(SELECT_RATE3);
                m_selectrateList.Add(SELECT_RATE4);
                m_selectrateList.Add(SELECT_RATE5);
                m_selectrateList.Add(SELECT_RATE6);
            }
            return m_selectrateList;
        }
    }

    [XmlIgnore]
    public float CalculrateSelectRate {get; set;}
    

    public List<int> SelectList { get { return m_selectList; } }


    /// <summary>
    /// Draws and removes one random ID from the pool without touching the sticky last pick, so
    /// repeated calls return different IDs until the pool empties.
    /// </summary>
    public int GetSelectListID()
    {
        if(m_selectList.Count == 0)
        {
            // The refill here skips only zeros, while ResetRandomState and GetMonsterID also drop
            // negative IDs.
            for (int i = 0; i < MonsetidList.Length; ++i)
            {
                if (MonsetidList[i] == 0)
                {
                    continue;
                }

                m_selectList.Add(MonsetidList[i]);
            }
        }


        int select = UnityEngine.Random.Range(0, m_selectList.Count);

        int monsterID = m_selectList[select];
        m_selectList.RemoveAt(select);

        return monsterID;
    }

    /// <summary>
    /// Rebuilds the pool from the positive IDs, then randomly removes entries until SummonNum
    /// remain; it leaves m_lastselectID as it is.
    /// </summary>
    public void ResetRandomState()
    {
        if (m_selectList != null)
        {
            m_selectList = null;
        }

        m_selectList = new List<int>(MonsetidList);
        m_selectList.RemoveAll(x => { return x <= 0; });
        int count = m_selectList.Count;

        // For example 5 positive IDs and SummonNum 3 give 2 removals, leaving 3; if SummonNum is
        // at least the count, nothing is removed.
        for (int i = 0; i < count - SummonNum; ++i)
        {
            int select = UnityEngine.Random.Range(0, m_selectList.Count);
            m_selectList.RemoveAt(select);
        }
    }

    /// <summary>
    /// Random variant of GetMonsterID; the pick is still sticky.
    /// </summary>
    public int GetRandomMonsterID(int round)
    {
        return GetMonsterID(round, true);
    }

    // 순차(랜덤, 비랜덤) 선택
    public int GetMonsterID(int round, bool israndom)
    {
        // A pick is sticky: the same ID comes back until ResetSelected sets m_lastselectID to -1.
        // A new instance starts at -1, so its first call draws from the pool.
        if (m_lastselectID != -1)
            return m_lastselectID;

        // An empty pool is refilled with every positive ID, ignoring SummonNum, so draws cycle
        // through the full set.
        if (m_selectList.Count <= 0)
        {
            m_selectList = null;

            m_selectList = new List<int>(MonsetidList);
            m_selectList.RemoveAll(x => { return x <= 0; });
        }

        // 무작위 선택
        int select = 0;

        // With israndom false the first remaining entry is taken, so picks follow pool order.
        if (israndom)
            select = UnityEngine.Random.Range(0, m_selectList.Count);

        int monsterID = m_selectList[select];
        m_selectList.RemoveAt(select);

        m_lastSelect = select;

        // Boss picks record round 0 whatever round was passed in.
        if (Sort == SeizerMissionMonsterSort.BOSS)
            m_lastselectRound = 0;
        else
            m_lastselectRound = round;

        m_lastselectID = monsterID;

        return monsterID;
    }

    public int LastSelect { get{return m_lastSelect;} set { m_lastSelect = value; } }

    public int LastSelectID { get { return m_lastselectID; } set { m_lastselectID = value; } }
    public int LastSelectRound { get { return m_lastselectRound; } set { m_lastselectRound = value; } }

    /// <summary>
    /// Clears the sticky pick so the next GetMonsterID draws again.
    /// </summary>
    public void ResetSelected()
    {
        m_lastselectID = -1;
        m_lastselectRound = -1;
    }
}

/// <summary>
/// Generic base for the monster tables; T1 is the concrete table type, whose name selects the file
/// to load.
/// </summary>
public class MissionMonsterTable<T1, T2> where T1 : class, new() where T2 : MissionMonsterProperty
{
    public MissionMonsterTable()
    {

    }

    private T2[] m_List;

    /// <summary>
    /// Static fields in a generic class exist once per closed type, so each concrete table keeps
    /// its own dictionary.
    /// </summary>
    private static Dictionary<long, T2> m_monsterList = null;

    public static Dictionary<long, T2> MonsterList
    {
        get
        {
            if (m_monsterList == null)
            {
                // m_monsterList is only assigned in the DataList setter, so this returns null
                // unless the load sets DataList.
                DataTable.LoadTableFromPC(typeof(T1).Name);
            }
            return m_monsterList;
        }
    }

    [XmlArray("Monsters"), XmlArrayItem("Monster")]
    public T2[] DataList
    {
        get
        {
            return m_List;
        }
        set
        {
            m_List = value;

            // Setting DataList again clears and refills the same dictionary instead of replacing
            // it.
            if (m_monsterList == null)
            {
                m_monsterList = new Dictionary<long, T2>();
            }
            else
            {
                m_monsterList.Clear();
            }

            foreach (T2 property in value)
            {
                // Dictionary.Add throws ArgumentException when two rows share a key.
                m_monsterList.Add(property.GetKey, property);
            }
        }
    }
}


public class SeizerMissionMonsterProperty : MissionMonsterProperty
{

    public SeizerMissionMonsterProperty()
    {
    }

    public override long GetKey
    {
        get { return SEIZER_KEY; }
    }
}

[XmlRoot("SeizerMissionMonsterTable")]
public class SeizerMissionMonsterTable : MissionMonsterTable<SeizerMissionMonsterTable, SeizerMissionMonsterProperty>
{
    public SeizerMissionMonsterTable()
    {
    }

    /// <summary>
    /// Builds the SEIZER_KEY layout from id and sort, e.g. id 7 and sort value 2 give
    /// 0x0000000700000002.
    /// </summary>
    public static MissionMonsterProperty GetBalanceProperty(int id, SeizerMissionMonsterSort sort)
    {
        long infoID = ((long)id << 32);
        long factionType = 0;
        long sortkey = (long)((int)sort);

        long key = (infoID | factionType | sortkey);

        if (!MonsterList.ContainsKey(key))
        {
            return null;
        }

        MissionMonsterProperty p = MonsterList[key];
        // The stored row itself is reset and returned, so any earlier holder of this row sees its
        // pool replaced.
        p.ResetRandomState();

        return p;
    }
}

#region Defence
public class DefenceMissionMonsterProperty : MissionMonsterProperty
{
    public DefenceMissionMonsterProperty()
    {
    }
}

[XmlRoot("DefenceMissionMonsterTable")]
public class DefenceMissionMonsterTable : MissionMonsterTable<DefenceMissionMonsterTable, DefenceMissionMonsterProperty>
{
    public DefenceMissionMonsterTable()
    {
    }

    /// <summary>
    /// Builds the KEY layout, so level, theme and sort must match a row's Level, Theme and Sort.
    /// </summary>
    public static MissionMonsterProperty GetBalanceProperty(int level, int theme, SeizerMissionMonsterSort sort)
    {
        long level_ = ((long)level << 32); 
        long theme_ = ((long)theme << 16); 
        long sort_ = ((long)sort);

        long key = (level_ | theme_ | sort_);
        if (!MonsterList.ContainsKey(key))
        {
            return null;
        }
        
        MissionMonsterProperty p = MonsterList[key];
		 p.ResetRandomState();
        return p;
    }
}
#endregion


#region Retake
public class RetakeMissionMonsterProperty : MissionMonsterProperty
{
    public RetakeMissionMonsterProperty() { }
}

[XmlRoot("RetakeMissionMonsterTable")]
public class RetakeMissionMonsterTable : MissionMonsterTable<RetakeMissionMonsterTable, RetakeMissionMonsterProperty>
{
    public RetakeMissionMonsterTable() { }

    /// <summary>
    /// Same key layout and reset as the Defence lookup, against the Retake table's own dictionary.
    /// </summary>
    public static MissionMonsterProperty GetBalanceProperty(int level, int theme, SeizerMissionMonsterSort sort)
    {
        long level_ = ((long)level << 32);
        long theme_ = ((long)theme << 16);
        long sort_ = ((long)sort);

        long key = (level_ | theme_ | sort_);
        if (!MonsterList.ContainsKey(key))
        {
            return null;
        }

        MissionMonsterProperty p = MonsterList[key];
        p.ResetRandomState();
        return p;
    }
}
#endregion
