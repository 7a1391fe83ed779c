/*
 * Loads talk rows from XML and indexes them by talk type and value ID. Each row keeps its raw
 * Action text and parses it into a TalkAction the first time it is read. When the Talks array is
 * assigned, the setter builds a static dictionary that groups rows under a combined key and sorts
 * each group by action number. GetTalk and IsTalk read that dictionary through PropertyDic, which
 * calls LoadTable when no dictionary has been built yet. Clear drops the dictionary, so the next
 * load rebuilds it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

[XmlRoot("Talk")]
public class TalkProperty : BaseProperty
{
    [XmlIgnore]
    TalkAction m_TalkAction;
    /// <summary>
    /// Comma-separated action text in the order type, number, direction; the TalkAction getter
    /// parses it when first read.
    /// </summary>
    [XmlAttribute("Action")]
    public string m_Action;
    [XmlAttribute("ValueID")]
    public int ValueID;
    [XmlAttribute("NpcTableID")]
    public int NpcTableID;
    [XmlAttribute("Msg")]
    public string Msg = string.Empty;

    public TalkProperty()
    {

    }

    /// <summary>
    /// Picks columns by their TalkInfo positions, matching type and direction names
    /// case-insensitively; a missing column, unknown name or non-numeric number throws.
    /// </summary>
    void ParseActionInfo(string str, ref TalkAction action)
    {
        string[] strArray = str.Split(',');

        // Storing the raw text marks the action as parsed, so the getter's empty-string check
        // skips later parses.
        action.m_str = str;
        action.m_TalkType = (TalkAction.TalkType)Enum.Parse(typeof(TalkAction.TalkType), strArray[(int)TalkInfo.TalkType], true);
        action.m_No = int.Parse(strArray[(int)TalkInfo.No]);
        action.m_Direction = (TalkAction.Direction)Enum.Parse(typeof(TalkAction.Direction), strArray[(int)TalkInfo.Direction], true);
    }

    #region Public Member

    [XmlIgnore]
    public TalkAction TalkAction
    {
        get 
        {
            if (string.IsNullOrEmpty(m_TalkAction.m_str))
            {
                ParseActionInfo(m_Action, ref m_TalkAction);
            }
            return m_TalkAction;
        }
    }
    #endregion

    #region Private

    enum TalkInfo
    {
        TalkType,
        No,
        Direction,
    };
    #endregion
}

[XmlRoot("TalkTable")]
public class TalkTable : Table<TalkTable, TalkProperty>
{
    public const int CHARACTER_NPC_ID = 0;

    public TalkTable()
    {

    }

    [XmlArray("Talks"), XmlArrayItem("Talk")]
    public TalkProperty[] m_TalkList
    {
        get
        {
            return Table<TalkTable, TalkProperty>.DataList;
        }

        set
        {
            Table<TalkTable, TalkProperty>.DataList = value;

            // The index is built only once; a later assignment keeps the old dictionary until
            // Clear sets it back to null.
            if (m_PropertyDic == null)
            {
                m_PropertyDic = new Dictionary<int, List<TalkProperty>>();

                foreach (TalkProperty temp in Table<TalkTable, TalkProperty>.DataList)
                {
                    int nKey = GetKey(temp.TalkAction.m_TalkType, temp.ValueID);

                    if (m_PropertyDic.ContainsKey(nKey))
                    {
                        m_PropertyDic[nKey].Add(temp);
                    }
                    else
                    {
                        List<TalkProperty> temp_list = new List<TalkProperty>();
                        temp_list.Add(temp);
                        m_PropertyDic.Add(nKey, temp_list);
                    }
                }

                // Each group is ordered ascending by action number, so GetTalk returns the steps
                // in sequence; List.Sort is not stable, so rows with equal numbers may come out in
                // any order.
                foreach (List<TalkProperty> temp in m_PropertyDic.Values)
                {
                    temp.Sort(delegate(TalkProperty property1, TalkProperty property2)
                    {
                        TalkAction property1_action = property1.TalkAction;
                        return property1_action.m_No.CompareTo(property2.TalkAction.m_No);
                    });
                }
            }

        }
    }

    #region Public Member
    [XmlIgnore]
    static Dictionary<int, List<TalkProperty>> m_PropertyDic = null;

    static public Dictionary<int, List<TalkProperty>> PropertyDic
    {
        get
        {
            if (m_PropertyDic == null)
            {
                LoadTable();
            }

            return m_PropertyDic;
        }
    }

    static public new void Clear()
    {
        Table<TalkTable, TalkProperty>.Clear();
        if (m_PropertyDic != null)
        {
            m_PropertyDic.Clear();
        }

        m_PropertyDic = null;
    }

    /// <summary>
    /// Packs the type into the upper bits and the ID into the lower 16: type 2 with ID 5 gives
    /// 0x20005 = 131077. Keys stay distinct only while ValueID is within 0..65535.
    /// </summary>
    static public int GetKey(TalkAction.TalkType type, int ValueID)
    {
        return ((int)type << 16) | ValueID;
    }

    /// <summary>
    /// Returns the stored, sorted group itself rather than a copy, or null when no row has this
    /// type and ID.
    /// </summary>
    static public List<TalkProperty> GetTalk(TalkAction.TalkType type, int ValueID)
    {
        int nKey = GetKey(type, ValueID);

        if (!PropertyDic.ContainsKey(nKey))
            return null;

        return PropertyDic[nKey];
    }

    /// <summary>
    /// Returns true only when rows exist for the key, repeat-quest play mode is off and the
    /// type-specific check passes; types without a case pass.
    /// </summary>
    static public bool IsTalk(TalkAction.TalkType type, int ValueID)
    {
        int nKey = GetKey(type, ValueID);

        if (!PropertyDic.ContainsKey(nKey))
            return false;

        if (SingletonMonoBehaviour<RepeatQuestManager>.Instance.PlayMode)
            return false;

        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
        switch (type)
        {
            case TalkAction.TalkType.QUEST:
                if (result.UserInfo2Game.IsCompliteQuest(ValueID))
                    return false;
                break;
            // The first call that reaches here writes the Intrution_Boss preference and returns
            // true, so every later call returns false until that preference is reset.
            case TalkAction.TalkType.INTRUTION_BOSS:
                int value = UnityEngine.PlayerPrefs.GetInt("Intrution_Boss", 0);
                if (value != 0)
                    return false;
                UnityEngine.PlayerPrefs.SetInt("Intrution_Boss", 1);
                UnityEngine.PlayerPrefs.Save();
                break;
            case TalkAction.TalkType.SEIZER:
                break;
        }
        return true;
    }
    #endregion
}
