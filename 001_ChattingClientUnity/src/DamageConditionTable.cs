/*
 * Reads damage-condition rows from XML and turns each row's up to five comma-separated action
 * strings into DamageActionInfo objects. The first read of ActionInfoList parses the Action1 to
 * Action5 strings, copies each slot's rate and use-condition fields onto its parsed action, and
 * keeps only actions that are not the zero DamageAction value. DamageConditionTable copies the
 * rows into a static list, so ConditionList can be read without an instance and loads the table on
 * first use.
 */
using UnityEngine;
using System.Xml.Serialization;

using System.Collections.Generic;

[System.Serializable]
[XmlRoot("DamageCondition")]
public class DamageConditionProperty : BaseProperty
{
    [XmlAttribute("HitText")] public string HitText = string.Empty;
    [XmlAttribute("UseText")] public string UseText = string.Empty;

    /// <summary>
    /// Parsed form of strAction1, built on the first read of ActionInfoList. Slots 2 to 5 follow
    /// the same pattern, each with its own rate, condition value and condition fields.
    /// </summary>
    [XmlIgnore] private DamageActionInfo m_Action1;
    [XmlAttribute("Action1")] public string strAction1;

    /// <summary>
    /// Used when the XML omits the attribute, and copied onto the parsed action as its ActionRate.
    /// </summary>
    [XmlAttribute("ActionRate1")] public float ActionRate1 = 1.0f;
    [XmlAttribute("ActionConditionValue1")] public string UseConditionValue1 = string.Empty;
    
    [XmlIgnore] private DamageActionInfo m_Action2;
    [XmlAttribute("Action2")] public string strAction2;

    [XmlAttribute("ActionRate2")] public float ActionRate2 = 1.0f;
    [XmlAttribute("ActionConditionValue2")] public string UseConditionValue2 = string.Empty;
    
    [XmlIgnore] private DamageActionInfo m_Action3;
    [XmlAttribute("Action3")] public string strAction3;

    [XmlAttribute("ActionRate3")] public float ActionRate3 = 1.0f;
    [XmlAttribute("ActionConditionValue3")] public string UseConditionValue3 = string.Empty;

    [XmlIgnore] private DamageActionInfo m_Action4;
    [XmlAttribute("Action4")] public string strAction4;

    [XmlAttribute("ActionRate4")] public float ActionRate4 = 1.0f;
    [XmlAttribute("ActionConditionValue4")] public string UseConditionValue4 = string.Empty;
    
    [XmlIgnore] private DamageActionInfo m_Action5;
    [XmlAttribute("Action5")] public string strAction5;

    [XmlAttribute("ActionRate5")] public float ActionRate5 = 1.0f;
    [XmlAttribute("ActionConditionValue5")] public string UseConditionValue5 = string.Empty;

    /// <summary>
    /// Each condition is copied onto the action with the same number, but only when that action is
    /// kept in ActionInfoList.
    /// </summary>
    [XmlAttribute("ActionCondition1")] public SKILL_USE_CONDITION UseCondition1;
    [XmlAttribute("ActionCondition2")] public SKILL_USE_CONDITION UseCondition2;
    [XmlAttribute("ActionCondition3")] public SKILL_USE_CONDITION UseCondition3;
    [XmlAttribute("ActionCondition4")] public SKILL_USE_CONDITION UseCondition4;
    [XmlAttribute("ActionCondition5")] public SKILL_USE_CONDITION UseCondition5;

    [XmlAttribute("prefab")] public string m_prefabName = string.Empty;
    [XmlAttribute("prefab_pos")] public int m_Pos;

    /// <summary>
    /// Built once and then reused, so changing the strAction or rate fields afterwards does not
    /// change it.
    /// </summary>
    private List<DamageActionInfo> m_actioninfoList;
    /// <summary>
    /// Field positions inside an action string. Action, Value, Time and TotalTime must be present;
    /// the last three may be missing or blank.
    /// </summary>
    private enum ActionInfo{
        Action,
        Value,
        Time,
        TotalTime,
        Target,
        Passive,
        Option,
    }

