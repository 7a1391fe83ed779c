/*
 * Loads pet battle win-streak adjustment rows from XML and picks the one that applies to a team at
 * a given win count. Each row carries flat stat bonuses and six percentage columns, which getters
 * turn into multipliers. Assigning the array sorts TableList by Wins, so GetWinProperty returns
 * the lowest qualifying row by taking the first match on team and threshold.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Xml.Serialization;

public class PetBattleWinsReviseProperty : BaseProperty
{
    /// <summary>
    /// Filters the rows GetWinProperty can return; the XML TEAM_TYPE attribute must spell one of
    /// these member names.
    /// </summary>
    public enum TEAM_TYPE
    {
        MY_TEAM,
        OTHER_TEAM,
    }

    [XmlAttribute("TEAM_TYPE")]
    public TEAM_TYPE TeamType;
    [XmlAttribute("Now_Wins")]
    public uint Wins;
    [XmlAttribute("Add_HP")]
    public int AddHP;
    [XmlAttribute("Add_Atk")]
    public int AddAttack;
    [XmlAttribute("Add_Def")]
    public int AddDefence;
    [XmlAttribute("Add_Critical")]
    public float AddCritical;
    [XmlAttribute("Add_Agility")]
    public float AddAgility;

    /// <summary>
    /// Raw percentages as stored in XML; read them through the XmlIgnore getters below, which
    /// divide by 100.
    /// </summary>
    [XmlAttribute("Attack_Character_Per")]
    public float m_attackChracterPer;
    [XmlAttribute("Attack_Pet_Per")]
    public float m_attackPetPer;
    [XmlAttribute("Defence_Character_Per")]
    public float m_defenceCharacterPer;
    [XmlAttribute("Defence_Pet_Per")]
    public float m_defencePetPer;
    [XmlAttribute("Damage_Character_Per")]
    public float m_damageChracterPer;
    [XmlAttribute("Damage_Pet_Per")]
    public float m_damagePetPer;

    /// <summary>
    /// Returns the stored percentage as a fraction, with any negative value replaced by 1.0.
    /// Example: 150 gives 1.5, -20 gives 1.0, and 0 gives 0.0, since only values below zero are
    /// replaced. The five getters below apply the same rule to their own fields.
    /// </summary>
    [XmlIgnore]
    public float AttackCharacterPer
    {
        get
        {
            if (m_attackChracterPer / 100.0f < 0.0f)
            {
                return 1.0f;
            }

            return m_attackChracterPer / 100.0f;
        }
    }

    [XmlIgnore]
    public float AttackPetPer
    {
        get
        {
            if (m_attackPetPer / 100.0f < 0.0f)
            {
                return 1.0f;
            }

            return m_attackPetPer / 100.0f;
        }
    }

    [XmlIgnore]
    public float DefenceCharacterPer
    {
        get
        {
            if (m_defenceCharacterPer / 100.0f < 0.0f)
            {
                return 1.0f;
            }

            return m_defenceCharacterPer / 100.0f;
        }
    }

    [XmlIgnore]
    public float DefencePetPer
    {
        get
        {
            if (m_defencePetPer / 100.0f < 0.0f)
            {
                return 1.0f;
            }

            return m_defencePetPer / 100.0f;
        }
    }
    
    [XmlIgnore]
    public float DamageCharacterPer
    {
        get
        {
            if (m_damageChracterPer / 100.0f < 0.0f)
            {
                return 1.0f;
            }

            return m_damageChracterPer / 100.0f;
        }
    }

    [XmlIgnore]
    public float DamagePetPer
    {
        get
        {
            if (m_damagePetPer / 100.0f < 0.0f)
            {
                return 1.0f;
            }

            return m_damagePetPer / 100.0f;
        }
    }
}

[XmlRoot("PetBattleWinsReviseTable")]
public class PetBattle_Wins_Revise_Table : Table<PetBattle_Wins_Revise_Table, PetBattleWinsReviseProperty>
{
    [XmlArray("PetBattleWinsRevise")]
    [XmlArrayItem("Variable")]
    public PetBattleWinsReviseProperty[] PetBattleWinsReviseDataList
    {
        get
        {
            return DataList;
        }
        set
        {
            DataList = value;
            // Sorting on every assignment puts rows in ascending Wins order whatever their order
            // in the XML; List.Sort is not stable, so rows with equal Wins keep no fixed order.
            TableList.Sort((PetBattleWinsReviseProperty x, PetBattleWinsReviseProperty y) => { return x.Wins.CompareTo(y.Wins); });
        }
    }

    /// <summary>
    /// Returns the first row of the given team whose Wins is at least wins, or null if there is
    /// none. Example: MY_TEAM rows at 3, 5 and 10 wins with wins = 4 return the 5-win row; wins =
    /// 11 returns null. The uint and int are compared as long, so a negative wins matches that
    /// team's lowest row.
    /// </summary>
    public static PetBattleWinsReviseProperty GetWinProperty(PetBattleWinsReviseProperty.TEAM_TYPE type, int wins)
    {
        return TableList.Find((_content) => { return _content.Wins >= wins && _content.TeamType == type; });
    }
}
