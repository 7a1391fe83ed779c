/*
 * Describes guardian spawn groups for the mission modes and picks which monsters each group
 * spawns. A row lists up to fifteen monster IDs. Resetlist keeps the positive ones and randomly
 * discards extras until SummonNum remain, and GetRandomMonsterID then draws from that subset with
 * repeats allowed. Each concrete table loads its file on first access and keys rows by GetKey,
 * which is Level except in the seizer table, where it is InfoID. Each GetSeizerGuardian lookup
 * resets the selection on the cached row itself, so it reshuffles the same object that earlier
 * callers also hold.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public class MissionGuardianProperty
{
    //guardian list
    [XmlAttribute("InfoID")]
    public int InfoID;
    [XmlAttribute("PetLevel")]
    public int PetLevel;
    [XmlAttribute("PetEnchantLevel")]
    public int PetEnchantLevel;
    [XmlAttribute("Level")]
    public int Level;
    [XmlAttribute("Grade")]
    public int Grade;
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

    [XmlIgnore]
    int[] m_monsetidList = null;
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

    /// <summary>
    /// Key used by SeizerGuardianTable; overridden where rows are identified by InfoID instead.
    /// </summary>
    [XmlIgnore]
    public virtual int GetKey
    {
        get
        {
            return Level;
        }
    }

    public int[] MonsetIDList
    {
        get
        {
            // Snapshot of the fifteen fields taken on first read; zero slots stay in it and are
            // filtered out in Resetlist.
            if (m_monsetidList == null)
            {
                m_monsetidList = new int[] { MonsterID1, MonsterID2, MonsterID3, MonsterID4, MonsterID5, MonsterID6, MonsterID7, MonsterID8,
                    MonsterID9, MonsterID10, MonsterID11, MonsterID12, MonsterID13, MonsterID14, MonsterID15};
            }

            return m_monsetidList;
        }
    }

    List<int> m_selectList = null;
    public List<int> SelectList
    {
        get { return m_selectList; }
    }

    public void Resetlist()
    {
        if (m_selectList != null)
            m_selectList = null;

        // Replaces the previous list instead of clearing it, so a list handed out earlier through
        // SelectList keeps its old contents.
        m_selectList = new List<int>(MonsetIDList);
        m_selectList.RemoveAll(x => x <= 0);

        int totalCount = m_selectList.Count;
        // Example: IDs 10, 20 and 30 with the rest zero and SummonNum 2 run one pass, dropping one
        // of the three at random. When SummonNum is at least the number of positive IDs, no pass
        // runs and all of them are kept.
        for (int i = 0; i < totalCount - SummonNum; i++)
        {
            int index = Random.Range(0, m_selectList.Count);
            m_selectList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Needs Resetlist to have run first, since m_selectList starts null. Returns 0 on an empty
    /// selection and does not remove what it returns.
    /// </summary>
    public int GetRandomMonsterID()
    {
        if (m_selectList.Count <= 0)
            return 0;

        int index = Random.Range(0, m_selectList.Count);
        return m_selectList[index];
    }
}

public class SeizerGuardianTable<T1, T2> where T1 : class, new() where T2 : MissionGuardianProperty
{
    static Dictionary<int, T2> m_monsterList = null;
    public static Dictionary<int, T2> MonsterList
    {
        get
        {
            if (m_monsterList == null)
            {
                // MonsterList stays null unless this load ends up assigning DataList.
                DataTable.LoadTableFromPC(typeof(T1).Name);
            }

            return m_monsterList;
        }
    }

    T2[] m_List;

    [XmlArray("Monsters")]
    [XmlArrayItem("Monster")]
    public T2[] DataList
    {
        get { return m_List; }
        set
        {
            m_List = value;

            if (m_monsterList == null)
                m_monsterList = new Dictionary<int, T2>();
            else
                m_monsterList.Clear();

            foreach (T2 data in value)
            {
                // Add throws on a repeated key, so two rows with the same Level (or the same
                // InfoID in the seizer table) cannot both load.
                m_monsterList.Add(data.GetKey, data);
            }
        }
    }
}

public class SeizerMissionGuardianProperty : MissionGuardianProperty
{
    [XmlIgnore]
    public override int GetKey
    {
        get
        {
            return InfoID;
        }
    }
}

[XmlRoot("SeizerMissionGuardianTable")]
public class SeizerMissionGuardianTable : SeizerGuardianTable<SeizerMissionGuardianTable, SeizerMissionGuardianProperty>
{
    public static MissionGuardianProperty GetSeizerGuardian(int id)
    {
        if (!MonsterList.ContainsKey(id))
            return null;

        MissionGuardianProperty property = MonsterList[id];
        // Reshuffles the shared row, which changes the subset seen through any earlier reference
        // to it.
        property.Resetlist();
        return property;
    }
}

public class DefenceMissionGuardianProperty : MissionGuardianProperty
{
}

[XmlRoot("DefenceMissionGuardianTable")]
public class DefenceMissionGuardianTable : SeizerGuardianTable<DefenceMissionGuardianTable, DefenceMissionGuardianProperty>
{
    public static MissionGuardianProperty GetSeizerGuardian(int level)
    {
        if (!MonsterList.ContainsKey(level))
            return null;

        MissionGuardianProperty property = MonsterList[level];
        property.Resetlist();
        return property;
    }
}

public class RetakeMissionGuardianProperty : MissionGuardianProperty
{
}
[XmlRoot("RetakeMissionGuardianTable")]
public class RetakeMissionGuardianTable : SeizerGuardianTable<RetakeMissionGuardianTable, RetakeMissionGuardianProperty>
{
    public static MissionGuardianProperty GetSeizerGuardian(int level)
    {
        if (!MonsterList.ContainsKey(level))
            return null;

        MissionGuardianProperty property = MonsterList[level];
        property.Resetlist();
        return property;
    }
}

public class PlunderMissionGuardianProperty : MissionGuardianProperty
{
}

[XmlRoot("PlunderMissionGuardianTable")]
public class PlunderMissionGuardianTable : SeizerGuardianTable<PlunderMissionGuardianTable, PlunderMissionGuardianProperty>
{
    public static MissionGuardianProperty GetSeizerGuardian(int level)
    {
        if (!MonsterList.ContainsKey(level))
            return null;

        MissionGuardianProperty property = MonsterList[level];
        property.Resetlist();
        return property;
    }
}
