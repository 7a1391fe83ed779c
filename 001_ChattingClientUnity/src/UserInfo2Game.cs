/*
 * Holds a user's quest progress and pet and leader selections, and answers whether quests are
 * cleared or unlocked. Progress lives in m_QuestClearNo, one byte per theme index holding the
 * highest cleared stage number, and quest IDs are read as theme = ID % 10000 / 1000 and stage = ID
 * % 100, so 101205 means theme 1, stage 5. The query methods compare those decoded numbers with
 * the array, returning false when the theme lies past its end. Level and exp are kept in
 * PlatformHelper values instead of fields, and setting the level notifies CheckCountLevelFunc.
 */
using UnityEngine;
using System.Collections.Generic;

using net.fenreto.dreamc.proto;

/// <summary>
/// Class for GameUser data used in part 2
/// </summary>
[AddComponentMenu("")]
public class UserInfo2Game
{
    public delegate void CheckCountDelegate(ushort count);
    public CheckCountDelegate CheckCountLevelFunc = null;

    public const int MAXQUESTPET = 3;
    public const int MAXPVPPET = 5;

    private byte[] m_QuestClearNo; // 클리어 한 스테이지 기록

    /// <summary>
    /// Snapshot set by SetOldQuestNo; IsFirstClearQuest reads it and needs it non-null.
    /// </summary>
    private byte[] m_oldQuestClearNo; // 클리어 한 스테이지 기록old

    private uint m_NextLevelExp; // 다음 캐릭레벨 경험치

    private ushort m_TotalSkillPoint;

	//대표영웅
	private long m_LeaderCharacterUID;
	
    private long m_QuestHeaderPetUID; //대표펫
    private long m_PetPvpHeaderPetUID; //튜토리얼 펫중 대표펫 

    /// <summary>
    /// Public array of MAXPVPPET slots, zeroed by Clear and not filled by PROTOUnmarshall.
    /// </summary>
    public ulong[] m_Pet = new ulong[MAXPVPPET];

    private List<long> m_QuestPetUID = new List<long>(MAXQUESTPET);
    private List<long> m_PvpPetUID = new List<long>(MAXPVPPET);

    public UserInfo2Game()
    {
    }

    //Begin - Mobile App

    #region Protobuf

    /// <summary>
    /// Unmarshals protobuf packet data.
    /// </summary>
    public void PROTOUnmarshall(net.fenreto.dreamc.proto.UserInfoGame protoinfo)
    {
        Clear();

        // Takes the packet's array as is; the three quest pet ids are appended after Clear emptied
        // the list, so it holds exactly three entries, while PvpPetUID stays empty.
        m_QuestClearNo = protoinfo.questClearNo;
      
        m_QuestPetUID.Add(protoinfo.questPet1);
        m_QuestPetUID.Add(protoinfo.questPet2);
        m_QuestPetUID.Add(protoinfo.questPet3);
		m_LeaderCharacterUID = protoinfo.leaderCharacterUID;
        m_QuestHeaderPetUID = protoinfo.questHeaderPetUID;
        m_PetPvpHeaderPetUID = protoinfo.petPvpHeaderPetUID;      
    }

    #endregion

    //End - Mobile App
    public void Clear()
    {
        // After Clear the array is null, so the quest queries, which read its Length, throw until
        // PROTOUnmarshall or the setter assigns one.
        m_QuestClearNo = null;
        //값을 복사한다. Referance 이므로 강제로 초기화를 시켜준다.
        m_NextLevelExp = 0;
        m_TotalSkillPoint = 0;
        
        m_QuestPetUID.Clear();
        m_PvpPetUID.Clear();

        for (int nIndex = 0; nIndex < MAXPVPPET; nIndex++)
        {
            m_Pet[nIndex] = 0;
        }
    }
   

    public byte[] QuestClearNo
    {
        get { return m_QuestClearNo; }
        set { m_QuestClearNo = value; }
    }

