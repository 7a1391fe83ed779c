/*
 * Holds per-item enchant data read from XML: fifty float attributes forming ten steps of five
 * values each, and ten cost attributes, one per step. On first access the two array properties
 * gather these fields into a 10×5 float table and a 10-entry cost array, then cache them.
 * EnchantValue and EnchantMoney look values up in those arrays and return uint.MaxValue for a step
 * past the last one. EnchantTable supplies the step limit and exposes the rows as the Enchants
 * list.
 */
using UnityEngine;
using System.Xml.Serialization;

public class EnchantProperty : BaseProperty
{
    /// <summary>
    /// Row is the step and column is the value number. Rows are sized from ENCHANT_MAX_STEP, giving
    /// ten rows to match the ten groups filled below. The table is built once and cached, so later
    /// changes to the Enchant fields are not reflected.
    /// </summary>
    public float[,] ArryEnchant
    {
        get
        {
            if (m_enchant == null)
            {
                m_enchant = new float[(int)EnchantTable.ENCHANT_MAX_STEP + 1, 5];
                // XML attribute EnchantN_k lands in row N; for example, attribute "Enchant3_3" is
                // field Enchant4_3 and sits at [3, 2].
                m_enchant[0, 0] = Enchant1;
                m_enchant[0, 1] = Enchant1_2;
                m_enchant[0, 2] = Enchant1_3;
                m_enchant[0, 3] = Enchant1_4;
                m_enchant[0, 4] = Enchant1_5;

                m_enchant[1, 0] = Enchant2;
                m_enchant[1, 1] = Enchant2_2;
                m_enchant[1, 2] = Enchant2_3;
                m_enchant[1, 3] = Enchant2_4;
                m_enchant[1, 4] = Enchant2_5;

                m_enchant[2, 0] = Enchant3;
                m_enchant[2, 1] = Enchant3_2;
                m_enchant[2, 2] = Enchant3_3;
                m_enchant[2, 3] = Enchant3_4;
                m_enchant[2, 4] = Enchant3_5;

                m_enchant[3, 0] = Enchant4;
                m_enchant[3, 1] = Enchant4_2;
                m_enchant[3, 2] = Enchant4_3;
                m_enchant[3, 3] = Enchant4_4;
                m_enchant[3, 4] = Enchant4_5;

                m_enchant[4, 0] = Enchant5;
                m_enchant[4, 1] = Enchant5_2;
                m_enchant[4, 2] = Enchant5_3;
                m_enchant[4, 3] = Enchant5_4;
                m_enchant[4, 4] = Enchant5_5;

                m_enchant[5, 0] = Enchant6;
                m_enchant[5, 1] = Enchant6_2;
                m_enchant[5, 2] = Enchant6_3;
                m_enchant[5, 3] = Enchant6_4;
                m_enchant[5, 4] = Enchant6_5;

                m_enchant[6, 0] = Enchant7;
                m_enchant[6, 1] = Enchant7_2;
                m_enchant[6, 2] = Enchant7_3;
                m_enchant[6, 3] = Enchant7_4;
                m_enchant[6, 4] = Enchant7_5;

                m_enchant[7, 0] = Enchant8;
                m_enchant[7, 1] = Enchant8_2;
                m_enchant[7, 2] = Enchant8_3;
                m_enchant[7, 3] = Enchant8_4;
                m_enchant[7, 4] = Enchant8_5;

                m_enchant[8, 0] = Enchant9;
                m_enchant[8, 1] = Enchant9_2;
                m_enchant[8, 2] = Enchant9_3;
                m_enchant[8, 3] = Enchant9_4;
                m_enchant[8, 4] = Enchant9_5;

                m_enchant[9, 0] = Enchant10;
                m_enchant[9, 1] = Enchant10_2;
                m_enchant[9, 2] = Enchant10_3;
                m_enchant[9, 3] = Enchant10_4;
                m_enchant[9, 4] = Enchant10_5;
            }
            return m_enchant;
        }        
    }

