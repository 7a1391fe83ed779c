/*
 * Holds per-item equipment data read from XML, plus static helpers that turn that data into stat
 * totals and UI text. Each EquipItemInfoProperty row carries a fixed stat (FixType and
 * FixTypeStat) and per-type values that Stats lays into an array indexed by ItemAttribute_Type.
 * GetItemStat adds the fixed stat to the values picked by an item's random option slots.
 * SetSetItemEffect counts equipped pieces per set and looks up the piece count in
 * EquipItemSetTable. The text helpers resolve names through InGameMessageTable keys, and
 * GetRareColor reads a static map that only the EquipItemInfoTable constructor fills.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// One equipment row; fields are bound to the XML attributes named in their attributes, and the two
/// array properties are derived views over those fields.
/// </summary>
public class EquipItemInfoProperty : BaseProperty
{
    [XmlAttribute("Icon_Name")]
    public string IconName;

    [XmlAttribute("SlotNumber")]
    public int SlotNumber;

    [XmlAttribute("Star")]
    public int Star;

    [XmlAttribute("SetID")]
    public int SetID;

    #region ItemStat

    /// <summary>
    /// Array indexed by (int)ItemAttribute_Type, built on first read from the nine per-type fields;
    /// every other slot stays 0. Later changes to those fields do not reach the cached array, and
    /// any type used as an index must be below 15 or the read throws IndexOutOfRangeException.
    /// </summary>
    public float[] Stats
    {
        get
        {
            if (m_Stats == null)
            {
                m_Stats = new float[15];

                m_Stats[(int)ItemAttribute_Type.HP_Rate] = HP_Rate;
                m_Stats[(int)ItemAttribute_Type.HP_RECOVER] = HP_RECOVER;
                m_Stats[(int)ItemAttribute_Type.HP_RECOVER_Rate] = HP_RECOVER_Rate;
                m_Stats[(int)ItemAttribute_Type.Attack_Rate] = Attack_Rate;
                m_Stats[(int)ItemAttribute_Type.Defence_Rate] = Defence_Rate;
                m_Stats[(int)ItemAttribute_Type.Critical_Rate] = Critical_Rate;
                m_Stats[(int)ItemAttribute_Type.Evasion_Rate] = Evasion_Rate;
                m_Stats[(int)ItemAttribute_Type.Attack_Speed] = Attack_Speed;
                m_Stats[(int)ItemAttribute_Type.Move_Speed] = Move_Speed;
            }

            return m_Stats;
        }
    }

    private float[] m_Stats = null;

    /// <summary>
    /// The fixed stat type, stored as the int value of an ItemAttribute_Type, with its amount in
    /// FixTypeStat; both GetItemStat overloads read this pair.
    /// </summary>
    [XmlAttribute("FixType")]
    public int FixType;

    [XmlAttribute("FixTypeStat")]
    public float FixTypeStat;

    [XmlAttribute("HP_Rate")]
    public float HP_Rate;
    [XmlAttribute("HP_RECOVER")]
    public float HP_RECOVER;
    [XmlAttribute("HP_RECOVER_Rate")]
    public float HP_RECOVER_Rate;
    [XmlAttribute("Attack_Rate")]
    public float Attack_Rate;
    [XmlAttribute("Defence_Rate")]
    public float Defence_Rate;
    [XmlAttribute("Critical_Rate")]
    public float Critical_Rate;
    [XmlAttribute("Evasion_Rate")]
    public float Evasion_Rate;
    [XmlAttribute("Attack_Speed")]
    public float Attack_Speed;
    [XmlAttribute("Move_Speed")]
    public float Move_Speed;

    [XmlAttribute("S_SkillID")]
    public int S_SkillID;

    [XmlAttribute("S_SkillRate")]
    public float S_SkillRate;

    [XmlAttribute("NextEnchantIndex")]
    public int NextEnchantIndex;

    [XmlAttribute("EnchantLevel")]
    public int EnchantLevel;

    [XmlAttribute("UnEquipPrice")]
    public int UnEquipPrice;

    #endregion

    [XmlAttribute("Rare")]
    public int Rare;

    /// <summary>
    /// Cache behind FixRandomStats, null until its first read.
    /// </summary>
    private float[] m_FixRandomStats = null;

    #region ItemStats

    [XmlAttribute("Fix_HP_Rate")]
    public float Fix_HP_Rate;
    [XmlAttribute("Fix_HP_RECOVER")]
    public float Fix_HP_RECOVER;
    [XmlAttribute("Fix_HP_RECOVER_Rate")]
    public float Fix_HP_RECOVER_Rate;
    [XmlAttribute("Fix_Attack_Rate")]
    public float Fix_Attack_Rate;
    [XmlAttribute("Fix_Defence_Rate")]
    public float Fix_Defence_Rate;

    /// <summary>
    /// Same layout as Stats but filled from the five Fix_ fields; the other ten slots stay 0, and
    /// the array is built only once.
    /// </summary>
    public float[] FixRandomStats
    {
        get
        {
            if (m_FixRandomStats == null)
            {
                m_FixRandomStats = new float[15];

                m_FixRandomStats[(int)ItemAttribute_Type.HP_Rate] = Fix_HP_Rate;
                m_FixRandomStats[(int)ItemAttribute_Type.HP_RECOVER] = Fix_HP_RECOVER;
                m_FixRandomStats[(int)ItemAttribute_Type.HP_RECOVER_Rate] = Fix_HP_RECOVER_Rate;
                m_FixRandomStats[(int)ItemAttribute_Type.Attack_Rate] = Fix_Attack_Rate;
                m_FixRandomStats[(int)ItemAttribute_Type.Defence_Rate] = Fix_Defence_Rate;
            }

            return m_FixRandomStats;
        }
    }

    #endregion
}

[XmlRoot("EquipItemInfoTable")]
public class EquipItemInfoTable : Table<EquipItemInfoTable, EquipItemInfoProperty>
{
    /// <summary>
    /// Maps rarity to a bracketed hex color string. It is static but rebuilt by each constructor
    /// call, so GetRareColor throws NullReferenceException if no table instance has been
    /// constructed yet.
    /// </summary>
    private static Dictionary<int, string> m_RareColor;

    #region constant
    /// <summary>
    /// Number of random option slots read from ItemInfo.m_RandomOpType by both GetItemStat
    /// overloads; that array needs at least this many entries.
    /// </summary>
    public const int MAXTYPE = 2;
    #endregion

    /// <summary>
    /// Rebuilding replaces any earlier map, so constructing several instances still leaves the same
    /// five entries, keyed 1 to 5.
    /// </summary>
    public EquipItemInfoTable()
    {
        m_RareColor = new Dictionary<int, string>();
        m_RareColor.Clear();

        m_RareColor.Add(1, "[FFFFFF]");
        m_RareColor.Add(2, "[008000]");
        m_RareColor.Add(3, "[1E90FF]");
        m_RareColor.Add(4, "[9932CC]");
        m_RareColor.Add(5, "[FF8C00]");
    }

    /// <summary>
    /// XML binding for the row array; reads and writes go straight to the base DataList.
    /// </summary>
    [XmlArray("EquipItemInfos")]
    [XmlArrayItem("EquipItemInfo")]
    public EquipItemInfoProperty[] EquipItemList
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

    /// <summary>
    /// Clears setitmelist, then appends each set ID once per full set worn. Items with no row or
    /// with SetID 0 are skipped, and sets with no EquipItemSetProperty row are ignored. Example:
    /// five items of set 7 whose SetCount is 2 give 5 / 2 = 2 by integer division, so 7 is added
    /// twice; a single item gives 0 and adds nothing. A SetCount of 0 throws DivideByZeroException.
    /// </summary>
    static public void SetSetItemEffect(ref List<int> setitmelist, List<ItemInfo> list)
    {
        setitmelist.Clear();
        Dictionary<int, int> countlist = new Dictionary<int, int>();
        for (int i = 0; i < list.Count; i++)
        {
            int newCount = 0;
            EquipItemInfoProperty lp = GetProperty(list[i].Index);
            if (lp == null)
                continue;

            if (lp.SetID == 0)
                continue;

            if (countlist.ContainsKey(lp.SetID))
            {
                countlist[lp.SetID]++;
            }
            else
            {
                // newCount is always 1 here, so a set's first item starts its count at 1.
                newCount++;
                countlist.Add(lp.SetID, newCount);
            }
        }
        foreach (int i in countlist.Keys)
        {
            EquipItemSetProperty lp = EquipItemSetTable.GetProperty(i);
            if (lp == null)
                continue;

            int lcount = countlist[i] / lp.SetCount;
            for (int j = 0; j < lcount; j++)
            {
                setitmelist.Add(i);
            }
        }

        countlist.Clear();
        countlist = null;
    }

    /// <summary>
    /// A rarity outside 1 to 5 falls back to the rarity-1 string.
    /// </summary>
    static public string GetRareColor(int rare)
    {
        if (m_RareColor.ContainsKey(rare))
        {
            return m_RareColor[rare];
        }
        return m_RareColor[1];
    }

    /// <summary>
    /// Maps rarity 1 to 5 to its message text; any other value returns an empty string.
    /// </summary>
    static public string GetRareStr(int rare)
    {
        string szStr = string.Empty;

        switch (rare)
        {
            case 1:
                szStr = InGameMessageTable.GetProperty("NOMAL_EQUIP_ITEM").text;
                break;
            case 2:
                szStr = InGameMessageTable.GetProperty("MAGIC_EQUIP_ITEM").text;
                break;
            case 3:
                szStr = InGameMessageTable.GetProperty("UNIQUE_EQUIP_ITEM").text;
                break;
            case 4:
                szStr = InGameMessageTable.GetProperty("HERO_EQUIP_ITEM").text;
                break;
            case 5:
                szStr = InGameMessageTable.GetProperty("LEGEND_EQUIP_ITEM").text;
                break;
        }
        return szStr;
    }

    /// <summary>
    /// Joins the name and the formatted value; for example, Attack_Rate with 12.5 gives the
    /// ATTACKRATE text followed by : 12.5%.
    /// </summary>
    static public string GetStatStr(ItemAttribute_Type Type, float state)
    {
        return string.Format("{0} : {1}", GetStatStr(Type), GetOnlyStatStr(Type, state));
    }

    /// <summary>
    /// Appends % only for the six listed rate types. Move_Speed, HP_RECOVER_Rate and every point
    /// type print the bare number, so 3 stays 3.
    /// </summary>
    static public string GetOnlyStatStr(ItemAttribute_Type Type, float state)
    {
        bool isPercent = false;
        if (Type == ItemAttribute_Type.Attack_Rate ||
            Type == ItemAttribute_Type.Defence_Rate ||
            Type == ItemAttribute_Type.HP_Rate ||
            Type == ItemAttribute_Type.Critical_Rate ||
            Type == ItemAttribute_Type.Evasion_Rate ||
            Type == ItemAttribute_Type.Attack_Speed)
        {
            isPercent = true;
        }

        if (isPercent)
        {
            return string.Format("{0}%", state);
        }
        else
        {
            return string.Format("{0}", state);
        }
    }

    /// <summary>
    /// Looks up the display name by message key. A type with no case, or a key whose text is empty,
    /// falls back to the ATTACK text, so the result is empty only if that text is empty too.
    /// </summary>
    static public string GetStatStr(ItemAttribute_Type Type)
    {
        string szStr = string.Empty;

        switch (Type)
        {
            case ItemAttribute_Type.Attack:
                szStr = InGameMessageTable.GetProperty("ATTACK").text;
                break;
            case ItemAttribute_Type.Defend:
                szStr = InGameMessageTable.GetProperty("DEFENCE").text;
                break;
            case ItemAttribute_Type.Critical_Rate:
                szStr = InGameMessageTable.GetProperty("CRITICAL").text;
                break;
            case ItemAttribute_Type.Evasion_Rate:
                szStr = InGameMessageTable.GetProperty("AGILITY").text;
                break;
            case ItemAttribute_Type.HP_Point:
                szStr = InGameMessageTable.GetProperty("HP").text;
                break;
            case ItemAttribute_Type.MP_Point:
                szStr = InGameMessageTable.GetProperty("MP").text;
                break;
            case ItemAttribute_Type.Move_Speed:
                szStr = InGameMessageTable.GetProperty("MOVESPEED").text;
                break;
            case ItemAttribute_Type.HP_RECOVER:
                szStr = InGameMessageTable.GetProperty("HPRECOVER").text;
                break;
            case ItemAttribute_Type.MP_RECOVER:
                szStr = InGameMessageTable.GetProperty("MPRECOVER").text;
                break;
            case ItemAttribute_Type.Attack_Rate:
                szStr = InGameMessageTable.GetProperty("ATTACKRATE").text;
                break;
            case ItemAttribute_Type.Defence_Rate:
                szStr = InGameMessageTable.GetProperty("DEFENCERATE").text;
                break;
            case ItemAttribute_Type.Attack_Speed:
                szStr = InGameMessageTable.GetProperty("ATTACKSPEED").text;
                break;
            case ItemAttribute_Type.HP_Rate:
                szStr = InGameMessageTable.GetProperty("HPRATE").text;
                break;
            case ItemAttribute_Type.HP_RECOVER_Rate:
                szStr = InGameMessageTable.GetProperty("HPRECOVERRATE").text;
                break;
        }
        if (string.IsNullOrEmpty(szStr))
        {
            szStr = InGameMessageTable.GetProperty("ATTACK").text;
        }
        return szStr;
    }

    /// <summary>
    /// Writes the label as name +value, adding % for Critical_Rate, Evasion_Rate, Attack_Rate,
    /// Defence_Rate, Attack_Speed and HP_Rate. Types with no case fall back to the ATTACK name.
    /// </summary>
    static public void SetLabelStatStr(UILabel LabelText, ItemAttribute_Type Type, float Point)
    {
        string szStr = string.Empty;

        switch (Type)
        {
            case ItemAttribute_Type.Attack:
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("ATTACK").text, Point);
                break;
            case ItemAttribute_Type.Defend:
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("DEFENCE").text, Point);
                break;
            case ItemAttribute_Type.Critical_Rate:
                szStr = string.Format("{0} +{1}%", InGameMessageTable.GetProperty("CRITICAL").text, Point);
                break;
            case ItemAttribute_Type.Evasion_Rate:
                szStr = string.Format("{0} +{1}%", InGameMessageTable.GetProperty("AGILITY").text, Point);
                break;
            case ItemAttribute_Type.HP_Point:
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("HP").text, Point);
                break;
            case ItemAttribute_Type.MP_Point:
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("MP").text, Point);
                break;
            case ItemAttribute_Type.Move_Speed:
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("MOVESPEED").text, Point);
                break;
            case ItemAttribute_Type.HP_RECOVER:
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("HPRECOVER").text, Point);
                break;
            case ItemAttribute_Type.MP_RECOVER:
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("MPRECOVER").text, Point);
                break;
            case ItemAttribute_Type.Attack_Rate:
                szStr = string.Format("{0} +{1}%", InGameMessageTable.GetProperty("ATTACKRATE").text, Point);
                break;
            case ItemAttribute_Type.Defence_Rate:
                szStr = string.Format("{0} +{1}%", InGameMessageTable.GetProperty("DEFENCERATE").text, Point);
                break;
            case ItemAttribute_Type.Attack_Speed:
                szStr = string.Format("{0} +{1}%", InGameMessageTable.GetProperty("ATTACKSPEED").text, Point);
                break;
            case ItemAttribute_Type.HP_Rate:
                szStr = string.Format("{0} +{1}%", InGameMessageTable.GetProperty("HPRATE").text, Point);
                break;
            case ItemAttribute_Type.HP_RECOVER_Rate:
                // HP_RECOVER_Rate gets no % here, the same as in GetOnlyStatStr.
                szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("HPRECOVERRATE").text, Point);
                break;
        }
        if (string.IsNullOrEmpty(szStr))
        {
            szStr = string.Format("{0} +{1}", InGameMessageTable.GetProperty("ATTACK").text, Point);
        }
        LabelText.text = szStr;
    }

    /// <summary>
    /// Formats only the value, adding % for the six rate types. A leading + is added only when
    /// Point is above 0 and IsPlus is true; negative values keep their own minus sign and 0 gets no
    /// sign. For example, 5 with IsPlus gives +5, and -5 gives -5.
    /// </summary>
    static public void SetLabelStatPoint(UILabel LabelText, ItemAttribute_Type Type, float Point, bool IsPlus)
    {
        string szStr = string.Empty;
        switch (Type)
        {
            case ItemAttribute_Type.Critical_Rate:
            case ItemAttribute_Type.Evasion_Rate:
            case ItemAttribute_Type.Attack_Rate:
            case ItemAttribute_Type.Defence_Rate:
            case ItemAttribute_Type.Attack_Speed:
            case ItemAttribute_Type.HP_Rate:
                szStr = string.Format("{0}%", Point);
                break;
            case ItemAttribute_Type.Attack:
            case ItemAttribute_Type.Defend:
            case ItemAttribute_Type.HP_Point:
            case ItemAttribute_Type.MP_Point:
            case ItemAttribute_Type.Move_Speed:
            case ItemAttribute_Type.HP_RECOVER:
            case ItemAttribute_Type.MP_RECOVER:
            case ItemAttribute_Type.HP_RECOVER_Rate:
                szStr = string.Format("{0}", Point);
                break;
        }
        // Types with no case still get the bare number.
        if (string.IsNullOrEmpty(szStr))
        {
            szStr = string.Format("{0}", Point);
        }

        if (Point > 0.0f)
        {
            if (IsPlus)
            {
                szStr = string.Format("+{0}", szStr);
            }
            else
            {
                szStr = string.Format("{0}", szStr);
            }
        }
        LabelText.text = szStr;
    }

    /// <summary>
    /// Totals one stat on one item: FixTypeStat when FixType equals itemtype, plus Stats[itemtype]
    /// once for each of the first MAXTYPE random option slots set to itemtype. Example: FixType
    /// Attack_Rate with FixTypeStat 10, slots [Attack_Rate, NONE] and Attack_Rate 5 give 10 + 5 =
    /// 15; if both slots held Attack_Rate the total would be 20. A null item or Index 0 returns 0.
    /// </summary>
    static public float GetItemStat(ItemInfo itemInfo, ItemAttribute_Type itemtype)
    {
        if (itemInfo == null)
            return 0;
        if (itemInfo.Index == 0)
            return 0.0f;

        float total = 0.0f;
        EquipItemInfoProperty lp = GetProperty(itemInfo.Index);

        if (lp.FixType == (int)itemtype)
            total += lp.FixTypeStat;

        for (int i = 0; i < MAXTYPE; ++i)
        {
            if (itemInfo.m_RandomOpType[i] == (int)itemtype)
            {
                total += lp.Stats[(int)itemtype];
            }
        }

        return total;
    }

    /// <summary>
    /// Adds one item's stats into the caller's dictionary, so calling it for each equipped item
    /// builds a running total. The fixed stat goes under whatever type FixType holds. Random slots
    /// set to NONE are skipped, and every other slot adds that type's value from Stats. An item
    /// with no row leaves the dictionary unchanged.
    /// </summary>
    static public void GetItemStat(ItemInfo iteminfo, ref Dictionary<ItemAttribute_Type, float> list)
    {
        EquipItemInfoProperty lp = GetProperty(iteminfo.Index);
        if (lp == null)
        {
            return;
        }

        ItemAttribute_Type lType = (ItemAttribute_Type)lp.FixType;

        if (list.ContainsKey(lType))
        {
            list[lType] += lp.FixTypeStat;
        }
        else
        {
            list.Add(lType, lp.FixTypeStat);
        }

        for (int i = 0; i < MAXTYPE; ++i)
        {
            ItemAttribute_Type LRandomOpType = (ItemAttribute_Type)iteminfo.m_RandomOpType[i];

            if (LRandomOpType == ItemAttribute_Type.NONE)
                continue;

            float stat = lp.Stats[(int)LRandomOpType];

            if (list.ContainsKey(LRandomOpType))
            {
                list[LRandomOpType] += stat;
            }
            else
            {
                list.Add(LRandomOpType, stat);
            }
        }
    }

    /// <summary>
    /// Shows the name and total for one stat, or hides both labels when the item is null, its Index
    /// is 0 or the type is NONE. Only Critical_Rate and Evasion_Rate get a % suffix here, unlike
    /// GetOnlyStatStr.
    /// </summary>
    static public void SetItemLabel(UILabel labelname, UILabel labelstat, ItemInfo itemInfo, ItemAttribute_Type itemtype)
    {
        if (itemInfo == null || itemtype == ItemAttribute_Type.NONE)
        {
            labelname.gameObject.SetActive(false);
            labelstat.gameObject.SetActive(false);
            return;
        }

        if (itemInfo.Index == 0)
        {
            labelname.gameObject.SetActive(false);
            labelstat.gameObject.SetActive(false);
            return;
        }

        labelname.gameObject.SetActive(true);
        labelstat.gameObject.SetActive(true);

        labelname.text = string.Format("{0}", GetStatStr(itemtype));
        labelstat.text = string.Format("{0}{1}", GetItemStat(itemInfo, itemtype), (itemtype == ItemAttribute_Type.Critical_Rate || itemtype == ItemAttribute_Type.Evasion_Rate) ? "%" : string.Empty);
    }

    /// <summary>
    /// The label is hidden first so that every early return leaves it hidden. It is shown only when
    /// the item's row has a nonzero S_SkillID, using the skill text from DamageConditionTable.
    /// </summary>
    static public void SetSkillLabel(UILabel label, ItemInfo itemInfo)
    {
        label.gameObject.SetActive(false);

        if (itemInfo == null)
            return;

        if (itemInfo.Index == 0)
            return;

        EquipItemInfoProperty lp = GetProperty(itemInfo.Index);
        if (lp.S_SkillID == 0)
            return;

        DamageConditionProperty LProperty = DamageConditionTable.GetProperty(lp.S_SkillID);

        label.text = string.Format("{0} : {1}", InGameMessageTable.GetProperty("Skill").text, LProperty.m_SkillText);
        label.gameObject.SetActive(true);
    }

    /// <summary>
    /// Names the four equip positions from message keys; any other position returns an empty
    /// string.
    /// </summary>
    static public string GetEquipSlot(ItemInfo.e_ItemEquipPos type)
    {
        string szStr = string.Empty;
        switch (type)
        {
            case ItemInfo.e_ItemEquipPos.EQUIP_ONE:
                szStr = InGameMessageTable.GetProperty("INVEN_ATT").text;
                break;
            case ItemInfo.e_ItemEquipPos.EQUIP_TWO:
                szStr = InGameMessageTable.GetProperty("INVEN_DEF").text;
                break;
            case ItemInfo.e_ItemEquipPos.EQUIP_THREE:
                szStr = InGameMessageTable.GetProperty("INVEN_ACC").text;
                break;
            case ItemInfo.e_ItemEquipPos.EQUIP_FOUR:
                szStr = InGameMessageTable.GetProperty("INVEN_CAP").text;
                break;
        }
        return szStr;
    }
}
