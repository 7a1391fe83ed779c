/*
 * Reads per-level experience requirements for pets from XML, with one column per star grade. Rows
 * are found by ID equal to the pet's level, and the star selects the column.
 */
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;


[XmlRoot("Pet")]
public class PetLevelProperty : BaseProperty
{
    [XmlAttribute("Growth_Group_1")]
    public int Growth_Group_1;

    [XmlAttribute("Growth_Group_2")]
    public int Growth_Group_2;

    [XmlAttribute("Growth_Group_3")]
    public int Growth_Group_3;

    [XmlAttribute("Growth_Group_4")]
    public int Growth_Group_4;

    [XmlAttribute("Growth_Group_5")]
    public int Growth_Group_5;

    [XmlAttribute("Growth_Group_6")]
    public int Growth_Group_6;

    [XmlAttribute("Growth_Group_7")]
    public int Growth_Group_7;

    [XmlIgnore]
    int[] m_Growth_Group = null;

    /// <summary>
    /// Built once per row and then cached: an array sized by PetManagementTable's PET_MAXSTAR, with
    /// the seven columns copied into slots 0 to 6. A PET_MAXSTAR below 7 makes the copy throw; one
    /// above 7 leaves the extra slots at 0.
    /// </summary>
    [XmlIgnore]
    public int[] Growth_Group
    {
        get
        {
            if (m_Growth_Group == null)
            {
                m_Growth_Group = new int[NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSTAR];
                m_Growth_Group[0] = Growth_Group_1;
                m_Growth_Group[1] = Growth_Group_2;
                m_Growth_Group[2] = Growth_Group_3;
                m_Growth_Group[3] = Growth_Group_4;
                m_Growth_Group[4] = Growth_Group_5;
                m_Growth_Group[5] = Growth_Group_6;
                m_Growth_Group[6] = Growth_Group_7;
            }
            return m_Growth_Group;
        }
    }
}


[XmlRoot("PetLevelTable")]
public class PetLevelTable : Table<PetLevelTable, PetLevelProperty>
{
    [XmlArray("Pets")]
    [XmlArrayItem("Pet")]
    public PetLevelProperty[] PetList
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
	/// Returns 0 if the level row or the pet's PetTable entry is missing. Example: level 5 and star
	/// 3 read Growth_Group_3 of row ID 5.
	/// </summary>
	public static int GetMAXEXP( PetInfo pet )
	{
        PetLevelProperty _petLevelProp = TableList.Find(rx => rx.ID == pet.Level);

        var _petProp = PetTable.GetProperty(pet.PetIndex);
        if (_petLevelProp == null || _petProp == null)
            return 0;

        return _petLevelProp.Growth_Group[_petProp.Star - 1];
	}

    /// <summary>
    /// Like the PetInfo overload, but takes the star directly; a star outside 1 to the array length
    /// throws.
    /// </summary>
    public static int GetMAXEXP(int PetLevel, int PetStar)
    {
        PetLevelProperty _petLevelProp = TableList.Find(rx => rx.ID == PetLevel);

        if (_petLevelProp == null)
            return 0;

        return _petLevelProp.Growth_Group[PetStar-1];
    }
}
