/*
 * Holds rows keyed by a main star and a material star, each with a base probability and a fail
 * point, and finds the row for a given pair.
 */
using System.Xml.Serialization;

public class ItemEnchantPointProperty : BaseProperty
{
    [XmlAttribute("MainStar")]
    public int MainStar;

    [XmlAttribute("MaterialStar")]
    public int MaterialStar;

    [XmlAttribute("ProbBase")]
    public float ProbBase;

    [XmlAttribute("FailPoint")]
    public int FailPoint;
}

[XmlRootAttribute("ItemEnchantPointTable")]
public class ItemEnchantPointTable : Table<ItemEnchantPointTable, ItemEnchantPointProperty>
{
    [XmlArray("ItemEnchantPoints")]
    [XmlArrayItem("ItemEnchantPoint")]
    public ItemEnchantPointProperty[] ItemEnchantPointList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// Matches MainStar against Main and MaterialStar against Matrial, so swapping the arguments
    /// finds a different row: (5, 3) is not the same lookup as (3, 5).
    /// </summary>
    public static ItemEnchantPointProperty GetEnchantPointProperty(int Main, int Matrial)
    {
        ItemEnchantPointProperty property = TableList.Find(rx =>
            rx.MainStar == Main
            && rx.MaterialStar == Matrial
            );

        return property;
    }
}
