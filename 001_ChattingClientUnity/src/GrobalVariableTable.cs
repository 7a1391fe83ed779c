using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public class GrobalVariableProperty : BaseProperty
{
    [XmlAttribute("Value")] public string Variable;
}

[XmlRoot("GrobalVariableTable")]
public class GrobalVariableTable : Table<GrobalVariableTable, GrobalVariableProperty>
{
    /// <summary>
    /// Row names in the XML must spell these members exactly, including their case, because
    /// Enum.Parse is case-sensitive here. Reordering the members is harmless because lookups go by
    /// name.
    /// </summary>
    public enum ValueType
    {
        QUEST_LIMIT_LEVEL,                  // Quest 입장 제한 레벨
        QUEST_Refresh,                      // Quest 보스 리필 가루
        QUEST_TIP_MONEY,                    // Quest 팁 가격
        ENCHANT_MAX,                        // 펫 강화 최대값
        ACTIVATE_CHARGE_TIME,               // Activate 회복 시간
        ENEGY_CHARGE_TIME,                  // Enegy 회복 시간
        HEART_CHARGE_TIME,                  // heart 회복 시간
        RECV_HEART_MAX,                     // heart 받기 최대 갯수
        RECV_GIFT_MAX,                      // gift 받기 최대 갯수
        GAME_FRAME,
        GAME_FRAME_AUTO,
        PVP_TIP_MONEY,
        PVP_CONTINUE_GEM,
        RECOVER_TIME,

        PVP_1vs1_START_ENERGY,
        PVP_3vs3_START_ENERGY,

        PVP_START_TIME,
        INVITE_MAX_COUNT,
        DAYINVITEMAXCOUNT,
        MONTHINVITEMAXCOUNT,
        REVIEWEVENT_LEVEL,

        REVIEWEVENT_QUEST_THEME,
        REVIEWEVENT_QUEST_CLEAR,
        REVIEWEVENT_QUEST_THEME2,
        REVIEWEVENT_QUEST_CLEAR2,
        MERCENARY_RESET_MONEY,
        MERCENARY_REUSE_TIME,
        QUEST_KEEPHERO_PET_RANGE,
        PVP_KEEPHERO_PET_RANGE,
        PVP_MAX_WIN_LIMITED,
        ADD_BUDDY_COUNT_SEND,
        PARTY_DISTANCE_RATE,
        AUTOMOVELEVEL,
        MAX_CHARACTER_LEVEL,
        ACTIVITYENERGYMAX,      // Activity에서 최대 누적 가능 에너지 량
        TUTORIALLEVELMAX,
        MAIN_MENU_EVENT_PET,
        MAIN_MENU_EVENT_INVEN,
        SINGLE_PLAY_RESET,
        MAIN_MENU_EVENT_PVP,
        MAIN_MENU_EVENT_QUEST,
        MAIN_MENU_EVENT_QUEST2,
        PETBATTLE_LIMIT_LEVEL,
        PETBATTLE_START_ENERGY,
        CAMERA_RATE,
        PAUSE_QUEST_COUNT,      // 퀘스트 일시정지 가능 횟수
        PAUSE_PVP_COUNT,        // PVP 일시정지 가능 횟수
        SEASON_FLAG,
        MAX_SUPER_EVOLUTION_POINT,
        LIMIT_PET_UPGRADESTAR,
        QUEST_EVENT_MODE_OPEN,
        SNOWENABLE,
        EVENTPOPUPID,
        KNOCKDOWN_STAY_TIME,
        MOVESPEED_IN_ATTACK,
        MOVESPEED_IN_NORMAL,
        DEAD_KNOCKBACK_RATE,
        DEAD_KNOCKBACK_POWER,
        ACTIVITYCHARGEMAX,
        HEARTMAX,
        CHARACTER_COLLIDER_RADIUS,

        CAMERA_FOV_ANDROID,
        CAMERA_FOV_IOS,
        ITEMINVENMAX,
        PVP_MAX_ENERGY,
        PVP_ENERGY_CHARGY_TIME,
        PET_MAX_ENERGY,
        PET_ENERGY_CHARGY_TIME,
        TUTORIAL_ENABLE,
        PVP_PLAY_GEM,
        PETBATTLE_PLAY_GEM,
        SKILL_GLOBAL_COOLTIME,
        UNLIMITED_LIMIT_LEVEL,
        SKILL_GROUP_COOLTIME,
        GAME_FRIEND_MAX,    // 친구 목록 갯수
        ITEM_MAX_ENCHANT,
        ITEM_MAX_GRADE,

