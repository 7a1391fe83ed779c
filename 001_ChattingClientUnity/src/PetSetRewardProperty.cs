/*
 * Describes a pet set: up to four library entry numbers and a reward value, read from XML.
 * SetPetID gathers the four columns into an array. Two lists are built from it on first read and
 * then cached: the non-zero entries as given, and those entries resolved through PetLibraryTable
 * to pet indices.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;


public class PetSetRewardProperty : BaseProperty
{
    const byte PET_MAX = 4;

    [XmlAttribute("Pet01")]
    public int Pet01;

    [XmlAttribute("Pet02")]
    public int Pet02;

    [XmlAttribute("Pet03")]
    public int Pet03;

    [XmlAttribute("Pet04")]
    public int Pet04;

    /// <summary>
    /// Cached after the first build. Assigning SetPetID replaces it but does not rebuild a list
    /// already cached, and an array shorter than four makes both list builders throw.
    /// </summary>
    int[] m_SetPetID = null;

    public int[] SetPetID
    {
        get
        {
            if (m_SetPetID == null)
            {
                m_SetPetID = new int[PET_MAX];
                m_SetPetID[0] = Pet01;
                m_SetPetID[1] = Pet02;
                m_SetPetID[2] = Pet03;
                m_SetPetID[3] = Pet04;
            }
            return m_SetPetID;
        }

        set
        {
            m_SetPetID = value;
        }
    }

    [XmlAttribute("PetReward")]
    public int PetReward;

    [XmlIgnore]
    List<int> m_PetSetBookIdList = null;
    [XmlIgnore]
    public List<int> PetSetBookIdList
    {
        get
        {
            if (m_PetSetBookIdList == null)
            {
                m_PetSetBookIdList = new List<int>();

                // Zero marks an empty slot. Example: Pet01 12, Pet02 0, Pet03 7 and Pet04 0 yield
                // [12, 7].
                for (int i = 0; i < PET_MAX; i++)
                {
                    if (SetPetID[i] == 0)
                    {
                        continue;
                    }

                    int _petBookId = 0;

                    _petBookId = SetPetID[i];
                    m_PetSetBookIdList.Add(_petBookId);
                }
            }

            return m_PetSetBookIdList;
        }
        set
        {
            m_PetSetBookIdList = value;
        }
    }

    [XmlIgnore]
    List<int> m_PetSetIdList = null;
    [XmlIgnore]
    public List<int> PetSetIdList
    {
        get
        {
            if (m_PetSetIdList == null)
            {
                m_PetSetIdList = new List<int>();

                // Entries with no PetLibraryTable row are skipped, so this list can be shorter
                // than PetSetBookIdList, and its positions need not line up with it.
                for (int i = 0; i < PET_MAX; i++)
                {
                    if (SetPetID[i] == 0)
                    {
                        continue;
                    }

                    PetLibraryProperty _petBookProp = PetLibraryTable.GetProperty(SetPetID[i]);
                    if (_petBookProp == null)
                    {
                        continue;
                    }

                    int _petId = _petBookProp.PetIndex;
                    m_PetSetIdList.Add(_petId);
                }
            }

            return m_PetSetIdList;
        }
        set
        {
            m_PetSetIdList = value;
        }
    }

}