    public void SetOldQuestNo()
    {
        // Stores the same array reference, not a copy; it differs from later data only if
        // QuestClearNo is replaced by another array.
        m_oldQuestClearNo = QuestClearNo;
    }

    /// <summary>
    /// True when the stage number of theme was not reached in the snapshot but is reached in the
    /// array of the current user-info packet; if the snapshot has no entry for theme, only the new
    /// array decides.
    /// </summary>
    public bool IsFirstClearQuest(int theme,int number)
    {
        PKT_GetUserInfoResult oPKT_GetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();

        byte[] newClearNo = oPKT_GetUserInfoResult.UserInfo2Game.QuestClearNo;

        if (m_oldQuestClearNo.Length <= theme)
        {
            if (newClearNo.Length <= theme)
            {                                             
                return false;                    
            }
            if (newClearNo[theme] < number)
            {               
                return false;
            }

            return true;            
        }

        if (m_oldQuestClearNo[theme] >= number)
        {
            return false;
        }
       
        if (newClearNo[theme] < number)
        {            
            return false;
        }

        return true;
    }
    
    public bool IsPreviousQuest(QuestProperty quest)
    {
        if (quest == null || quest.ID == 0)
        {            
            return false;
        }
        // A PreviousQuest of 0 means no prerequisite, so the quest counts as open.
        if (quest.PreviousQuest == 0)
        {
            return true;
        }

        // PreviousQuest 102003 gives theme 2 and stage 3, so the quest is open once
        // m_QuestClearNo[2] is at least 3.
        int themeNo = (quest.PreviousQuest % 10000 / 1000);

        if (m_QuestClearNo.Length <= themeNo)
        {            
            return false;
        }

        byte stageNo = (byte)(quest.PreviousQuest % 100);
        if (m_QuestClearNo[themeNo] < stageNo)
        {            
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same check as the overload above after loading the quest from QuestTable; an unknown id
    /// returns false.
    /// </summary>
    public bool IsPreviousQuest(int questID)
    {
        QuestProperty quest = Table<QuestTable, QuestProperty>.GetProperty(questID);

        if (quest == null || quest.ID == 0)
        {
            return false;
        }
        if (quest.PreviousQuest == 0)
        {
            return true;
        }

        int themeNo = (quest.PreviousQuest % 10000 / 1000);

        if (m_QuestClearNo.Length <= themeNo)
        {
            return false;
        }

        byte stageNo = (byte)(quest.PreviousQuest % 100);
        if (m_QuestClearNo[themeNo] < stageNo)
        {
            return false;
        }

        return true;
    }

    public bool IsOpenQuest(int difficult, int theme, int stage)
    {
        int MaxStage = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE);

        // With MaxStage 10, difficult 1, theme 2 and stage 3 this gives 100000 + 2000 + 13 =
        // 102013.
        int questID = 100000 + theme * 1000 + (difficult * MaxStage + stage);

        return IsPreviousQuest(questID);
    }

    public bool IsCompliteQuest(int difficult, int theme, int stage)
    {
        int MaxTheme = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_THEME);

        // -1 for theme or stage selects the maximum from the global table.
        if (theme == -1)
        {
            theme = MaxTheme;
        }

        if (m_QuestClearNo.Length <= theme)
        {
            return false;
        }

        int MaxStage = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE);

        if (stage == -1)
        {
            stage = MaxStage;
        }

        // Stages of higher difficulty follow on in the same byte: with MaxStage 10, difficult 2
        // and stage 4 compare against 24.
        stage += MaxStage * difficult;

        if (m_QuestClearNo[theme] < stage)
        {
            return false;
        }

