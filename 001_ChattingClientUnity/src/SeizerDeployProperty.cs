/*
 * Turns the comma-separated trigger ID attributes of one deploy row into integer lists, then hands
 * out trigger IDs by deploy type. Each type draws from its own pool. A pool is a copy of that
 * type's list minus non-positive IDs and the boss position, so no ID repeats until the pool is
 * used up and rebuilt. The boss type skips the pools, and ClearDeploy drops all three so the next
 * draw for each type starts from a full pool.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public class SeizerDeployProperty
{
    /// <summary>
    /// Returned for the boss type and filtered out of every random pool.
    /// </summary>
    private const int BOSS_POSITION = 101;
    [XmlAttribute("QuestID")]
    public int QuestID;

    List<int> m_monstertriggerList = null;
    [XmlAttribute("MonsterTriggerID")]
    public string MonsterTriggerID;

    string m_guardianStr = null;
    List<int> m_guardiantriggerList = null;
    [XmlAttribute("GuardianTriggerID")]
    public string GuardianTriggerID;

    List<int> m_defencetowerList = null;
    [XmlAttribute("DefenceTowerTriggerID")]
    public string DefenceTowerTriggerID;

    [XmlIgnore]
    public List<int> MonsterTriggerList
    {
        get
        {
            // Parsed only on first access: int.Parse throws on any entry that is not an integer,
            // and later changes to MonsterTriggerID are not picked up.
            if (m_monstertriggerList == null)
            {
                m_monstertriggerList = new List<int>();
                string[] listpos = MonsterTriggerID.Split(',');
                foreach (string pos in listpos)
                {
                    m_monstertriggerList.Add(int.Parse(pos));
                }
            }

            return m_monstertriggerList;
        }
    }

    [XmlIgnore]
    public List<int> GuardianTriggerList
    {
        get
        {
            if (m_guardiantriggerList == null)
            {
                m_guardiantriggerList = new List<int>();
                string[] listpos = GuardianTriggerID.Split(',');
                foreach (string pos in listpos)
                {
                    m_guardiantriggerList.Add(int.Parse(pos));
                }
            }

            return m_guardiantriggerList;
        }
    }

    [XmlIgnore]
    public List<int> DefenceTowerTriggerList
    {
        get
        {
            if (m_defencetowerList == null)
            {
                m_defencetowerList = new List<int>();
                string[] listpos = DefenceTowerTriggerID.Split(',');
                foreach (string pos in listpos)
                {
                    m_defencetowerList.Add(int.Parse(pos));
                }
            }
            return m_defencetowerList;
        }
    }

    List<int> m_selectmontriggerID;
    List<int> m_selectguardiantriggerID;
    List<int> m_selectdefencetowertriggerID;

    public int GetTriggerID(DEPLOY_SELECT_TYPE selecttype)
    {
        if (selecttype == DEPLOY_SELECT_TYPE.BOSS)
            return BOSS_POSITION;

        // Every type other than BOSS, MONSTER and DEFENCE_TOWER falls through to the guardian
        // pool.
        if (selecttype == DEPLOY_SELECT_TYPE.MONSTER)
            return GetTriggerID(ref m_selectmontriggerID, MonsterTriggerList);
        else if (selecttype == DEPLOY_SELECT_TYPE.DEFENCE_TOWER)
            return GetTriggerID(ref m_selectdefencetowertriggerID, DefenceTowerTriggerList);
        else
            return GetTriggerID(ref m_selectguardiantriggerID, GuardianTriggerList);
    }

    public int GetTriggerID(ref List<int> selectlist, List<int> srcList)
    {
        // Refills when the pool is missing or used up. For a source of "3,0,101,7" the pool
        // becomes {3, 7}, two draws return both in random order, and a third draw rebuilds it.
        if (selectlist == null || selectlist.Count <= 0)
        {
            selectlist = null;
            selectlist = new List<int>(srcList);
            selectlist.RemoveAll(x => x <= 0 || x == BOSS_POSITION);
        }

        // Unity's integer Random.Range excludes the upper bound, so the index stays in range;
        // removing the pick is what prevents repeats.
        int index = Random.Range(0, selectlist.Count);
        int returnid = selectlist[index];
        selectlist.RemoveAt(index);
        return returnid;
    }

    public void ClearDeploy()
    {
        m_selectmontriggerID = null;
        m_selectguardiantriggerID = null;
        m_selectdefencetowertriggerID = null;
    }

}