    /// <summary>
    /// One cost per step, built on first read and cached like ArryEnchant.
    /// </summary>
    public uint[] ArryEnchantMoney
    {
        get
        {
            if (m_enchantMoney == null)
            {
                m_enchantMoney = new uint[(int)EnchantTable.ENCHANT_MAX_STEP + 1];
                // Cost attributes are numbered from 1, so "Enchant1Money" is index 0 and
                // "Enchant10Money" is index 9, one off from the float attributes.
                m_enchantMoney[0] = EnchantMoney1;
                m_enchantMoney[1] = EnchantMoney2;
                m_enchantMoney[2] = EnchantMoney3;
                m_enchantMoney[3] = EnchantMoney4;
                m_enchantMoney[4] = EnchantMoney5;
                m_enchantMoney[5] = EnchantMoney6;
                m_enchantMoney[6] = EnchantMoney7;
                m_enchantMoney[7] = EnchantMoney8;
                m_enchantMoney[8] = EnchantMoney9;
                m_enchantMoney[9] = EnchantMoney10;
            }
            return m_enchantMoney;
        }
    }

    [XmlIgnore] private float[,] m_enchant;
    [XmlIgnore] private uint[] m_enchantMoney;

    /// <summary>
    /// Attribute numbers start at 0 while field numbers start at 1. A missing attribute leaves the
    /// value at 0.
    /// </summary>
    [XmlAttribute("Enchant0")] public float Enchant1 = 0;
    [XmlAttribute("Enchant0_2")] public float Enchant1_2 = 0;
    [XmlAttribute("Enchant0_3")] public float Enchant1_3 = 0;
    [XmlAttribute("Enchant0_4")] public float Enchant1_4 = 0;
    [XmlAttribute("Enchant0_5")] public float Enchant1_5 = 0;

    [XmlAttribute("Enchant1")] public float Enchant2 = 0;
    [XmlAttribute("Enchant1_2")] public float Enchant2_2 = 0;
    [XmlAttribute("Enchant1_3")] public float Enchant2_3 = 0;
    [XmlAttribute("Enchant1_4")] public float Enchant2_4 = 0;
    [XmlAttribute("Enchant1_5")] public float Enchant2_5 = 0;

    [XmlAttribute("Enchant2")] public float Enchant3 = 0;
    [XmlAttribute("Enchant2_2")] public float Enchant3_2 = 0;
    [XmlAttribute("Enchant2_3")] public float Enchant3_3 = 0;
    [XmlAttribute("Enchant2_4")] public float Enchant3_4 = 0;
    [XmlAttribute("Enchant2_5")] public float Enchant3_5 = 0;

    [XmlAttribute("Enchant3")] public float Enchant4 = 0;
    [XmlAttribute("Enchant3_2")] public float Enchant4_2 = 0;
    [XmlAttribute("Enchant3_3")] public float Enchant4_3 = 0;
    [XmlAttribute("Enchant3_4")] public float Enchant4_4 = 0;
    [XmlAttribute("Enchant3_5")] public float Enchant4_5 = 0;

    [XmlAttribute("Enchant4")] public float Enchant5 = 0;
    [XmlAttribute("Enchant4_2")] public float Enchant5_2 = 0;
    [XmlAttribute("Enchant4_3")] public float Enchant5_3 = 0;
    [XmlAttribute("Enchant4_4")] public float Enchant5_4 = 0;
    [XmlAttribute("Enchant4_5")] public float Enchant5_5 = 0;

    [XmlAttribute("Enchant5")] public float Enchant6 = 0;
    [XmlAttribute("Enchant5_2")] public float Enchant6_2 = 0;
    [XmlAttribute("Enchant5_3")] public float Enchant6_3 = 0;
    [XmlAttribute("Enchant5_4")] public float Enchant6_4 = 0;
    [XmlAttribute("Enchant5_5")] public float Enchant6_5 = 0;

    [XmlAttribute("Enchant6")] public float Enchant7 = 0;
    [XmlAttribute("Enchant6_2")] public float Enchant7_2 = 0;
    [XmlAttribute("Enchant6_3")] public float Enchant7_3 = 0;
    [XmlAttribute("Enchant6_4")] public float Enchant7_4 = 0;
    [XmlAttribute("Enchant6_5")] public float Enchant7_5 = 0;

    [XmlAttribute("Enchant7")] public float Enchant8 = 0;
    [XmlAttribute("Enchant7_2")] public float Enchant8_2 = 0;
    [XmlAttribute("Enchant7_3")] public float Enchant8_3 = 0;
    [XmlAttribute("Enchant7_4")] public float Enchant8_4 = 0;
    [XmlAttribute("Enchant7_5")] public float Enchant8_5 = 0;

