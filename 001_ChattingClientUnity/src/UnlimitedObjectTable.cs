/*
 * Loads object rows from XML and groups them by round in a static dictionary of lists. Setting
 * DataList stores the raw array in a static field and rebuilds the grouping. ObjectList loads on
 * first use, from a language-specific table when GlobalLanguageMgr lists this table and otherwise
 * from the default one. Lookups go through ObjectList, while the count and index accessors read
 * the raw array.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlRoot("UnlimitedObjectTable")]
public class UnlimitedObjectTable : EmptyTable<UnlimitedObjectTable>
{
    public UnlimitedObjectTable() { }

    private static UnlimitedObjectProperty[] m_List = null;

    private static Dictionary<int, List<UnlimitedObjectProperty>> m_ObjectList;
    public static Dictionary<int, List<UnlimitedObjectProperty>> ObjectList
    {
        get
        {
            if (m_ObjectList == null)
            {
                // The language check runs only while the dictionary is null; once the dictionary
                // is built, a change of language does not reload it.
                if (GlobalLanguageMgr.IsLanguageTable("UnlimitedObjectTable") == true)
                {
                    LoadLanguageTable(PlatformHelper.GetCurrentLanguageCode());
                }
                else
                {
                    LoadTable();
                }
            }
            return m_ObjectList;
        }
    }

    public enum ObjectType
    {
        TRAP = 0,
        BUFFBOX,
    }

    [XmlArray("Objects")]
    [XmlArrayItem("Object")]
    public UnlimitedObjectProperty[] DataList
    {
        get
        {
            return m_List;
        }
        set
        {
            m_List = value;
            if (m_ObjectList == null)
            {
                m_ObjectList = new Dictionary<int, List<UnlimitedObjectProperty>>();
            }
            else
            {
                m_ObjectList.Clear();
            }

            // Rows that share a ROUND go into one list in file order, so Find in
            // GetUnlimitedObjectProperty returns the earliest row with that ID.
            foreach (UnlimitedObjectProperty item in value)
            {
                if (m_ObjectList.ContainsKey(item.ROUND) == true)
                {
                    m_ObjectList[item.ROUND].Add(item);
                }
                else
                {
                    List<UnlimitedObjectProperty> list = new List<UnlimitedObjectProperty>();
                    list.Add(item);
                    m_ObjectList.Add(item.ROUND, list);
                }
            }
        }
    }

    /// <summary>
    /// Returns null both when the round has no list and when no row in it has the ID.
    /// </summary>
    public static UnlimitedObjectProperty GetUnlimitedObjectProperty(int Round, int ID)
    {
        if(ObjectList.ContainsKey(Round) == false)  return null;

        return ObjectList[Round].Find(rx => (rx.ID == ID));
    }

    /// <summary>
    /// Empties the dictionary but keeps it, so ObjectList does not reload afterwards and lookups
    /// return null until DataList is set again.
    /// </summary>
    public static void Clear()
    {
        if (m_ObjectList != null)
        {
            m_ObjectList.Clear();
        }
    }

    /// <summary>
    /// These read m_List directly and do not trigger loading.
    /// </summary>
    public static int GetPropertyCount()
    {
        return m_List.Length;
    }

    public static UnlimitedObjectProperty GetPropertyByIndex(int index_)
    {
        return m_List[index_];
    }
}