        Friend_Summon_Count,   // 친구 소환 버프 횟수
        Friend_Summon_Time,    // 친구 소환 버프 유지 시간
        Friend_Summon_BUFF_ID,

        UNIQUE_WEAPON_LEVEL,
        UNIQUE_ARMOR_LEVEL,
        UNIQUE_WING_LEVEL,
        UNIQUE_PROTECT_LEVEL,
        UNIQUE_INVEN_COUNT,
        UNIQUE_SOKET_COUNT,
        UNIQUE_SKILL_MAX,
        Seizer_LIMIT_LEVEL,     // 세이저 출현 제한 레벨
        GUILD_MEMBERMAX,

        UNIQUE_ITEM_MAXLV,
        UNIQUE_SLOT_MAX,

        Damage_Reduce_Rate_Per,
        Damage_Reduce_Rate_Plus,
        Damage_Reduce_Rate_AttackPer,
        UNIQUE_COMBINE_MATERIAL_NEED_COUNT,	//고유 아이템을 조합 할때 필요한 강화 폴 수
        UNLIMITED_IOS_FOV,
        UNLIMITED_FOV,
        LOBBY_IOS_FOV,
        LOBBY_FOV,
        AIPETFORMATION_MOVESPEED,
        AIPETFORMATION_ADDATTACKDISTANCE,
        HEARTCOUNT,
        ADDATTACKRANGE,
        LOTTY_COUNT_MAX,
        UNIQUE_MATERIAL_ITEM_MAX,
        ADJUST_TRANSLATION,

        AUTO_Attack_Stage,      // Auto플레이 상태에서 안드로이드기준 프레임 값
        AUTO_Skill_Stage,       // Auto플레이 상태에서 안드로이드기준 프레임 값
        MAX_THEME,              // 퀘스트 최대 테마 값
        MAX_STAGE,              // 퀘스트 스테이지 최대 값

        Normal_Rate,
        Hard_Rate,
        Hero_Rate,              // 영웅모드 보상 테이블 배율 수치 값

        SetEffect_MAX,

        Enchant_Point_Max,		// 펫 강화 재료 입력 최대 갯수
        CAMERA_MOVE_SPEED,		// 업데이트 카메라 이동 속도
        CAMERA_TARGET_NORMAL_RATE_MANUAL,
        CAMERA_TARGET_NORMAL_RATE_AUTO,		// 업데이트 카메라 타겟팅 수치
        CAMERA_TARGET_RUN_RATE_MANUAL,
        CAMERA_TARGET_RUN_RATE_AUTO,		// 업데이트 카메라 타겟팅 수치
        CAMERA_FOV_RATE_MANUAL,
        CAMERA_FOV_RATE_AUTO,
        CAMERA_FOV_PET,
        SEIZER_PARTY_DISTANCE_RATE,
        DAMAGE_CONDITION_TEXT_LIVETIME,
        DAMAGE_RANDOM_RATE,
        FRIEND_SUMMON_REUSETIME,		// 소환 사용 (REUSE) 시간 (MIN)

        PROMOTION_REUSETIME,		    // 프로모션 이벤트 재시도 시간 (MIN)
        PROMOTION_PET_LEVEL,		    // 프로모션 이벤트 펫 강화단계
        PROMOTION_PET_ENCHANT,		    // 프로모션 이벤트 검사 강화도
        PROMOTION_PET_INDEX1,		    // 프로모션 이벤트 펫 인덱스1
        PROMOTION_PET_INDEX2,		    // 프로모션 이벤트 펫 인덱스2
        PROMOTION_PET_INDEX3,		    // 프로모션 이벤트 펫 인덱스3
        PROMOTION_PET_INDEX4,		    // 프로모션 이벤트 펫 인덱스4
        PROMOTION_PET_INDEX5,		    // 프로모션 이벤트 펫 인덱스5

        PUSH_POWER,
        INGAME_CAMERA_TYPE,     // 카메라타입

        SLOW_EFFECT_TIME,       // 인게임 슬로우 시간 (sec)
        UNIQUE_STEP_MAX,        // 고유장비의 STEP 최대값
        ITEM_ENCHANT_MAT_MAX,   // 핑거를 이용한 강화 시엔 재료 전체의 갯수를 한정한다.
        REPEAT_QUEST_WAIT_TIME,    // 퀘스트 반복이벤트 시 몇 분 단위로 처리
        QUEST_OPEN_LEVEL,       // Quest 입장 오픈 풀린 레벨

        BROAD_CAST_PET_GRADE,   // 등급별 방송 출력시 펫 등급 (2== SS)
        PETPVP_RESULT_HEART_WIN,    // pet의 경우 얻을수 있는 하트개수가 일반pvp와 같아서 별도로 설정함.
        PETPVP_RESULT_HEART_LOSE,	// pet의 경우 얻을수 있는 하트개수가 일반pvp와 같아서 별도로 설정함.
        PET_AWKEN_READY,
        PETPVP_SEASON_BASE_POINT,

