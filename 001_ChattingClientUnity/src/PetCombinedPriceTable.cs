/*
 * Holds an XML table of pet combine prices by star grade, with one lookup from star to price.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

[XmlRoot("Pet")]
public class PetCombinedPriceProperty : BaseProperty
{
    [XmlAttribute("PetStar")]
    public int PetStar;
    [XmlAttribute("CombinedPrice")]
    public int CombinedPrice;
}



[XmlRoot("PetCombinedPriceTable")]
public class PetCombinedPriceTable : Table<PetCombinedPriceTable, PetCombinedPriceProperty>
{
    [XmlArray("Pets")]
    [XmlArrayItem("Pet")]
    public PetCombinedPriceProperty[] PetList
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
    /// Uses the first row whose PetStar matches; with no match, Find yields null and reading
    /// CombinedPrice throws NullReferenceException.
    /// </summary>
    public static int GetPrice(int PetStar)
    {
        return TableList.Find(rx => rx.PetStar == PetStar).CombinedPrice;
    }
}