    private void ParseActionInfo(string str, ref DamageActionInfo data, bool isreflection)
    {
        // A null or empty string leaves data as constructed, so its Action stays at the zero enum
        // value and ActionInfoList later drops the slot.
        if (string.IsNullOrEmpty(str) || str.Length <= 0) return; 

        string[] param = str.Split(',');
        data.m_str = str;
        // Enum names are matched ignoring case. An unknown name makes Enum.Parse throw, and a
        // string with fewer than four fields makes the index access throw.
        data.Action = (DamageAction)System.Enum.Parse(typeof(DamageAction), param[(int)ActionInfo.Action], true);
        // Invariant culture keeps the dot as the decimal separator whatever the device locale.
        // Example: "A,10,1.5,3", with A a DamageAction name, gives Value 10, Time 1.5, TotalTime
        // 3, Target SELF, passive type BUFF and Option 0.
        data.m_Value = float.Parse(param[(int)ActionInfo.Value], System.Globalization.CultureInfo.InvariantCulture);
        data.m_Time = float.Parse(param[(int)ActionInfo.Time], System.Globalization.CultureInfo.InvariantCulture);
        data.m_TotalTime = float.Parse(param[(int)ActionInfo.TotalTime], System.Globalization.CultureInfo.InvariantCulture);
        if (CheckActionInfo(param, ActionInfo.Target))
            data.m_Target = (DamageTarget)System.Enum.Parse(typeof(DamageTarget), param[(int)ActionInfo.Target], true);
        else
            data.m_Target = DamageTarget.SELF;

        if (CheckActionInfo(param, ActionInfo.Passive))
            data.m_passiveType = (PassvieType)System.Enum.Parse(typeof(PassvieType), param[(int)ActionInfo.Passive], true);
        else
            data.m_passiveType = PassvieType.BUFF;

        if (CheckActionInfo(param, ActionInfo.Option))
            data.m_Option = int.Parse(param[(int)ActionInfo.Option]);
        else
            data.m_Option = 0;

        // ActionInfoList always passes false here, and each action also takes the ID of the row
        // that owns it.
        data.IsReflection = isreflection;
        data.m_ID = ID;
    }

    [XmlIgnore]
    public List<DamageActionInfo> ActionInfoList
    {
        get{
            if (m_actioninfoList == null)
            {
                m_actioninfoList = new List<DamageActionInfo>();

                if (m_Action1 == null)
                {
                    m_Action1 = new DamageActionInfo();
                    ParseActionInfo(strAction1, ref m_Action1, false);
                }

                if (m_Action2 == null)
                {
                    m_Action2 = new DamageActionInfo();
                    ParseActionInfo(strAction2, ref m_Action2, false);
                }

                if (m_Action3 == null)
                {
                    m_Action3 = new DamageActionInfo();
                    ParseActionInfo(strAction3, ref m_Action3, false);
                }

                if (m_Action4 == null)
                {
                    m_Action4 = new DamageActionInfo();
                    ParseActionInfo(strAction4, ref m_Action4, false);
                }

                if (m_Action5 == null)
                {
                    m_Action5 = new DamageActionInfo();
                    ParseActionInfo(strAction5, ref m_Action5, false);
                }

                // Slots whose action is the zero enum value, empty strings included, are left out.
                // The list therefore holds zero to five entries, in slot order.
                if (m_Action1.Action != 0) 
                {
                    m_Action1.ActionRate = ActionRate1;
                    m_Action1.UseCondition = UseCondition1;
                    m_Action1.UseConditionValue = UseConditionValue1;
                    m_actioninfoList.Add(m_Action1);
                }

                if (m_Action2.Action != 0) 
                {
                    m_Action2.ActionRate = ActionRate2;
                    m_Action2.UseCondition = UseCondition2;
                    m_Action2.UseConditionValue = UseConditionValue2;
                    m_actioninfoList.Add(m_Action2);
                }

                if (m_Action3.Action != 0) 
                {
                    m_Action3.ActionRate = ActionRate3;
                    m_Action3.UseCondition = UseCondition3;
                    m_Action3.UseConditionValue = UseConditionValue3;
                    m_actioninfoList.Add(m_Action3);
                }

                if (m_Action4.Action != 0) 
                {
                    m_Action4.ActionRate = ActionRate4;
                    m_Action4.UseCondition = UseCondition4;
                    m_Action4.UseConditionValue = UseConditionValue4;
                    m_actioninfoList.Add(m_Action4);
                }

                if (m_Action5.Action != 0) 
                {
                    m_Action5.ActionRate = ActionRate5;
                    m_Action5.UseCondition = UseCondition5;
                    m_Action5.UseConditionValue = UseConditionValue5;
                    m_actioninfoList.Add(m_Action5);
                }
            }
            return m_actioninfoList;
        }
    }

