/*
 * Holds XML rows giving the enchant base probability and fail points for each pairing of main pet
 * star and material pet star.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

[XmlRoot("EnchantProb")]
public class PetEnchantProbProperty : BaseProperty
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

[XmlRoot("PetEnchantProbTable")]
public class PetEnchantProbTable : Table<PetEnchantProbTable, PetEnchantProbProperty>
{
    [XmlArray("EnchantProbs")]
    [XmlArrayItem("EnchantProb")]
    public PetEnchantProbProperty[] PetEnchantList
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
    /// Returns the first row matching both stars, or null if that pairing is absent. Argument order
    /// matters: (5, 3) and (3, 5) are different rows.
    /// </summary>
    public static PetEnchantProbProperty GetEnchantProbProperty(int Main , int Matrial)
    {
        PetEnchantProbProperty _retunprop = TableList.Find(rx => rx.MainStar == Main && rx.MaterialStar == Matrial);
        return _retunprop;
    }
}
