/*
 * Holds pet library entries from XML and resolves an area type number to its display text, story
 * text, icon name and background name. Four lazily built dictionaries map type numbers to message
 * keys or sprite names. The text getters pass keys to InGameMessageTable and fall back to type 1,
 * while the icon and background getters fall back to type 0. GetTypePetLibrary lists the entries
 * of one type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

public class PetLibraryProperty : BaseProperty
{
    /// <summary>
    /// GetTypePetLibrary groups entries by this value.
    /// </summary>
    [XmlAttribute("Type")]
    public int Type;

    /// <summary>
    /// PetSetRewardProperty reads this to turn a library entry into a pet index.
    /// </summary>
    [XmlAttribute("PetIndex")]
    public int PetIndex;
}

[XmlRoot("PetLibraryTable")]
public class PetLibraryTable : Table<PetLibraryTable, PetLibraryProperty>
{
    /// <summary>
    /// Thirteen named types numbered 0 to 12, followed by Max at 13.
    /// </summary>
    public enum PETTYPE
    {
        type0,
        type1,
        type2,
        type3,
        type4,
        type5,
        type6,
        type7,
        type8,
        type9,
        type10,
        type11,
        type12,
        Max
    }

    #region Dictionary
    /// <summary>
    /// Each is created on first access by its property below and then reused for the rest of the
    /// program's life.
    /// </summary>
    static Dictionary<int, string> m_PetTypeArea;
    static Dictionary<int, string> m_PetTypeAreaText;
    static Dictionary<int, string> m_PetTypeIcon;
    static Dictionary<int, string> m_PetTypeBG;

    /// <summary>
    /// Keys 0 to 12, each mapped to an InGameMessageTable key for the area name.
    /// </summary>
    static Dictionary<int, string> PetTypeArea
    {
        get
        {
            if (m_PetTypeArea == null)
            {
                m_PetTypeArea = new Dictionary<int, string>();
                m_PetTypeArea.Add(0, "PET_AREA_TYPE_00");
                m_PetTypeArea.Add(1, "PET_AREA_TYPE_01");
                m_PetTypeArea.Add(2, "PET_AREA_TYPE_02");
                m_PetTypeArea.Add(3, "PET_AREA_TYPE_03");
                m_PetTypeArea.Add(4, "PET_AREA_TYPE_04");
                m_PetTypeArea.Add(5, "PET_AREA_TYPE_05");
                m_PetTypeArea.Add(6, "PET_AREA_TYPE_06");
                m_PetTypeArea.Add(7, "PET_AREA_TYPE_07");
                m_PetTypeArea.Add(8, "PET_AREA_TYPE_08");
                m_PetTypeArea.Add(9, "PET_AREA_TYPE_09");
                m_PetTypeArea.Add(10, "PET_AREA_TYPE_10");
                m_PetTypeArea.Add(11, "PET_AREA_TYPE_11");
                m_PetTypeArea.Add(12, "PET_AREA_TYPE_12");
            }

            return m_PetTypeArea;
        }
    }

    /// <summary>
    /// Keys 0 to 12, mapped to message keys for the area story.
    /// </summary>
    static Dictionary<int, string> PetTypeAreaText
    {
        get
        {
            if (m_PetTypeAreaText == null)
            {
                m_PetTypeAreaText = new Dictionary<int, string>();
                m_PetTypeAreaText.Add(0, "PET_AREA_TYPE_TEXT_00");
                m_PetTypeAreaText.Add(1, "PET_AREA_TYPE_TEXT_01");
                m_PetTypeAreaText.Add(2, "PET_AREA_TYPE_TEXT_02");
                m_PetTypeAreaText.Add(3, "PET_AREA_TYPE_TEXT_03");
                m_PetTypeAreaText.Add(4, "PET_AREA_TYPE_TEXT_04");
                m_PetTypeAreaText.Add(5, "PET_AREA_TYPE_TEXT_05");
                m_PetTypeAreaText.Add(6, "PET_AREA_TYPE_TEXT_06");
                m_PetTypeAreaText.Add(7, "PET_AREA_TYPE_TEXT_07");
                m_PetTypeAreaText.Add(8, "PET_AREA_TYPE_TEXT_08");
                m_PetTypeAreaText.Add(9, "PET_AREA_TYPE_TEXT_09");
                m_PetTypeAreaText.Add(10, "PET_AREA_TYPE_TEXT_10");
                m_PetTypeAreaText.Add(11, "PET_AREA_TYPE_TEXT_11");
                m_PetTypeAreaText.Add(12, "PET_AREA_TYPE_TEXT_12");
            }

            return m_PetTypeAreaText;
        }
    }

    /// <summary>
    /// Keys 0 to 12, mapped to icon names that are returned as plain strings.
    /// </summary>
    static Dictionary<int, string> PetTypeIcon
    {
        get
        {
            if (m_PetTypeIcon == null)
            {
                m_PetTypeIcon = new Dictionary<int, string>();
                m_PetTypeIcon.Add(0, "StageIcon00");
                m_PetTypeIcon.Add(1, "StageIcon01");
                m_PetTypeIcon.Add(2, "StageIcon02");
                m_PetTypeIcon.Add(3, "StageIcon03");
                m_PetTypeIcon.Add(4, "StageIcon04");
                m_PetTypeIcon.Add(5, "StageIcon05");
                m_PetTypeIcon.Add(6, "StageIcon06");
                m_PetTypeIcon.Add(7, "StageIcon07");
                m_PetTypeIcon.Add(8, "StageIcon08");
                m_PetTypeIcon.Add(9, "StageIcon09");
                m_PetTypeIcon.Add(10, "StageIcon10");
                m_PetTypeIcon.Add(11, "StageIcon11");
                m_PetTypeIcon.Add(12, "StageIcon12");
            }

            return m_PetTypeIcon;
        }
    }

    /// <summary>
    /// Only keys 0 to 7 are present, so types 8 to 12 fall back in GetAreaBG.
    /// </summary>
    static Dictionary<int, string> PetTypeBG
    {
        get
        {
            if (m_PetTypeBG == null)
            {
                m_PetTypeBG = new Dictionary<int, string>();

                m_PetTypeBG.Add(0, "Leader_BG00");
                m_PetTypeBG.Add(1, "Leader_BG01");
                m_PetTypeBG.Add(2, "Leader_BG02");
                m_PetTypeBG.Add(3, "Leader_BG03");
                m_PetTypeBG.Add(4, "Leader_BG04");
                m_PetTypeBG.Add(5, "Leader_BG05");
                m_PetTypeBG.Add(6, "Leader_BG06");
                m_PetTypeBG.Add(7, "Leader_BG07");

            }

            return m_PetTypeBG;
        }
    }
    #endregion

    #region StaticType타입얻기
    /// <summary>
    /// A known type whose message exists returns that text. A known type with no message, or an
    /// unknown type, returns the text for type 1. Example: 20 is not a key, so it yields the text
    /// for PET_AREA_TYPE_01. If type 1's message is also missing, reading .text throws
    /// NullReferenceException.
    /// </summary>
    public static string GetAreaText(int Type)
    {
        if (PetTypeArea.ContainsKey(Type))
        {
            if (InGameMessageTable.GetProperty(PetTypeArea[Type]) == null)
            {
                return InGameMessageTable.GetProperty(PetTypeArea[1]).text;
            }
            return InGameMessageTable.GetProperty(PetTypeArea[Type]).text;
        }

        return InGameMessageTable.GetProperty(PetTypeArea[1]).text;
    }

    /// <summary>
    /// Same fallback rules as GetAreaText, using the story keys.
    /// </summary>
    public static string GetAreaStory(int Type)
    {
        if (PetTypeAreaText.ContainsKey(Type))
        {
            if (InGameMessageTable.GetProperty(PetTypeAreaText[Type]) == null)
            {
                return InGameMessageTable.GetProperty(PetTypeAreaText[1]).text;
            }
            return InGameMessageTable.GetProperty(PetTypeAreaText[Type]).text;
        }
        return InGameMessageTable.GetProperty(PetTypeAreaText[1]).text;
    }

    /// <summary>
    /// Unknown types return the type-0 icon name; no message lookup is done.
    /// </summary>
    public static string GetAreaIcon(int Type)
    {
        if (PetTypeIcon.ContainsKey(Type))
        {
            return PetTypeIcon[Type];
        }
        return PetTypeIcon[0];
    }

    /// <summary>
    /// Example: 10 is not a key here, so it returns Leader_BG00, even though GetAreaIcon(10)
    /// returns StageIcon10.
    /// </summary>
    public static string GetAreaBG(int Type)
    {
        if (PetTypeBG.ContainsKey(Type))
        {
            return PetTypeBG[Type];
        }
        return PetTypeBG[0];
    }
    #endregion

    #region XML

    [XmlArray("PetLibraryItems")]
    [XmlArrayItem("PetLibraryItem")]
    public PetLibraryProperty[] PetLibraryList
    {
        get
        {
            return DataList;
        }
        set
        {
            DataList = value;
        }
    }
    #endregion

    /// <summary>
    /// FindAll returns a new list, which is empty when no entry has that Type, so callers never get
    /// null.
    /// </summary>
    public static List<PetLibraryProperty> GetTypePetLibrary( int Type )
    {
        var _resultList = TableList.FindAll(rx => rx.Type == Type);
        return _resultList;
    }
}