        CHARACTER_SELECT_UNIQUE_LEVEL,  // 캐릭터 선택창 런칭시 직업별 고유장비 강화수치
        SEIZER_PLUNDER_PUSH_TIME_MIN,   // 세이저 약탈 미는 시간 최소
        SEIZER_PLUNDER_PUSH_TIME_MAX,   // 세이저 약탈 미는 시간 최대
        HERO_THEME_OPEN_LIMITED,        // 영웅던젼 오픈 제한 시간 (minute)
        USER_WITHDRAW_TIME,             // 계정탈퇴 재사용 시간 (day)
        MAX
    };

    public static bool m_isAutoMoveCurrent = false;	// 자동시간차 적용 여부

    public GrobalVariableTable()
    {
        
    }

    static Dictionary<ValueType, string> m_ValueList = null;

    [XmlArray("GrobalVariable")]
    [XmlArrayItem("Variable")]
    public GrobalVariableProperty[] GrobalVariableDataList
    {
        get { return DataList; }
        set
        {
            DataList = value;

            if (m_ValueList == null)
                m_ValueList = new Dictionary<ValueType, string>();
            else
                m_ValueList.Clear();

            foreach (GrobalVariableProperty data in DataList)
                m_ValueList.Add((ValueType)System.Enum.Parse(typeof(ValueType), data.Name), data.Variable);


        }
    }

    /// <summary>
    /// Returns -1 for a missing key. A value that is present but not numeric makes float.Parse
    /// throw, and parsing uses the invariant culture's number format.
    /// </summary>
    public static float GetGrobalVariable( ValueType type )
    {
        if (m_ValueList == null)
            LoadTable();

        string var;
        if (m_ValueList.TryGetValue(type, out var) == false)
            return -1;

        return float.Parse( var, System.Globalization.CultureInfo.InvariantCulture );
    }

    /// <summary>
    /// This uses the same -1 convention, but a fractional value such as "1.5" makes long.Parse
    /// throw.
    /// </summary>
    public static long GetGrobalVariableToLong(ValueType type)
    {
        if (m_ValueList == null)
            LoadTable();

        string var;
        if (m_ValueList.TryGetValue(type, out var) == false)
            return -1;

        return long.Parse(var);
    }

    public static bool IsAutoMoveCurrent
    {
        set
        {
            m_isAutoMoveCurrent = value;

            // 프레임 설정
            UnityEngine.Time.timeScale = GetCurrentGameFrame();
            // The physics step is kept in proportion to timeScale from a 0.02 s base; at a scale
            // of 2 it becomes 0.04 s.
            UnityEngine.Time.fixedDeltaTime = 0.02f * UnityEngine.Time.timeScale;
        }
        private get
        {
            return m_isAutoMoveCurrent;
        }
    }

    // 게임 프레임 설정
    public static float GetCurrentGameFrame()
    {
        // The auto and manual modes each read their own frame row from the table.
        if( IsAutoMoveCurrent )
            return GetGrobalVariable( GrobalVariableTable.ValueType.GAME_FRAME_AUTO );
        else
            return GetGrobalVariable( GrobalVariableTable.ValueType.GAME_FRAME );

    }

    // 고유아이템 레벨 제한 조건
    public static int GetUniqueLockLevel(int type)
    {
        // Type 0 and any type outside 1 to 4 return level 0, meaning no lock.
        int lockLevel = 0;
        switch (type)
        {
            case 0:
                lockLevel = 0;
                break;
            case 1:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL);
                break;
            case 2:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ARMOR_LEVEL);
                break;
            case 3:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WING_LEVEL);
                break;
            case 4:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_PROTECT_LEVEL);
                break;
        }
        return lockLevel;
    }

    public static int GetUniqueLockLevel(e_ItemType type)
    {
        // Item types other than the four unique kinds give 0.
        int lockLevel = 0;
        switch (type)
        {
            case e_ItemType.ITEMTYPE_UNIQUE_WEAPON:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL);
                break;
            case e_ItemType.ITEMTYPE_UNIQUE_ARMOR:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ARMOR_LEVEL);
                break;
            case e_ItemType.ITEMTYPE_UNIQUE_WING:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WING_LEVEL);
                break;
            case e_ItemType.ITEMTYPE_UNIQUE_PROTECT:
                lockLevel = (int)GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_PROTECT_LEVEL);
                break;
        }

        return lockLevel;
    }
}
