/*
 * Holds rows keyed by star and enchant level, each with five prices and seven per-material-star
 * probabilities. The table finds a row by star and enchant. Callers then read a probability
 * through GetProb, which relies on MatProbs lazily packing the seven StarNProb fields into a
 * cached array.
 */
using System;
using System.Xml.Serialization;

public class ItemEnchantProbProperty : BaseProperty
{
    [XmlAttribute("Star")]
    public int Star;

    [XmlAttribute("Enchant")]
    public int Enchant;

    /// <summary>
    /// Cache built on the first read of MatProbs. Because it is private, the XML serializer skips
    /// it.
    /// </summary>
    int[] m_MatProbs;
    [XmlAttribute("Price1")] public int m_Price1;
    [XmlAttribute("Price2")] public int m_Price2;
    [XmlAttribute("Price3")] public int m_Price3;
    [XmlAttribute("Price4")] public int m_Price4;
    [XmlAttribute("Price5")] public int m_Price5;
    /// <summary>
    /// Read-only views of the m_PriceN fields, which are the members the XML attributes fill.
    /// </summary>
    [XmlIgnore]
    public int Price1
    { get { return m_Price1; } }
    [XmlIgnore]
    public int Price2
    { get { return m_Price2; } }
    [XmlIgnore]
    public int Price3
    { get { return m_Price3; } }
    [XmlIgnore]
    public int Price4
    { get { return m_Price4; } }
    [XmlIgnore]
    public int Price5
    { get { return m_Price5; } }

    [XmlAttribute("Star1Prob")]
    public int Star1Prob;

    [XmlAttribute("Star2Prob")]
    public int Star2Prob;

    [XmlAttribute("Star3Prob")]
    public int Star3Prob;

    [XmlAttribute("Star4Prob")]
    public int Star4Prob;

    [XmlAttribute("Star5Prob")]
    public int Star5Prob;

    [XmlAttribute("Star6Prob")]
    public int Star6Prob;

    [XmlAttribute("Star7Prob")]
    public int Star7Prob;

    // Star -> Array 에 맞게.
    public int[] MatProbs
    {
        // Built once. The array length comes from the ITEM_MAX_GRADE global, and index k holds
        // Star(k+1)Prob, so later changes to the StarNProb fields are not reflected.
        get
        {
            if (m_MatProbs == null)
            {
                m_MatProbs = new int[(int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ITEM_MAX_GRADE)];
                m_MatProbs[0] = Star1Prob;
                m_MatProbs[1] = Star2Prob;
                m_MatProbs[2] = Star3Prob;
                m_MatProbs[3] = Star4Prob;
                m_MatProbs[4] = Star5Prob;
                m_MatProbs[5] = Star6Prob;
                m_MatProbs[6] = Star7Prob;
            }
            return m_MatProbs;
        }
    }

    /// <summary>
    /// MatStar is 1-based: GetProb(3) reads index 2, which holds Star3Prob.
    /// </summary>
    public int GetProb(int MatStar)
    { return MatProbs[MatStar - 1]; }
}

[XmlRootAttribute("ItemEnchantProbTable")]
public class ItemEnchantProbTable : Table<ItemEnchantProbTable, ItemEnchantProbProperty>
{
    public const int MAXTYPE = 2;
    [XmlArray("ItemEnchantProbs")]
    [XmlArrayItem("ItemEnchantProb")]
    public ItemEnchantProbProperty[] ItemEnchantProbList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    public static ItemEnchantProbProperty GetProperty(int MainItemStar, int Enchant)
    {
        return TableList.Find(rx => 
            rx.Star == MainItemStar
            && rx.Enchant == Enchant
            );

    }
}
