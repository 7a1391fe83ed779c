/*
 * Shows one quest result board for the character or a pet, with two views: a level/exp bar or a
 * damage bar. ChangeBoard reads the PKT_StartQuestResult packet and picks the entry at QuestIndex.
 * For the EXP toggle it calls Result, which draws the pre-quest level and exp. For METER it calls
 * StartDamage against the highest damage of all entries. StartAnimation tweens a combined "level
 * plus fraction" value from the old state to the new one through UIGameUtil.NumberAnimation, with
 * ShowExp drawing each step. When the final value arrives, CheckAnimFunc runs unless the damage
 * view has already been shown.
 */
using UnityEngine;

public class QuestResultCharacterInfo : MonoBehaviour
{
    public delegate void CheckAnimDelegate();

    protected UIGameUtil m_UIGameUtil;

    public UILabel  m_LabelName;
    public UILabel  m_LabelLevel;
    public UILabel  m_LabelExp;
    public UISlider m_SliderExp;

    public UISlider m_SliderDamage;
    public UILabel  m_LabelDamage;
    [HideInInspector]
    public ulong    m_DamageMAX;

    public UISprite m_CharacterSprite;
    public PetIconItemBase m_PetIcon;

    public int      m_oldLevel;
    public int      m_oldExp;

    public float    m_Time = 2f;

    public int      m_CurrentLevel;
    public int      m_CurrentExp;
    public int      m_PreMaxExp;
    public int      m_CurrentMaxExp;

    PetProperty     m_PetProperty;
    CreateCharacterInfoProperty m_CharacterProperty;
    
    int             MAXLEVEL;
    
    QuestFinishPreInfo m_Info;

    public enum TYPE
    {
        CHARACTER, PET
    }

    TYPE            m_Type;

    bool            m_ShowDamage = false;

    Animation       m_myAnimation;

    public CheckAnimDelegate CheckAnimFunc;

    QuestResultUISequence.ToggleType m_toggleType;
    int                              m_questIndex;

    float m_finishexp = 0f;

    /// <summary>
    /// Adds a UIGameUtil to this object on first use; its coroutines run both the exp and damage
    /// tweens.
    /// </summary>
    public UIGameUtil mUIGameUtil
    {
        get
        {
            if (m_UIGameUtil == null)
            {
                m_UIGameUtil = gameObject.AddComponent<UIGameUtil>();
            }
            return m_UIGameUtil;
        }
    }

    public int QuestIndex
    {
        set
        {
            m_questIndex = value;
        }
    }

    void Start()
    {
        m_myAnimation = GetComponent<Animation>();
    }

    public void Result(TYPE type, QuestFinishPreInfo info)
    {
        string name = string.Empty;

        m_Info = info;
        m_Type = type;

        switch (m_Type)
        {
            case TYPE.CHARACTER:
                {
                    m_CharacterProperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty((int)info.chardatainfo.Index);
                    m_LabelName.text = m_CharacterProperty.Name;

                    CharacterProperty charProperty = Table<CharacterTable, CharacterProperty>.GetProperty((int)info.chardatainfo.Index);
                    m_CharacterSprite.gameObject.SetActive(true);
                    m_CharacterSprite.spriteName = charProperty.IconName;
                    m_PetIcon.gameObject.SetActive(false);

                    // m_PreMaxExp is the exp needed at the old level. The exp fraction below is
                    // measured against it.
                    m_PreMaxExp = (int)LevelStatusTable.GetLevelProperty(info.chardatainfo.Index, info.Level).EXP;
                    MAXLEVEL = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_CHARACTER_LEVEL);

                    name = m_CharacterProperty.Name;
                }
                break;
            case TYPE.PET:
                {
                    m_PetProperty = Table<PetTable, PetProperty>.GetProperty(info.pet.PetIndex);
                    m_LabelName.text = m_PetProperty.Name;

                    m_PreMaxExp = PetLevelTable.GetMAXEXP(info.Level, m_PetProperty.Star);
                    m_CharacterSprite.gameObject.SetActive(false);
                    m_PetIcon.gameObject.SetActive(true);
                    m_PetIcon.SetUI(info.pet);
                    m_PetIcon.SetLevel(info.Level);
                    MAXLEVEL = NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL;

                    name = m_PetProperty.Name;
                } break;
        }

        m_oldLevel = info.Level;
        m_oldExp = info.Exp;

        m_LabelName.text = name;
        m_LabelLevel.text = string.Format("Lv.{0}", m_oldLevel);
        // At the maximum level the bar is full and the label shows the COMMON_MAX message instead
        // of a percentage.
        if (info.Level == MAXLEVEL)
        {
            m_SliderExp.value = 1f;
            m_LabelExp.text = Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_MAX").text;
        }
        else
        {
            m_SliderExp.value = m_oldExp / (float)m_PreMaxExp;
            // Integer percentage, for example 30 exp of 120 gives 25%. A zero m_PreMaxExp would
            // throw in this integer division.
            m_LabelExp.text = string.Format("{0:0}%", (m_oldExp * 100 / m_PreMaxExp));
        }

