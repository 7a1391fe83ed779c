/*
 * Holds one tutorial step read from XML, plus the table of all steps. Plain attributes fill the
 * step's scalar properties. Each EventN setter parses a comma-separated command, and its first
 * column picks one of four action shapes: start, explain, target or button. Start, explain and
 * button commands each fill a single preallocated object, so a later command of the same kind
 * overwrites an earlier one, while every target command appends to a list. TutorialTable then
 * looks steps up by StateType.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Parsed form of a Start command; the parser fills only the type, raw text and text name.
/// </summary>
public class TutoStartAction
{
    public TutorialType m_TypeAction;
    public string m_str;

    public string m_TextName;
    public string m_NextFunce;
    public string m_CancleFuncName;
    
}

/// <summary>
/// Parsed form of an Explain command: type, text name and NPC sprite name from columns 0 to 2.
/// </summary>
public class TutoExplainAction
{
    public TutorialType m_TypeAction;
    public string m_str;

    public string m_TextName;
    public string m_NpcSpriteName;
}

public class TutoTargetAction
{
    /// <summary>
    /// Arrow angles in degrees, indexed by the TutorialArrow value cast to int.
    /// </summary>
    public float[] ArrowRotations = { 0, 180, 90, -90 };

    public TutorialType m_TypeAction;
    public string m_str;

    public string m_TextName;
    public string HightLightObj; 
    public UnityEngine.Vector3    m_BoxPosition = UnityEngine.Vector3.zero;
    public UnityEngine.Vector3    m_ArrowPosition = UnityEngine.Vector3.zero;
    public TutorialArrow m_ArroRotate;
    /// <summary>
    /// Looks the angle up by m_ArroRotate: index 2 gives 90, and a value of 4 or more falls outside
    /// the array and throws.
    /// </summary>
    public float ArrowRotation
    {
        get { return ArrowRotations[(int)m_ArroRotate]; }
    }
}

/// <summary>
/// Parsed form of a Button command; arrow coordinates keep their previous values when their columns
/// are empty.
/// </summary>
public class TutoButtonAction
{
    public TutorialType m_TypeAction;
    public string m_str;

    public string m_TextName;
    public string ButtonName;
    public string HightLightObj;
    public string m_ForceFucName;
    public UnityEngine.Vector3    m_BoxPosition = UnityEngine.Vector3.zero;
    public UnityEngine.Vector3    m_ArrowPosition = UnityEngine.Vector3.zero;
    public string m_RootBtnObj = string.Empty;
}
/// <summary>
/// 실제 테이블 파일의 한줄
/// 게임이 구동되면 이 클래스는 1줄 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
public class TutorialProperty : BaseProperty
{
    /// <summary>
    /// Action holders are created up front so the parse methods can fill them in place; the target
    /// list collects one entry per Target command.
    /// </summary>
    public List<TutoTargetAction> m_TagetActionList  = new List<TutoTargetAction>();
    public TutoButtonAction m_ButtonAction   = new TutoButtonAction();
    public TutoStartAction m_TutoStartAction = new TutoStartAction();
    public TutoExplainAction m_TutoExplainAction = new TutoExplainAction();

    /// <summary>
    /// Backing fields for the XML-mapped properties below.
    /// </summary>
    int m_Step = 0;
    int m_SaveArea = 0;
    StateType m_StateType;
    float m_HighLightZ = 0.0f;
    int m_RewardType = 0;
    int m_RewardCount = 0;
    TutorialType m_Type;
    TutorialGroup m_Group;
    int m_StateStep = 0;
    int m_SavePoint = 0;
    int m_SaveStep = 0;
    string m_NextPopupFunc;
    bool m_Pause = false;
    public TutorialProperty()
    {

    }

    /// <summary>
    /// Start command columns: 0 type, 1 text name; any further columns are ignored.
    /// </summary>
    void StartParseString(string str, ref TutoStartAction data)
    {
        string[] strArray = str.Split(',');

        data.m_str= str;
        data.m_TypeAction = (TutorialType)Enum.Parse(typeof(TutorialType), strArray[0], true);
        data.m_TextName = strArray[1];
    }

    /// <summary>
    /// Explain command columns: 0 type, 1 text name, 2 NPC sprite name; fewer than three columns
    /// throws.
    /// </summary>
    void ExpainParseString(string str, ref TutoExplainAction data)
    {
        string[] strArray = str.Split(',');

        data.m_str = str;
        data.m_TypeAction = (TutorialType)Enum.Parse(typeof(TutorialType), strArray[0], true);
        data.m_TextName = strArray[1];
        data.m_NpcSpriteName = strArray[2];

    }

    /// <summary>
    /// Target commands need at least seven columns: 0 type, 1 highlight object, 3 and 4 box x and
    /// y, 5 and 6 arrow x and y. Each call adds a new entry rather than replacing one.
    /// </summary>
    void TargetParseString(string str, ref List<TutoTargetAction> data)
    {
        string[] strArray = str.Split(',');

        TutoTargetAction temp = new TutoTargetAction();

        temp.m_str = str;
        temp.m_TypeAction = (TutorialType)Enum.Parse(typeof(TutorialType), strArray[0], true);
        temp.HightLightObj = strArray[1];
        // Invariant culture makes '.' the decimal separator whatever the device locale, so "1.5"
        // parses as 1.5 everywhere.
        temp.m_BoxPosition.x = float.Parse(strArray[3], System.Globalization.CultureInfo.InvariantCulture);
        temp.m_BoxPosition.y = float.Parse(strArray[4], System.Globalization.CultureInfo.InvariantCulture);
        temp.m_ArrowPosition.x = float.Parse(strArray[5], System.Globalization.CultureInfo.InvariantCulture);
        temp.m_ArrowPosition.y = float.Parse(strArray[6], System.Globalization.CultureInfo.InvariantCulture);
        data.Add(temp);
    }

    /// <summary>
    /// Button commands need at least nine columns; columns 3 and 4 give the box position and 5 and
    /// 6 the arrow position, all parsed with the invariant culture.
    /// </summary>
    void ButtonParseString(string str, ref TutoButtonAction data)
    {
        string[] strArray = str.Split(',');

        data.m_str = str;
        data.m_TypeAction = (TutorialType)Enum.Parse(typeof(TutorialType), strArray[0], true);
        data.HightLightObj = strArray[1];
        data.m_BoxPosition.x = float.Parse(strArray[3], System.Globalization.CultureInfo.InvariantCulture);
        data.m_BoxPosition.y = float.Parse(strArray[4], System.Globalization.CultureInfo.InvariantCulture);
        // An empty arrow column keeps the current coordinate, which starts at zero, instead of
        // failing to parse.
        data.m_ArrowPosition.x = string.IsNullOrEmpty(strArray[5]) ? data.m_ArrowPosition.x : float.Parse(strArray[5], System.Globalization.CultureInfo.InvariantCulture);
        data.m_ArrowPosition.y = string.IsNullOrEmpty(strArray[6]) ? data.m_ArrowPosition.y : float.Parse(strArray[6], System.Globalization.CultureInfo.InvariantCulture);

        if (!string.IsNullOrEmpty(strArray[5]))
        {
            data.m_BoxPosition.x = float.Parse(strArray[5], System.Globalization.CultureInfo.InvariantCulture);
        }
        if (!string.IsNullOrEmpty(strArray[5]))
        {
            data.m_BoxPosition.y = float.Parse(strArray[6], System.Globalization.CultureInfo.InvariantCulture);
        }
        // Non-empty columns 7 and 8 are applied last, so they override whatever box position the
        // earlier columns set.
        if (!string.IsNullOrEmpty(strArray[7]))
        {
            data.m_BoxPosition.x = float.Parse(strArray[7], System.Globalization.CultureInfo.InvariantCulture);
        }
        if (!string.IsNullOrEmpty(strArray[8]))
        {
            data.m_BoxPosition.y = float.Parse(strArray[8], System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Routes a command by its first column, matched case-insensitively; an unknown name throws,
    /// and types other than the four handled ones are parsed but otherwise ignored.
    /// </summary>
    void ParseString(string str)
    {
        string[] strArray = str.Split(',');

        TutorialType type = (TutorialType)Enum.Parse(typeof(TutorialType), strArray[0], true);
        
        switch (type)
        {
            case TutorialType.Start:
                StartParseString(str, ref m_TutoStartAction);
                break;
            case TutorialType.Explain:
                ExpainParseString(str,ref m_TutoExplainAction);

                break;
            case TutorialType.Target:
                TargetParseString(str,ref m_TagetActionList);
                break;
            case TutorialType.Button:
                ButtonParseString(str, ref m_ButtonAction);
                break;
        }
    }

    [XmlAttribute("Step")]
    public int Step
    {
        get { return m_Step; }
        set { m_Step = value; }
    }
    [XmlAttribute("SaveArea")]
    public int SaveArea
    {
        get { return m_SaveArea; }
        set { m_SaveArea = value; }
    }
    [XmlAttribute("StateType")]
    public StateType StateType
    {
        get { return m_StateType; }
        set { m_StateType = value; }
    }
    [XmlAttribute("HighLightZ")]
    public float HighLightZ
    {
        get { return m_HighLightZ; }
        set { m_HighLightZ = value; }
    }
    [XmlAttribute("RewardType")]
    public int RewardType
    {
        get { return m_RewardType; }
        set { m_RewardType = value; }
    }
    [XmlAttribute("RewardCount")]
    public int RewardCount
    {
        get { return m_RewardCount; }
        set { m_RewardCount = value; }
    }
    [XmlAttribute("Type")]
    public TutorialType Type
    {
        get { return m_Type; }
        set { m_Type = value; }
    }
    [XmlAttribute("Group")]
    public TutorialGroup Group
    {
        get { return m_Group; }
        set { m_Group = value; }
    }
    [XmlAttribute("StateStep")]
    public int StateStep
    {
        get { return m_StateStep; }
        set { m_StateStep = value; }
    }
    [XmlAttribute("SavePoint")]
    public int SavePoint
    {
        get { return m_SavePoint; }
        set { m_SavePoint = value; }
    }
    [XmlAttribute("SaveStep")]
    public int SaveStep
    {
        get { return m_SaveStep; }
        set { m_SaveStep = value; }
    }
    [XmlAttribute("NextPopupFunc")]
    public string NextPopupFunc
    {
        get { return m_NextPopupFunc; }
        set { m_NextPopupFunc = value; }
    }
    [XmlAttribute("Pause")]
    public bool  Pause
    {
        get { return m_Pause; }
        set { m_Pause = value; }
    }
    /// <summary>
    /// Set-only: the value is not kept, and assigning it parses the command into the action
    /// objects.
    /// </summary>
    [XmlAttribute("Event1")]
    public string Event1
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event2")]
    public string Event2
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event3")]
    public string Event3
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event4")]
    public string Event4
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event5")]
    public string Event5
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event6")]
    public string Event6
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event7")]
    public string Event7
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event8")]
    public string Event8
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event9")]
    public string Event9
    {
        set { ParseString(value); }
    }
    [XmlAttribute("Event10")]
    public string Event10
    {
        set { ParseString(value); }
    }
}

/// <summary>
/// 실제 테이블 파일
/// 게임이 구동되면 이 클래스는 XML의 테이블 파일 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
[XmlRoot("TutorialTable")]
public class TutorialTable : Table<TutorialTable, TutorialProperty>
{
    public TutorialTable()
    {
    }

    [XmlArray("TutorialItems"), XmlArrayItem("TutorialItem")]
    public TutorialProperty[] TutorialList
    {
        get
        { return Table<TutorialTable, TutorialProperty>.DataList; }

        set
        {
            Table<TutorialTable, TutorialProperty>.DataList = value;
        }
    }

    /// <summary>
    /// Returns the SaveStep of the first row with this state type; if no row has that state type,
    /// Find returns null and reading SaveStep throws.
    /// </summary>
    static public int GetSaveStep(StateType statetype) 
    {
        TutorialProperty key = TableList.Find(rx => rx.StateType == statetype);
      
        return key.SaveStep;
    }

    /// <summary>
    /// Returns every row with this state type in table order, or an empty list when none match.
    /// </summary>
    static public List<TutorialProperty> GetTurotialList( StateType StateType)
    {
        List<TutorialProperty> value = new List<TutorialProperty>();

        value = TutorialTable.TableList.FindAll(rx => rx.StateType == StateType);

        return value;
    }
}
