/*
 * Holds global pet-battle tuning values. When the rows are set, the setter turns each row's ID
 * into a ValueType key in a static float dictionary. GetGrobalVariable reads that dictionary and
 * loads the table first if it is empty. GetWinPoint uses it to score a finished battle by counting
 * dead characters on one team.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class PetBattleVariableProperty : BaseProperty
{
    float m_variable;

    [XmlAttribute("Value")]
    public float Variable
    {
        set
        {
            m_variable = value;
        }
        get
        {
            return m_variable;
        }
    }
}

[XmlRoot("PetBattleVariableTable")]
public class PetBattleVariableTable : Table<PetBattleVariableTable, PetBattleVariableProperty>
{
    public PetBattleVariableTable()
        : base()
    {

    }

    /// <summary>
    /// This is null until the table loads; the setter then clears and refills it.
    /// </summary>
    static Dictionary<ValueType, float> m_ValueList = null;

    /// <summary>
    /// Row IDs are cast to this enum by position: ID 0 is SKILL_ID1 and ID 9 is PETBATTLE_MAX_WIN.
    /// Reordering or inserting members changes which row each name reads.
    /// </summary>
    public enum ValueType
    {
        SKILL_ID1,
        SKILL_ID2,
        SKILL_COST_1,
        SKILL_COST_2,
        SKILL_COOLTIME,
        CAMERA_RATE,
        REWARD_MONEY,
        CAMERA_FOV_ANDROID,
        CAMERA_FOV_IOS,
        PETBATTLE_MAX_WIN,
        PetBattle_Allwins_Score,
        PetBattle_Halfwins_Score,
        PetBattle_Lesswins_Score,
        PetBattle_Bonus_Score,
        PetBattle_AllDefeat_Score,
        PetBattle_HalfDefeat_Score,
        PetBattle_LessDefeat_Score,
    }

    [XmlArray("Variables")]
    [XmlArrayItem("Variable")]
    public PetBattleVariableProperty[] VariableDataList
    {
        set
        {
            DataList = value;

            if (m_ValueList == null)
                m_ValueList = new Dictionary<ValueType, float>();
            else
                m_ValueList.Clear();

            foreach (PetBattleVariableProperty tp in DataList)
            {
                // Dictionary.Add throws if two rows share an ID.
                m_ValueList.Add((ValueType)tp.ID, tp.Variable);
            }
        }
        get
        {
            return DataList;
        }
    }

    /// <summary>
    /// Returns -1 when no row has that key, so callers cannot tell a missing row from a stored -1.
    /// </summary>
    public static float GetGrobalVariable(ValueType type)
    {
        if (m_ValueList == null)
            LoadTable();

        float value;
        if (m_ValueList.TryGetValue(type, out value) == false)
            return -1.0f;

        return value;
    }

    public static float GetWinPoint(bool win, bool continuewin, Dictionary<Character, Vector3> myteam, Dictionary<Character, Vector3> otherteam)
    {
        // A missing score row yields -1, which is then added or subtracted as it is.
        float ModifyPoint = 0.0f;

        // A win is scored by deaths on your own team; a loss is scored by deaths on the other
        // team.
        if (win)
        {
            int mydeath = 0;
            int mycount = myteam.Count;

            foreach (Character ch in myteam.Keys)
            {
                if (ch.IsDead == false)
                    continue;

                ++mydeath;
            }

            if (mydeath == 0)
            {
                ModifyPoint += GetGrobalVariable(ValueType.PetBattle_Allwins_Score);
            }
            else if ((int)((float)mycount / 2.0f + 0.5f) >= mydeath)
            {
                ModifyPoint += GetGrobalVariable(ValueType.PetBattle_Halfwins_Score);
            }
            else
            {
                ModifyPoint += GetGrobalVariable(ValueType.PetBattle_Lesswins_Score);
            }
        }
        else
        {
            int alldeath = 0;
            int allcont = otherteam.Count;

            foreach (Character ch in otherteam.Keys)
            {
                if (ch.IsDead == false)
                    continue;

                ++alldeath;
            }

            // With no opposing deaths, AllDefeat_Score is subtracted. With 4 opponents the
            // threshold is 2, so 1 or 2 deaths subtract HalfDefeat_Score and 3 or 4 subtract
            // LessDefeat_Score.
            if (alldeath == 0)
            {
                ModifyPoint -= GetGrobalVariable(ValueType.PetBattle_AllDefeat_Score);
            }
            else if ((int)((float)allcont / 2.0f + 0.5f) >= alldeath)
            {
                ModifyPoint -= GetGrobalVariable(ValueType.PetBattle_HalfDefeat_Score);
            }
            else
            {
                ModifyPoint -= GetGrobalVariable(ValueType.PetBattle_LessDefeat_Score);
            }
        }

        return ModifyPoint;
    }
}
