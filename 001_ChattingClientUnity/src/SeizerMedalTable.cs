using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
#if UNITY_EDITOR
using UnityEditor;
#endif

[XmlRoot("SeizerMedalTable")]
public class SeizerMedalTable
{
    static SeizerMedalProperty[] m_List;

    public static int MAX_GROUP = -1;

    static Dictionary<int, SeizerMedalProperty> m_medalList 	= null;
    public static Dictionary<int, SeizerMedalProperty> MedalList
    {
        get
        {
            if (m_medalList == null)
            {
                if (GlobalLanguageMgr.IsLanguageTable("SeizerMedalTable") == true)
                    DataTable.LoadLanguageTableFromPC("SeizerMedalTable", PlatformHelper.GetCurrentLanguageCode());
                else
                    DataTable.LoadTableFromPC("SeizerMedalTable");
            }

            return m_medalList;
        }
    }

    void LoadTable()
    {

    }

    static Dictionary<int, List<SeizerMedalProperty>> m_groupdList = null;
    static Dictionary<int, List<SeizerMedalProperty>> GroupList
    {
        get
        {
            if (m_groupdList == null)
            {
                if (GlobalLanguageMgr.IsLanguageTable("SeizerMedalTable") == true)
                    DataTable.LoadLanguageTableFromPC("SeizerMedalTable", PlatformHelper.GetCurrentLanguageCode());
                else
                    DataTable.LoadTableFromPC("SeizerMedalTable");
            }

            return m_groupdList;
        }
    }

    public static int GetCurrentGroup(int grade)
    {
        List<int> groups = GroupList.Keys.ToList<int>();
        groups.Sort(delegate(int x, int y) 
        { 
            return y.CompareTo(x); 
        } );

        foreach (int index in groups)
        {
            List<SeizerMedalProperty> _list = GroupList[index];
            foreach (SeizerMedalProperty data in _list)
            {
                if (data.Grade <= grade)
                    return data.Group;
            }
        }

        return 0;
    }

    public static void GetGroupMinMax(int group, ref int max, ref int min)
    {
        List<SeizerMedalProperty> list = GroupList[group];
        int _min = int.MaxValue;
        int _max = int.MinValue;
        foreach (SeizerMedalProperty data in list)
        {
            if (_min > data.UpGradeTrophy)
                _min = data.UpGradeTrophy;

            if (_max < data.UpGradeTrophy)
                _max = data.UpGradeTrophy;
        }

        min = _min;
        max = _max;
    }

    public static string GetStringMinMax(int grade)
    {
        int _max = 0;
        int _min = 0;

        //bronze
        if (grade == (int)SEIZER_MEDAL.BRONZE)
        {
            _min = 0;
            _max = MedalList[grade + 1].UpGradeTrophy - 1;
            return string.Format("{0} ~ {1}", _min, _max);
        }
        //legend
        else if (grade == MedalList.Count - 1)
        {
            _min = MedalList[grade].UpGradeTrophy;
            return string.Format("{0} ~ ", _min);
        }

        _min = MedalList[grade].UpGradeTrophy;
        _max = MedalList[grade + 1].UpGradeTrophy - 1;

        return string.Format("{0} ~ {1}", _min, _max);
    }

    static Dictionary<int, SeizerMedalProperty> m_viewList = new Dictionary<int, SeizerMedalProperty>();
    public static Dictionary<int, SeizerMedalProperty> ViewList
    {
        get { return m_viewList; }
    }

    public static void Clear()
    {
        if (m_medalList != null)
            m_medalList.Clear();

        if (m_groupdList != null)
            m_groupdList.Clear();

        if (ViewList != null)
            ViewList.Clear();

        m_medalList = null;
        m_groupdList = null;
    }

    public static int GetPropertyCount()
    {
        return m_List.Length;
    }

    public static SeizerMedalProperty GetPropertyByIndex(int index_)
    {
        return m_List[index_];
    }

    [XmlArray("Medals")]
    [XmlArrayItem("Medal")]
    public SeizerMedalProperty[] DataList
    {
        get { return m_List; }
        set
        {
            m_List = value;

            if (m_medalList == null)
                m_medalList = new Dictionary<int, SeizerMedalProperty>();
            else
                m_medalList.Clear();

            if (m_groupdList == null)
                m_groupdList = new Dictionary<int, List<SeizerMedalProperty>>();
            else
                m_groupdList.Clear();

            foreach (SeizerMedalProperty data in value)
            {
                m_medalList.Add(data.Grade, data);

                if (m_groupdList.ContainsKey(data.Group) == false)
                {
                    List<SeizerMedalProperty> lt = new List<SeizerMedalProperty>();
                    lt.Add(data);
                    m_groupdList.Add(data.Group, lt);
                }
                else
                    m_groupdList[data.Group].Add(data);

                if (data.View == 1)
                    ViewList.Add(data.Group, data);

                if (MAX_GROUP < data.Group)
                    MAX_GROUP = data.Group;
            }
        }
    }
}