        return true;
    }

    public bool IsCompliteQuest(QuestProperty quest)
    {
        if (quest == null || quest.ID == 0)
        {               
            return false;
        }

        int themeNo = (quest.ID % 10000 / 1000);

        if (m_QuestClearNo.Length <= themeNo)
        {            
            return false;
        }

        byte stageNo = (byte)(quest.ID % 100);
        if (m_QuestClearNo[themeNo] < stageNo)
        {            
            return false;
        }

        return true;
    }

    public bool CheckTooltip(int number)
    {
        if (number == 0)
        {
            return true;
        }

        int MaxStage = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE);
        // number counts stages across themes from 1: with MaxStage 10, number 15 gives theme 2,
        // stage 5, and number 10 gives theme 1, stage 10.
        int themeNo = ((number - 1) / MaxStage) + 1;
        byte stageNo = (byte)(((number - 1) % MaxStage) + 1);
  
        // A theme beyond the array also returns true, as does number 0.
        if (m_QuestClearNo.Length <= themeNo)
        {
            return true;
        }

        if (m_QuestClearNo[themeNo] >= stageNo)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same decode applied to the raw id after confirming it exists in QuestTable.
    /// </summary>
    public bool IsCompliteQuest(int questID)
    {
        if (questID == 0)
        {
            return false;
        }

        QuestProperty quest = Table<QuestTable, QuestProperty>.GetProperty(questID);

        if (quest == null)
        {
            return false;
        }                

        int themeNo = (questID % 10000 / 1000);

        if (m_QuestClearNo.Length <= themeNo)
        {
            return false;
        }

        byte stageNo = (byte)(questID % 100);
        if (m_QuestClearNo[themeNo] < stageNo)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Builds an ID from the array length and its last byte: length 3 with last byte 7 gives
    /// 103007; an empty array gives 101001.
    /// </summary>
    public uint GetQuestClearNo()
    {
        int questID = 100000;
        if (m_QuestClearNo.Length == 0)
        {
            return (uint)(questID + 1 * 1000 + 1);
        }

        int theme = m_QuestClearNo.Length;
        int themeValue = theme * 1000; //테마에 해당하는 값 (테마값 * 1000)
        byte stageNo = m_QuestClearNo[theme - 1]; //배열의 인덱스가 0부터 시작하므로 -1해준다.

        return (uint)(questID + themeValue + stageNo);
    }

    /// <summary>
    /// Exp and level are read from and written to PlatformHelper.Instance, so Clear does not reset
    /// them.
    /// </summary>
    public uint CharExp
    {
        get
        {
            return (uint)PlatformHelper.Instance.secExp.GetValue();
        }
        set
        {
            PlatformHelper.Instance.secExp.SetValue((int)value);
        }
    }

    public uint NextLevelExp
    {
        get { return m_NextLevelExp; }
        set { m_NextLevelExp = value; }
    }

    public ushort CharLevel
    {
        get
        {
            return (ushort)PlatformHelper.Instance.secLevel.GetValue();
        }
        set
        {
            // The callback runs after the new level is stored, with the same value.
            PlatformHelper.Instance.secLevel.SetValue(value);
            if (CheckCountLevelFunc != null)
            {
                CheckCountLevelFunc(value);
            }
        }
    }
    public ushort TotalSkillPoint
    {
        get { return m_TotalSkillPoint; }
        set { m_TotalSkillPoint = value; }
    }

    public List<long> QuestPetUID
    {
        get { return m_QuestPetUID; }
        set { m_QuestPetUID = value; }
    }
    
    public List<long> PvpPetUID
    {
        get { return m_PvpPetUID; }
        set { m_PvpPetUID = value; }
    }
	
    public long LeaderCharacterUID
    {
        get { return m_LeaderCharacterUID; }
        set { m_LeaderCharacterUID = value; }
    }

    public long QuestHeaderPetUID
    {
        get { return m_QuestHeaderPetUID; }
        set { m_QuestHeaderPetUID = value; }
    }

    public long PetPvpHeaderPetUID
    {
        get { return m_PetPvpHeaderPetUID; }
        set { m_PetPvpHeaderPetUID = value; }
    }	
}
