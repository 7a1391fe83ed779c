/*
 * Maps a main pet index to the fixed pet index its combination produces, read from XML.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

[XmlRoot("Pet")]
public class PetFiexdCombinedProperty : BaseProperty
{
    [XmlAttribute("MainPetIndex")]
    public int MainPetIndex;
    [XmlAttribute("ResultPetIndex")]
    public int ResultPetIndex;
}



[XmlRoot("PetFiexdCombinedTable")]
public class PetFiexdCombinedTable : Table<PetFiexdCombinedTable, PetFiexdCombinedProperty>
{
    [XmlArray("Pets")]
    [XmlArrayItem("Pet")]
    public PetFiexdCombinedProperty[] PetList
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
    /// Returns the first row whose MainPetIndex equals PetIndex, or null if that pet has no fixed
    /// combination.
    /// </summary>
    public static PetFiexdCombinedProperty GetCombinedProperty( int PetIndex )
    {
        return TableList.Find(rx => rx.MainPetIndex == PetIndex);
    }
}
