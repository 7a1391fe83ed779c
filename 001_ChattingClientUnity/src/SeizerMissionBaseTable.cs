/*
 * Generic loader shared by the mission deploy tables: T1's type name selects the file to load, and
 * the DataList setter indexes rows by QuestID in a static dictionary. Because the dictionary is
 * static inside a generic class, each concrete table type keeps its own.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public class SeizerDeployTable<T1, T2> where T1 : class, new() where T2 : SeizerDeployProperty
{
    static Dictionary<int, T2> m_deployList = null;
    public static Dictionary<int, T2> DeployList
    {
        get
        {
            if (m_deployList == null)
            {
                // DeployList stays null unless this load ends up assigning DataList.
                DataTable.LoadTableFromPC(typeof(T1).Name);
            }

            return m_deployList;
        }
    }

    T2[] m_List;

    [XmlArray("Triggers")]
    [XmlArrayItem("Trigger")]
    public T2[] DataList
    {
        get { return m_List; }
        set
        {
            m_List = value;

            if (m_deployList == null)
                m_deployList = new Dictionary<int, T2>();
            else
                m_deployList.Clear();

            foreach (T2 data in value)
            {
                // Add throws if two rows share a QuestID.
                m_deployList.Add(data.QuestID, data);
            }
        }
    }
}

public class SeizerMissionDeployProperty : SeizerDeployProperty
{
}

[XmlRoot("SeizerMissionDeployTable")]
public class SeizerMissionDeployTable : SeizerDeployTable<SeizerMissionDeployTable, SeizerMissionDeployProperty> { }

public class DefenceMissionDeployProperty : SeizerDeployProperty
{
}

[XmlRoot("DefenceMissionDeployTable")]
public class DefenceMissionDeployTable : SeizerDeployTable<DefenceMissionDeployTable, DefenceMissionDeployProperty> { }

public class RetakeMissionDeployProperty : SeizerDeployProperty
{
}

[XmlRoot("RetakeMissionDeployTable")]
public class RetakeMissionDeployTable : SeizerDeployTable<RetakeMissionDeployTable, RetakeMissionDeployProperty> { }