    [XmlAttribute("Enchant8")] public float Enchant9 = 0;
    [XmlAttribute("Enchant8_2")] public float Enchant9_2 = 0;
    [XmlAttribute("Enchant8_3")] public float Enchant9_3 = 0;
    [XmlAttribute("Enchant8_4")] public float Enchant9_4 = 0;
    [XmlAttribute("Enchant8_5")] public float Enchant9_5 = 0;

    [XmlAttribute("Enchant9")] public float Enchant10 = 0;
    [XmlAttribute("Enchant9_2")] public float Enchant10_2 = 0;
    [XmlAttribute("Enchant9_3")] public float Enchant10_3 = 0;
    [XmlAttribute("Enchant9_4")] public float Enchant10_4 = 0;
    [XmlAttribute("Enchant9_5")] public float Enchant10_5 = 0;

    [XmlAttribute("Enchant1Money")] public uint EnchantMoney1 = 0;
    [XmlAttribute("Enchant2Money")] public uint EnchantMoney2 = 0;
    [XmlAttribute("Enchant3Money")] public uint EnchantMoney3 = 0;
    [XmlAttribute("Enchant4Money")] public uint EnchantMoney4 = 0;
    [XmlAttribute("Enchant5Money")] public uint EnchantMoney5 = 0;
    [XmlAttribute("Enchant6Money")] public uint EnchantMoney6 = 0;
    [XmlAttribute("Enchant7Money")] public uint EnchantMoney7 = 0;
    [XmlAttribute("Enchant8Money")] public uint EnchantMoney8 = 0;
    [XmlAttribute("Enchant9Money")] public uint EnchantMoney9 = 0;
    [XmlAttribute("Enchant10Money")] public uint EnchantMoney10 = 0;

    [XmlIgnore] private int m_needitemId = 0; //index
    [XmlIgnore] private int m_needitemEnchant = 0; //강화 필요 정보
    /// <summary>
    /// Wraps the private fields in properties that the XML serializer sets from attributes.
    /// </summary>
    [XmlAttribute("NeedItemID")]
    public int NeedItemID { get { return m_needitemId; } set { m_needitemId = value; } }
    [XmlAttribute("NeedItemEnchant")]
    public int NeedItemEnchant { get { return m_needitemEnchant; } set { m_needitemEnchant = value; } }


    /// <summary>
    /// Returns ArryEnchant[step, count], so EnchantValue(2, 3) returns field Enchant4_3. A step of
    /// 10 or more returns uint.MaxValue converted to float. count must be 0 to 4 and step
    /// non-negative, or the array access throws.
    /// </summary>
    public float EnchantValue(int count, int step)
    {
        if (step >= ArryEnchant.GetLength(0))
            return uint.MaxValue;
        return ArryEnchant[step, count];
    }

    /// <summary>
    /// EnchantMoney(0) returns EnchantMoney1. A step of 10 or more gives uint.MaxValue, and a
    /// negative step throws.
    /// </summary>
    public uint EnchantMoney(int step)
    {
        if (step >= ArryEnchantMoney.Length)
            return uint.MaxValue;
        return ArryEnchantMoney[step];
    }
}

[XmlRoot("EnchantTable")]
public class EnchantTable : Table<EnchantTable, EnchantProperty>
{
    /// <summary>
    /// Highest step index; arrays are sized ENCHANT_MAX_STEP + 1, giving ten steps numbered 0 to 9.
    /// </summary>
    public const uint ENCHANT_MAX_STEP = 9;

    public EnchantTable() {}

    // Grade of a unique item; the value picks its rank icon (Icon_Ranking_01 to 05).
    public enum UPGRADE_LEVEL
    {
        /// <summary>
        /// Starts at 1, so the five grades take the values 1 to 5.
        /// </summary>
        COMMON = 1,
        UNCOMMON,
        RARE,
        EPIC,
        LEGEND,
    }

    /// <summary>
    /// Each Enchant element in the Enchants list becomes one EnchantProperty row.
    /// </summary>
    [XmlArrayItemAttribute("Enchant")]
    [XmlArray("Enchants")]
    public EnchantProperty[] m_StatusList
    {
        get { return  DataList; }
        set { DataList = value; }
    }
}
