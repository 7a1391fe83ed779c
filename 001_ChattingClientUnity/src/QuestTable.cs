/*
 * QuestProperty describes one quest row deserialized from XML: up to five map pools, ten numbered
 * condition slots, and stage reward and monster lists. Each is kept as flat attributes and turned
 * into lists, arrays or QuestCondition objects on first access, then cached. QuestTable holds the
 * rows, records the Unlimited and Tutorial rows when the array is assigned, and offers static
 * helpers that build and take apart quest IDs. An ID is a leading 1, a two-digit theme and a
 * three-digit stage offset by level times the MAX_STAGE global; the next-stage, level and theme
 * helpers do arithmetic on that layout. GetLastProperty walks these IDs against the user's quest
 * progress taken from the packet manager.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

public class QuestProperty : BaseProperty
{
    /// <summary>
    /// Slot indices into Stage_RandomReward; MAX sizes the array at six.
    /// </summary>
    public enum e_STAGE_RANDOM_REWARD
    {
        SLOT1,
        SLOT2,
        SLOT3,
        SLOT4,
        SLOT5,
        SLOT6,
        MAX
    }

    /// <summary>
    /// Number of numbered condition slots (condition1 to condition10 and their partner attributes)
    /// that QuestDataInfos combines and ConditionList scans.
    /// </summary>
    const int QUESTMAX = 10;

    [XmlAttribute("mainquest")]public QuestDoneType MainQuest;
    [XmlAttribute("map")]public string Mapname1 = string.Empty;
    [XmlAttribute("map2")]public string Mapname2 = string.Empty;
    [XmlAttribute("map3")]public string Mapname3 = string.Empty;
    [XmlAttribute("map4")]public string Mapname4 = string.Empty;
    [XmlAttribute("map5")]public string Mapname5 = string.Empty;
    [XmlAttribute("text")]public int text;
    [XmlAttribute("info")]public int info;
    [XmlAttribute("scenename")]public string scenename = string.Empty;
    [XmlIgnore] Dictionary<int, List<string>> m_mapnameList;
    [XmlAttribute("questnpcname")]public string QuestNPCName = string.Empty;
    [XmlAttribute("Need_Activity")]public byte QuestActivate;

    [XmlIgnore] QuestScriptData[] m_questdataInfo;
    [XmlAttribute("condition1")] public QuestDoneType DoneType1;
    [XmlAttribute("success1")] public string Success1 = string.Empty;
    [XmlAttribute("fail1")] public string Fail1 = string.Empty;
    [XmlAttribute("grade1")]public int Grade1;
    [XmlAttribute("condition2")]public QuestDoneType DoneType2;
    [XmlAttribute("success2")] public string Success2 = string.Empty;
    [XmlAttribute("fail2")] public string Fail2 = string.Empty;
    [XmlAttribute("grade2")]public int Grade2;
    [XmlAttribute("condition3")]public QuestDoneType DoneType3;
    [XmlAttribute("success3")] public string Success3 = string.Empty;
    [XmlAttribute("fail3")] public string Fail3 = string.Empty;
    [XmlAttribute("grade3")]public int Grade3;
    [XmlAttribute("condition4")]public QuestDoneType DoneType4;
    [XmlAttribute("success4")] public string Success4 = string.Empty;
    [XmlAttribute("fail4")] public string Fail4 = string.Empty;
    [XmlAttribute("grade4")]public int Grade4;
    [XmlAttribute("condition5")]public QuestDoneType DoneType5;
    [XmlAttribute("success5")] public string Success5 = string.Empty;
    [XmlAttribute("fail5")] public string Fail5 = string.Empty;
    [XmlAttribute("grade5")]public int Grade5;
    [XmlAttribute("condition6")]public QuestDoneType DoneType6;
    [XmlAttribute("success6")] public string Success6 = string.Empty;
    [XmlAttribute("fail6")] public string Fail6 = string.Empty;
    [XmlAttribute("grade6")]public int Grade6;
    [XmlAttribute("condition7")]public QuestDoneType DoneType7;
    [XmlAttribute("success7")] public string Success7 = string.Empty;
    [XmlAttribute("fail7")] public string Fail7 = string.Empty;
    [XmlAttribute("grade7")]public int Grade7;
    [XmlAttribute("condition8")]public QuestDoneType DoneType8;
    [XmlAttribute("success8")] public string Success8 = string.Empty;
    [XmlAttribute("fail8")] public string Fail8 = string.Empty;
    [XmlAttribute("grade8")]public int Grade8;
    [XmlAttribute("condition9")]public QuestDoneType DoneType9;
    [XmlAttribute("success9")] public string Success9 = string.Empty;
    [XmlAttribute("fail9")] public string Fail9 = string.Empty;
    [XmlAttribute("grade9")]public int Grade9;
    [XmlAttribute("condition10")]public QuestDoneType DoneType10;
    [XmlAttribute("success10")] public string Success10 = string.Empty;
    [XmlAttribute("fail10")] public string Fail10 = string.Empty;
    [XmlAttribute("grade10")]public int Grade10;

    [XmlAttribute("questIndex1")]public int QuestIndex1;
    [XmlAttribute("questIndex2")]public int QuestIndex2;
    [XmlAttribute("questIndex3")]public int QuestIndex3;
    [XmlAttribute("questIndex4")]public int QuestIndex4;
    [XmlAttribute("questIndex5")]public int QuestIndex5;
    [XmlAttribute("questIndex6")]public int QuestIndex6;
    [XmlAttribute("questIndex7")]public int QuestIndex7;
    [XmlAttribute("questIndex8")]public int QuestIndex8;
    [XmlAttribute("questIndex9")]public int QuestIndex9;
    [XmlAttribute("questIndex10")]public int QuestIndex10;

    [XmlAttribute("AlramID")] public int AlramID;
    [XmlAttribute("satisfy1")] public string Satisfy1 = string.Empty;
    [XmlAttribute("satisfy2")] public string Satisfy2 = string.Empty;
    [XmlAttribute("satisfy3")] public string Satisfy3 = string.Empty;
    [XmlAttribute("satisfy4")] public string Satisfy4 = string.Empty;
    [XmlAttribute("satisfy5")] public string Satisfy5 = string.Empty;
    [XmlAttribute("satisfy6")] public string Satisfy6 = string.Empty;
    [XmlAttribute("satisfy7")] public string Satisfy7 = string.Empty;
    [XmlAttribute("satisfy8")] public string Satisfy8 = string.Empty;
    [XmlAttribute("satisfy9")] public string Satisfy9 = string.Empty;
    [XmlAttribute("satisfy10")] public string Satisfy10 = string.Empty;

    [XmlAttribute("subject1")] public int Subject1 = 0;
    [XmlAttribute("subject2")] public int Subject2 = 0;
    [XmlAttribute("subject3")] public int Subject3 = 0;
    [XmlAttribute("subject4")] public int Subject4 = 0;
    [XmlAttribute("subject5")] public int Subject5 = 0;
    [XmlAttribute("subject6")] public int Subject6 = 0;
    [XmlAttribute("subject7")] public int Subject7 = 0;
    [XmlAttribute("subject8")] public int Subject8 = 0;
    [XmlAttribute("subject9")] public int Subject9 = 0;
    [XmlAttribute("subject10")] public int Subject10 = 0;

    [XmlAttribute("compensation1")] public int Compensation1 = 0;
    [XmlAttribute("compensation2")] public int Compensation2 = 0;
    [XmlAttribute("compensation3")] public int Compensation3 = 0;
    [XmlAttribute("compensation4")] public int Compensation4 = 0;
    [XmlAttribute("compensation5")] public int Compensation5 = 0;
    [XmlAttribute("compensation6")] public int Compensation6 = 0;
    [XmlAttribute("compensation7")] public int Compensation7 = 0;
    [XmlAttribute("compensation8")] public int Compensation8 = 0;
    [XmlAttribute("compensation9")] public int Compensation9 = 0;
    [XmlAttribute("compensation10")] public int Compensation10 = 0;

    [XmlAttribute("AutoMove")] public bool AutoMoveQuest;
    [XmlAttribute("QUEST_TYPE")] public int QUEST_TYPE;


    /// <summary>
    /// Filled through the StageInfo property, which maps this array to the Stage_RandomReward
    /// attribute as six comma-separated numbers.
    /// </summary>
    public int[] Stage_RandomReward = new int[(int)e_STAGE_RANDOM_REWARD.MAX];
    [XmlAttribute("Stage_Monsters")] public string strStageMonsters = string.Empty;
    List<int> m_StageMonsters;

    [XmlAttribute("StageInfoTitle")] public string StageInfoTitle = string.Empty;	// 해당 스테이지의 정보에 대한 제목
    [XmlAttribute("StageInfoMsg")] public string StageInfoMsg = string.Empty;		// 해당 스테이지의 정보에 대한 내용

    //Boss.
    [XmlAttribute("BossIcon")] public int BossIcon;

    [XmlAttribute("ThemeImg")]public string ThemeImg;

    //Other Stage.
    [XmlAttribute("PreviousQuest")] public int PreviousQuest;

    /// <summary>
    /// Built once from map through map5 into keys 0 to 4, each value holding the comma-split names.
    /// A blank attribute gets no key, so keys can have gaps; for example, if only map and map3 are
    /// set, the keys are 0 and 2. Changes to the map fields after the first read are not picked up.
    /// </summary>
    [XmlIgnore]public Dictionary<int, List<string>> MapNameList
    {
        get
        {
            if (m_mapnameList == null)
            {
                m_mapnameList = new Dictionary<int, List<string>>();
                if (!string.IsNullOrEmpty(Mapname1))
                {
                    List<string> l = new List<string>(Mapname1.Split(','));
                    m_mapnameList.Add(0, l);
                }

                if (!string.IsNullOrEmpty(Mapname2))
                {
                    List<string> l = new List<string>(Mapname2.Split(','));
                    m_mapnameList.Add(1, l);
                }

                if (!string.IsNullOrEmpty(Mapname3))
                {
                    List<string> l = new List<string>(Mapname3.Split(','));
                    m_mapnameList.Add(2, l);
                }

                if (!string.IsNullOrEmpty(Mapname4))
                {
                    List<string> l = new List<string>(Mapname4.Split(','));
                    m_mapnameList.Add(3, l);
                }

                if (!string.IsNullOrEmpty(Mapname5))
                {
                    List<string> l = new List<string>(Mapname5.Split(','));
                    m_mapnameList.Add(4, l);
                }
            }



            return m_mapnameList;
        }
    }

    [XmlIgnore] List<QuestCondition> m_conditionList;

    public bool IsUnlimitedQuest()
    {
        return QUEST_TYPE == (int)eQUEST_TYPE.Unlimited;
    }

    /// <summary>
    /// Returns null for a stage key with no pool, otherwise a random name from that pool.
    /// Random.Range with int bounds excludes the upper bound, so each index from 0 to Count-1 can
    /// be picked.
    /// </summary>
    public string GetMapName(int stage)
    {
        if (!MapNameList.ContainsKey(stage))
            return null;

        List<string> l = MapNameList[stage];
        int index = UnityEngine.Random.Range(0, l.Count);
        return MapNameList[stage][index];
    }

    /// <summary>
    /// Returns the cached list itself, so a caller's edits change what GetMapName picks later.
    /// </summary>
    public List<string> GetMapNameList(int stage)
    {
        if (!MapNameList.ContainsKey(stage))
            return null;

        return MapNameList[stage];
    }

    /// <summary>
    /// Counts the pools that have at least one entry. Split always yields at least one item, so
    /// every present key is counted.
    /// </summary>
    public int TotalMapCount()
    {
        int count = 0;
        foreach (int key in MapNameList.Keys)
        {
            if (MapNameList[key] != null && MapNameList[key].Count > 0)
                ++count;
        }
        return count;
    }

    /// <summary>
    /// Packs the ten numbered groups into QuestScriptData entries: slot n-1 holds conditionN,
    /// successN, failN, gradeN, questIndexN, satisfyN, subjectN and compensationN. The array is
    /// built once with all ten entries, used or not, and later changes to those fields are not
    /// reflected.
    /// </summary>
    [XmlIgnore]QuestScriptData[] QuestDataInfos
        {
            get
            {
                if (m_questdataInfo == null)
                {
                    m_questdataInfo = new QuestScriptData[QUESTMAX];

                    m_questdataInfo[0] = new QuestScriptData(DoneType1, Success1, Fail1, Grade1, QuestIndex1, Satisfy1, Subject1, Compensation1);
                    m_questdataInfo[1] = new QuestScriptData(DoneType2, Success2, Fail2, Grade2, QuestIndex2, Satisfy2, Subject2, Compensation2);
                    m_questdataInfo[2] = new QuestScriptData(DoneType3, Success3, Fail3, Grade3, QuestIndex3, Satisfy3, Subject3, Compensation3);
                    m_questdataInfo[3] = new QuestScriptData(DoneType4, Success4, Fail4, Grade4, QuestIndex4, Satisfy4, Subject4, Compensation4);
                    m_questdataInfo[4] = new QuestScriptData(DoneType5, Success5, Fail5, Grade5, QuestIndex5, Satisfy5, Subject5, Compensation5);
                    m_questdataInfo[5] = new QuestScriptData(DoneType6, Success6, Fail6, Grade6, QuestIndex6, Satisfy6, Subject6, Compensation6);
                    m_questdataInfo[6] = new QuestScriptData(DoneType7, Success7, Fail7, Grade7, QuestIndex7, Satisfy7, Subject7, Compensation7);
                    m_questdataInfo[7] = new QuestScriptData(DoneType8, Success8, Fail8, Grade8, QuestIndex8, Satisfy8, Subject8, Compensation8);
                    m_questdataInfo[8] = new QuestScriptData(DoneType9, Success9, Fail9, Grade9, QuestIndex9, Satisfy9, Subject9, Compensation9);
                    m_questdataInfo[9] = new QuestScriptData(DoneType10, Success10, Fail10, Grade10, QuestIndex10, Satisfy10, Subject10, Compensation10);
                }
                return m_questdataInfo;
            }
        }

        /// <summary>
        /// Returns the first slot whose doneType equals MainQuest, or null when no slot matches.
        /// </summary>
        public QuestScriptData GetMainQuestData()
        {
            foreach (QuestScriptData elem in QuestDataInfos)
            {
                if (elem.doneType == MainQuest)
                    return elem;
            }
            return null;
        }

        /// <summary>
        /// The getter writes all six reward slots as "a,b,c,d,e,f". The setter parses each part
        /// into the slot with the same index: fewer than six parts leave the later slots unchanged,
        /// more than six throw IndexOutOfRangeException, and a non-number throws from int.Parse.
        /// </summary>
        [XmlAttribute("Stage_RandomReward")]
        public string StageInfo
        {
            get
            {
                return string.Format("{0},{1},{2},{3},{4},{5}"
                    , Stage_RandomReward[(int)e_STAGE_RANDOM_REWARD.SLOT1]
                    , Stage_RandomReward[(int)e_STAGE_RANDOM_REWARD.SLOT2]
                    , Stage_RandomReward[(int)e_STAGE_RANDOM_REWARD.SLOT3]
                    , Stage_RandomReward[(int)e_STAGE_RANDOM_REWARD.SLOT4]
                    , Stage_RandomReward[(int)e_STAGE_RANDOM_REWARD.SLOT5]
                    , Stage_RandomReward[(int)e_STAGE_RANDOM_REWARD.SLOT6]);
            }
            set
            {
                string[] split = value.Split(',');
                for (int i = 0; i < split.Length; ++i)
                {
                    Stage_RandomReward[i] = int.Parse(split[i]);
                }
            }
        }

        /// <summary>
        /// Parsed once from Stage_Monsters: an empty attribute caches an empty list, and "101,102"
        /// gives [101, 102].
        /// </summary>
        public List<int> StageMonsters
        {
            get
            {
                if (m_StageMonsters == null)
                {
                    m_StageMonsters = new List<int>();

                    if (string.IsNullOrEmpty(strStageMonsters))
                    {
                        return m_StageMonsters;
                    }

                    string[] split = strStageMonsters.Split(',');
                    for (int idx = 0; idx < split.Length; ++idx)
                    {
                        m_StageMonsters.Add(int.Parse(split[idx]));
                    }
                }

                return m_StageMonsters;
            }
        }


        /// <summary>
        /// Returns the successobjName of the first killboss condition, or an empty string when the
        /// quest has none. The BossIcon attribute is not read here.
        /// </summary>
        public string GetBossIcon()
        {
            var cond = ConditionList.Find(rx => rx.QuestScriptData.doneType == QuestDoneType.killboss);
            if (cond == null)
                return string.Empty;
            else
                return cond.QuestScriptData.successobjName;
        }

        /// <summary>
        /// Built once by going through the ten slots in order. Slots whose doneType is none are
        /// skipped, as are slots for which CreateQuestCondition returns null, and each remaining
        /// slot's data is attached to its condition. The setter replaces the cache, so an assigned
        /// list is returned from then on.
        /// </summary>
        [XmlIgnore]public List<QuestCondition> ConditionList
        {
            get
            {
                if (m_conditionList == null)
                {
                    m_conditionList = new List<QuestCondition>();

                    for (int index = 0; index < QUESTMAX; ++index)
                    {
                        if (QuestDataInfos[index].doneType == QuestDoneType.none)
                            continue;

                        QuestCondition cond = QuestCondition.CreateQuestCondition(QuestDataInfos[index].doneType, QuestDoneType.none);
                        if (cond == null)
                            continue;

                        cond.QuestScriptData = QuestDataInfos[index];
                        m_conditionList.Add(cond);
                    }
                }
                return m_conditionList;
            }
            set { m_conditionList = value; }
        }

        /// <summary>
        /// True when any of the ten condition attributes equals type, whether or not ConditionList
        /// built a condition for it. Passing none gives true whenever some slot holds none.
        /// </summary>
        public bool IsQuestCondition(QuestDoneType type)
        {
            if (DoneType1 == type || DoneType2 == type || DoneType3 == type || DoneType4 == type ||
                DoneType5 == type || DoneType6 == type || DoneType7 == type
                || DoneType8 == type || DoneType9 == type || DoneType10 == type)
            {
                return true;
            }

            return false;
        }
}

[XmlRoot("QuestProperty")]
public class QuestTable : Table<QuestTable, QuestProperty>
{
    public const int Base_Theme = 1000;
    public const int Base_Stage = 1;
    /// <summary>
    /// These three read the global variable table on every access and are not cached.
    /// </summary>
    public int MAXSTAGE { get { return (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE); } }
    public int MAXTHEME { get { return (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_THEME); } }
    public int OPEN_LEVEL { get { return (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.QUEST_OPEN_LEVEL); } }

    /// <summary>
    /// Static, so they keep the rows from the most recent table assignment and are shared by all
    /// callers.
    /// </summary>
    private static QuestProperty m_unlimitedquestProperty = null;
    private static QuestProperty m_tutorialquestProperty;

    [XmlArray("Quests")]
    [XmlArrayItem("Quest")]
    public QuestProperty[] m_questList
    {
        get { return DataList; }
        // Assigns DataList and records the Unlimited and Tutorial rows. If several rows share a
        // type, the last one in the array wins. A new table without such a row leaves the earlier
        // static value in place.
        set
        {
            DataList = value;
            foreach (QuestProperty property in value)
            {
                if (property.QUEST_TYPE == (int)eQUEST_TYPE.Unlimited)
                {
                    m_unlimitedquestProperty = property;
                }
                else if (property.QUEST_TYPE == (int)eQUEST_TYPE.Tutorial)
                {
                    m_tutorialquestProperty = property;
                }
            }
        }
    }

    public static QuestProperty GetUnlimitedProperty()
    {
        // The table is loaded only when nothing has been recorded yet. If the loaded rows have no
        // Unlimited quest, the method still returns null.
        if (m_unlimitedquestProperty == null)
            LoadTable();
        return m_unlimitedquestProperty;
    }

    public static QuestProperty GetTutorialProperty()
    {
        // Loads the table only when no Tutorial row has been recorded; it still returns null if
        // the loaded rows contain none.
        if (m_tutorialquestProperty == null)
            LoadTable();
        return m_tutorialquestProperty;
    }



    /// <summary>
    /// Keeps the four low digits and divides by Base_Theme: 101005 % 10000 = 1005, and 1005 / 1000
    /// = 1.
    /// </summary>
    public static int GetTheme(int QuestID)
    {
        return (QuestID % 10000) / Base_Theme;
    }

    /// <summary>
    /// The two low digits give the stage; with Level set, they are folded back into 1..MAX_STAGE.
    /// With MAX_STAGE 10, 101015 gives 15, and with Level true it gives ((15 - 1) % 10) + 1 = 5.
    /// </summary>
    public static int GetStage(bool Level, int QuestID)
    {
        int stageNum = QuestID % 100;
        if (Level)
            stageNum = ((stageNum - 1) % (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE)) + 1;
        return stageNum;
    }

    public static string GetStageName(int tab, int stage)
    {
        // Looks up the theme text by tab; stage -1 returns that text alone, and any other stage
        // appends " - stage", e.g. "text - 3".
        string str = string.Format("StageSelect_Theme_Tab{0}", tab);
        if (stage == -1)
            return InGameMessageTable.GetProperty(str).text;
        return string.Format("{0} - {1}", InGameMessageTable.GetProperty(str).text, stage);
    }

    public static string GetThemeStr(int theme)
    {
        string str = string.Format("StageSelect_Theme_Tab{0}", theme);
        return string.Format("{0}", InGameMessageTable.GetProperty(str).text);
    }

    /// <summary>
    /// An ID divisible by MAX_STAGE counts as the last stage of its theme, and the theme is
    /// advanced. Past MAX_THEME, the result jumps to theme 1, stage 1 of the next level while the
    /// level is below QUEST_OPEN_LEVEL; otherwise, or on the Hero level at HERO_THEME_OPEN_LIMITED,
    /// the same ID is returned to mean nothing is left. Any other ID just gets one added.
    /// </summary>
    public static int GetNextStage(int questID)
    {
        //다음스테이지 획득함수
        int MaxTheme = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_THEME);
        int MaxLevel = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.QUEST_OPEN_LEVEL);
        int MaxHeroTheme = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.HERO_THEME_OPEN_LIMITED);
        int NextQuestID = questID;
        if (questID % (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE) == 0)
        {
            e_STAGE_LEVEL mystage = GetStageLevel(questID);
            int Theme = GetTheme(questID) + 1;
            if (MaxTheme < Theme)
            {
                if ((int)mystage < MaxLevel)
                    return GetQuestID(1, 1, (e_STAGE_LEVEL)((int)mystage + 1)); // change current Level
                else
                    return questID; // all have clear
            }
            else
            {
                if (mystage == e_STAGE_LEVEL.Hero && Theme >= MaxHeroTheme)
                    return questID; // all have clear
            }
            // Steps back to stage 1 and forward one theme: with MAX_STAGE 10, 101010 - 9 + 1000 =
            // 102001, which is theme 2, stage 1.
            NextQuestID = questID - ((int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE) - 1) + QuestTable.Base_Theme; // change current Theme
        }
        else
        {
            NextQuestID = questID + 1; // next Stage
        }
        return NextQuestID;
    }

    /// <summary>
    /// Takes the level from the two low digits with a fixed divisor of 10: 101015 gives (15 - 1) /
    /// 10 = 1, and 101005 gives 0. An ID of 0 returns Normal.
    /// </summary>
    public static e_STAGE_LEVEL GetStageLevel(int questID)
    {
        e_STAGE_LEVEL returnvalue = e_STAGE_LEVEL.Normal;
        if (questID != 0)
        {
            int level = ((questID % 100 - 1) / 10);
            returnvalue = (e_STAGE_LEVEL)level;
        }
        return returnvalue;
    }

    /// <summary>
    /// Formats "1", the theme as two digits, and Stage + MAX_STAGE × level as three digits, then
    /// parses the result. Theme 1, stage 5 and level value 1 with MAX_STAGE 10 give "1" + "01" +
    /// "015" = 101015.
    /// </summary>
    public static int GetQuestID(int Theme, int Stage, e_STAGE_LEVEL level)
    {
        string strResult = string.Format("{0}{1:D02}{2:D03}", 1, Theme, Stage + ((int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE) * (int)level));
        return int.Parse(strResult);
    }

    /// <summary>
    /// Scans from the highest open level, theme and stage downward. It returns the first row whose
    /// quest is completed, or is not completed but passes IsPreviousQuest, and returns null if no
    /// ID qualifies. User info must already be held by the packet manager before the call.
    /// </summary>
    public static QuestProperty GetLastProperty()
    {
        QuestProperty property = null;
        PKT_GetUserInfoResult myUserInfo = cPacketManager.Instance.GetUserInfoResult();

        int MaxTheme = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_THEME);
        int MaxStage = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE);
        int MaxLevel = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.QUEST_OPEN_LEVEL);

        for (int Level = MaxLevel; Level >= 0; --Level)
        {
            for (int inTheme = MaxTheme; inTheme > 0; --inTheme)
            {
                for (int Stage = MaxStage; Stage > 0; --Stage)
                {
                    int QuestID = GetQuestID(inTheme, Stage, (e_STAGE_LEVEL)Level);

                    if (myUserInfo.UserInfo2Game.IsCompliteQuest(QuestID) == false
                        && myUserInfo.UserInfo2Game.IsPreviousQuest(QuestID) == true)
                        return GetProperty(QuestID);
                    else if (myUserInfo.UserInfo2Game.IsCompliteQuest(QuestID) == true)
                        return GetProperty(QuestID);
                }
            }
        }
        return property;
    }
}