    /// <summary>
    /// True only when the split string reaches that position and the field there is non-empty. For
    /// "A,1,0,0,,BUFF" the blank Target falls back to SELF, while Passive is still read.
    /// </summary>
    private bool CheckActionInfo(string[] str, ActionInfo info)
    {
        if (str.Length > (int)info && !string.IsNullOrEmpty(str[(int)(info)]))
            return true;
        return false;
    }

    [XmlAttribute("SkillText")] public string m_SkillText = string.Empty;
    /// <summary>
    /// Icon name used when the XML has no ICON_NAME attribute.
    /// </summary>
    [XmlAttribute("ICON_NAME")] public string IconName = "Buffs_01";
}

/// <summary>
/// One parsed action of a damage condition, filled by ParseActionInfo and then given its rate and
/// use condition by ActionInfoList.
/// </summary>
public class DamageActionInfo
{
    public string m_str;
    private DamageAction m_Action;
    public float m_Value = 0;                          // 데미지, 회홀 등의 수치 
    public float m_Time = 0;                           // 수형시간
    public float m_TotalTime = 0;                      // 수형시간
    public DamageTarget m_Target = DamageTarget.SELF;  //대상
    public PassvieType m_passiveType;
    public int m_ID;
    public int m_Option;
    public bool IsReflection = false;

    public DamageActionInfo()
    {
    }

    public DamageAction Action{
		get{return m_Action;}
		set{m_Action = value;}
	}
    public float ActionRate { get; set; }
    public SKILL_USE_CONDITION UseCondition{ get; set; }
    public string UseConditionValue{ get; set; }
    
    /// <summary>
    /// ActionRate is scaled to a percentage before the roll, so a rate of 1.0 is passed as 100 and
    /// 0.25 as 25.
    /// </summary>
    public bool IsActionPossible() { return GameUtil.GetRamdom(ActionRate * 100); }
    /// <summary>
    /// Packs the passive type into the high 32 bits and the action into the low 32; with passive
    /// type 1 and action 3 the key is 4294967299.
    /// </summary>
    public long KEY { get { return (long)m_passiveType << 32 | (long)m_Action; } }
    public int DestValue { get; set; }
};

[XmlRoot("DamageConditionTable")]
public class DamageConditionTable : Table<DamageConditionTable, DamageConditionProperty>
{
    /// <summary>
    /// Static copy of the rows, shared by all instances and refreshed by the array setter below.
    /// </summary>
    static List<DamageConditionProperty> m_list;

	public DamageConditionTable() {}

	[XmlArrayItemAttribute("DamageCondition")]
	[XmlArray("DamageConditions")]
	public DamageConditionProperty[] m_damageconditionList
	{
		get { return DataList; }
		// Assigning the array, as reading the XML table does, is what keeps the static list in
		// step with DataList.
		set
		{
			DataList = value;

            if (m_list == null)
                m_list = new List<DamageConditionProperty>(DataList);
            else
            {
                // On a reload the existing list object is emptied and refilled, not replaced, so
                // code holding the list from ConditionList sees the new rows.
                m_list.Clear();
                if (DataList != null)
                    m_list.AddRange(DataList);
            }
		}
	}

    public static List<DamageConditionProperty> ConditionList {
        get
        {
            // LoadTable is expected to assign m_damageconditionList, whose setter creates m_list.
            // The list itself is returned, not a copy.
            if (m_list == null)
                LoadTable();
            return m_list;
        }
    }
}
