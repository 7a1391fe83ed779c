/*
 * Fills a three-column stat sheet (base, equipment bonus, total) for one Character. Each STAT_TYPE
 * row reads a base and a total value from the character. The equipment column is always total
 * minus base. A per-row UIType chooses whether the numbers get a "%" suffix.
 */
using UnityEngine;

public class UIPopupCharacterAbilityInfo : ModalPanel 
{
    Character m_character;

    /// <summary>
    /// All three label arrays are indexed by (int)STAT_TYPE and sized to MAX, so each of the seven
    /// rows needs a label in each array.
    /// </summary>
    public UILabel[] m_BaseStat = new UILabel[(int)STAT_TYPE.MAX];
    public UILabel[] m_EquipStat = new UILabel[(int)STAT_TYPE.MAX];
    public UILabel[] m_TotalStat = new UILabel[(int)STAT_TYPE.MAX];

    public enum STAT_TYPE
    {
        HP = 0,
        ATK,
        DEF,
        Critical,
        Agility,
        Attack_Speed,
        Move_Speed,
        MAX,
    }

    /// <summary>
    /// Picks the text format for a row. NONE uses the integer values with no suffix. Per adds "%"
    /// to every column. EquipPer adds "%" only to the bonus column.
    /// </summary>
    private enum UIType
    {
        NONE = 0,
        Per,
        EquipPer,
        MAX,
    }

    /// <summary>
    /// A null character returns before anything is stored, so the labels keep whatever they showed
    /// before.
    /// </summary>
    public void SetModalType(Character chr)
    {
        if (chr == null)
            return;

        m_character = chr;

        for( STAT_TYPE type = STAT_TYPE.HP; type < STAT_TYPE.MAX; ++type)
        {
            // HP, ATK and DEF fill the int pair, and the other stats fill the float pair. Each row
            // sets only the pair that its format in the second switch reads.
            int BaseValue = 0;
            int TotalValue = 0;

            float Basevalue = 0;
            float Totalvalue = 0;

            UIType nType = UIType.NONE;

            switch ( type )
            {
                case STAT_TYPE.HP:
                    BaseValue = m_character.CharacterMaxHP;
                    TotalValue = m_character.MaxHP;
                    break;
                case STAT_TYPE.ATK:
                    BaseValue = m_character.CharacterAttPoint;
                    TotalValue = m_character.AttPoint;
                    break;
                case STAT_TYPE.DEF:
                    BaseValue = m_character.CharacterDefPoint;
                    TotalValue = m_character.DefPoint;
                    break;
                case STAT_TYPE.Critical:
                    Basevalue = m_character.CharacterCritical;
                    Totalvalue = m_character.Critical;
                    nType = UIType.Per;
                    break;
                case STAT_TYPE.Agility:
                    Basevalue = m_character.CharacterAgility;
                    Totalvalue = m_character.Agility;
                    nType = UIType.Per;
                    break;
                case STAT_TYPE.Attack_Speed:
                    Basevalue = m_character.CharacterAttackSpeed;
                    Totalvalue = m_character.AttackSpeed;
                    nType = UIType.Per;
                    break;
                case STAT_TYPE.Move_Speed:
                    Basevalue = m_character.CharacterMoveSpeed;
                    Totalvalue = m_character.MoveSpeed;
                    nType = UIType.EquipPer;
                    break;
            }

            switch ( nType)
            {
                case UIType.NONE:
                    m_BaseStat[(int)type].text = string.Format("{0}", BaseValue);
                    // The bonus is derived rather than read: a base of 100 with a total of 130
                    // shows 100, 30 and 130.
                    m_EquipStat[(int)type].text = string.Format("{0}", TotalValue - BaseValue);
                    m_TotalStat[(int)type].text = string.Format("{0}", TotalValue);
                    break;
                // Float values use default formatting. A Critical base of 5.5 with a total of 8
                // shows "5.5%", "2.5%" and "8%".
                case UIType.Per:
                    m_BaseStat[(int)type].text = string.Format("{0}%", Basevalue);
                    m_EquipStat[(int)type].text = string.Format("{0}%", Totalvalue - Basevalue);
                    m_TotalStat[(int)type].text = string.Format("{0}%", Totalvalue);
                    break;
                // Move speed shows plain base and total values, but its difference carries a "%"
                // sign.
                case UIType.EquipPer:
                    m_BaseStat[(int)type].text = string.Format("{0}", Basevalue);
                    m_EquipStat[(int)type].text = string.Format("{0}%", Totalvalue - Basevalue);
                    m_TotalStat[(int)type].text = string.Format("{0}", Totalvalue);
                    break;
                // Falls back to the integer layout used by NONE.
                default:
                    m_BaseStat[(int)type].text = string.Format("{0}", BaseValue);
                    m_EquipStat[(int)type].text = string.Format("{0}", TotalValue - BaseValue);
                    m_TotalStat[(int)type].text = string.Format("{0}", TotalValue);
                    break;
            }
        }

    }

    public void OnClickClose()
    {
        // The popup closes by sending "OnOK" to the modal base rather than hiding itself.
        WindowManager.Instance.Modalbase.SendMessage("OnOK");
    }
}