        SetEnableSlider(true);
    }
    /// <summary>
    /// With no argument it always reaches the callback. With a value, only the call carrying
    /// exactly m_finishexp gets through. Once the damage view has been shown it never calls back.
    /// </summary>
    void CheckDamageAnim(float exp  = -1)
    {
        if (m_ShowDamage)
        {
            return;
        }

        if (exp != -1 &&
            m_finishexp != exp)
        {
            return;
        }

        if (CheckAnimFunc != null)
        {
            CheckAnimFunc();
        }
    }

    public void StartAnimation()
    {
        // A board already at the maximum level has nothing to animate and goes straight to the
        // callback.
        if (m_Info.Level == MAXLEVEL)
        {
            CheckDamageAnim();
            return;
        }

        switch (m_Type)
        {
            case TYPE.CHARACTER:
                {
                    m_CurrentMaxExp = (int)LevelStatusTable.GetLevelProperty(m_Info.chardatainfo.Index, m_Info.chardatainfo.CharLevel).EXP;
                    m_CurrentLevel = m_Info.chardatainfo.CharLevel;
                    m_CurrentExp = m_Info.chardatainfo.CharExp;
                } break;
            case TYPE.PET:
                {
                    m_CurrentMaxExp = PetLevelTable.GetMAXEXP((int)m_Info.pet.Level, m_PetProperty.Star);
                    m_CurrentLevel = (int)m_Info.pet.Level;
                    m_CurrentExp = (int)m_Info.pet.PetExp;
                } break;
        }


        // Worked example: old level 4 with the bar at 0.25 starts at 4.25. New level 5 with 60 of
        // 200 exp ends at 5.3. A zero max exp counts as fraction 0.
        float start = (m_oldLevel + m_SliderExp.value);
        float end = m_CurrentLevel + ((m_CurrentMaxExp == 0f)? 0f :(float)m_CurrentExp / (float)m_CurrentMaxExp);

        // Stored so CheckDamageAnim can recognise the last tween step.
        m_finishexp = end;

        mUIGameUtil.NumberAnimation(start,
                                    end,
                                    m_Time,
                                    ShowExp);
    }

    public void SetEnableSlider(bool IsExp)
    {
        m_SliderExp.gameObject.SetActive(IsExp);
        m_LabelLevel.gameObject.SetActive(IsExp);
        m_SliderDamage.gameObject.SetActive(!IsExp);
    }

    public void StartBoardAnim(QuestResultUISequence.ToggleType type)
    {
        m_toggleType = type;
        m_myAnimation.Play();
    }

    void StartDamage(ulong damage)
    {
        // Stopping UIGameUtil's coroutines also cancels an exp tween that is still running.
        SetEnableSlider(false);

        mUIGameUtil.StopAllCoroutines();
        // After the first damage animation, later calls set the bar and label at once instead of
        // tweening again.
        if (m_ShowDamage)
        {
            // The bar is the share of the highest damage in the party. For example, 100 of a
            // maximum 400 gives 0.25.
            m_SliderDamage.value = damage / (float)m_DamageMAX;
            m_LabelDamage.text = string.Format("{0:#,0}", damage);

            return;
        }

        m_SliderDamage.value = 0;
        mUIGameUtil.NumberAnimation(0,
                                ((float)damage),
                                m_Time,
                                ShowDamage);

        m_ShowDamage = true;
    }

    void ShowDamage(float Damage)
    {
        m_SliderDamage.value = Damage / (float)m_DamageMAX;
        m_LabelDamage.text = string.Format("{0:#,0}", Damage);
    }

    /// <summary>
    /// Splits the tweened value: 5.3 gives level 5 with the bar at 0.3 (30%).
    /// </summary>
    void ShowExp(float Exp)
    {
        float edp = Exp % 1f;
        int level = (int)(Exp / 1f);

        m_SliderExp.value = edp;

        if (level == MAXLEVEL)
        {
            m_SliderExp.value = 1f;
            m_LabelExp.text = Table<InGameMessageTable, GameMessage>.GetProperty("COMMON_MAX").text;
        }
        else
        {
            m_LabelExp.text = string.Format("{0:0}%", (int)(m_SliderExp.value * 100f));   
        }

        // Fires only when the whole level changes from m_oldLevel. If a single step skips several
        // levels, the effect and sound play once.
        if (m_oldLevel != level)
        {
			GameObjGenerator.Instance.GeneratePetLevelupSprite(gameObject, -400f);           
            SoundManager.Instance.IgnorePlaySound(SOUND_FILE_ID.LEVEL_UP_SOUND);

            m_oldLevel = level;

            m_LabelLevel.text = string.Format("Lv.{0}", m_oldLevel);

            if (m_Type == TYPE.PET)
            {
                m_PetIcon.SetLevel(m_oldLevel);
            }
        }
        else
        {
            SoundManager.Instance.IgnorePlaySound(SOUND_FILE_ID.EXP_UP_SOUND);
        }

        CheckDamageAnim(Exp);
    }

    void ChangeBoard()
    {
        PKT_StartQuestResult data = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult) as PKT_StartQuestResult;

        ulong damagemax = 0;
        // m_DamageMAX is the largest Damage across every CurInfos entry, so all boards share one
        // scale.
        foreach (QuestFinishPreInfo s in data.CurInfos)
        {
            if (s.Damage > damagemax)
            {
                damagemax = s.Damage;
            }
        }

        // m_questIndex must be a valid index into CurInfos.
        QuestFinishPreInfo info = data.CurInfos[m_questIndex];

        m_DamageMAX = damagemax;

        if (m_toggleType == QuestResultUISequence.ToggleType.EXP)
        {
            // Entry 0 is shown as the character, and every other entry as a pet.
            if (m_questIndex == 0)
            {
                Result(TYPE.CHARACTER, info);
            }
            else
            {
                Result(TYPE.PET, info);
            }
        }
        else if (m_toggleType == QuestResultUISequence.ToggleType.METER)
        {
            StartDamage(info.Damage);
        }
    }
}
