/*
 * Loads pet-awaken recipes. Each recipe names a main pet, comma-separated material IDs and costs,
 * a price and a result pet. The material strings are parsed into four-slot int arrays the first
 * time they are read. AwakenList builds a dictionary keyed by MainPetID once and loads the script
 * first if Instacne is null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class PetAwakenProperty
{
    /// <summary>
    /// MAX equals 4, the same size as the material arrays below.
    /// </summary>
    public enum MaterialItemType
    {
        MaterialItem_1,
        MaterialItem_2,
        MaterialItem_3,
        MaterialItem_4,
        MAX
    }

    [XmlAttribute("MainPetID")]
    public int MainPetID;

    /// <summary>
    /// These caches stay null until first read. After that, later changes to the strings are not
    /// re-parsed.
    /// </summary>
    int[]   m_MaterialIndex;
    int[]   m_MaterialCost;

    [XmlAttribute("MaterialIndex")]
    public String strMaterialIndex;

    [XmlAttribute("MaterialCost")]
    public String strMaterialCost;

    [XmlAttribute("Price")]
    public int Price;

    [XmlAttribute("ResultPetID")]
    public int ResultPetID;

    public int[]    MaterialIndex
    {
        get
        {
            // The string must hold at most four integers. "3,5" becomes [3, 5, 0, 0], and a
            // non-numeric entry makes int.Parse throw.
            if (m_MaterialIndex == null)
            {
                m_MaterialIndex = new int[4];

                string[]    ar = strMaterialIndex.Split(new char[] { ',' });
                
                for (int i = 0; i < ar.Length; ++i )
                {
                    m_MaterialIndex[i] = int.Parse(ar[i]);
                }
            }
            return m_MaterialIndex;
        }
    }

    public int[] MaterialCost
    {
        get
        {
            // Uses the same parsing rules as MaterialIndex, e.g. "100,200,300" becomes [100, 200,
            // 300, 0].
            if(m_MaterialCost == null)
            {
                m_MaterialCost = new int[4];

                string[] ar = strMaterialCost.Split(new char[] { ',' });

                for (int i = 0; i < ar.Length; ++i)
                {
                    m_MaterialCost[i] = int.Parse(ar[i]);
                }
            }
            return m_MaterialCost;
        }
    }
}

[XmlRoot("PetAwakenTable")]
public class PetAwakenTable : NonePropertyTable<PetAwakenTable>
{

    public PetAwakenTable() { }

    /// <summary>
    /// Holds the deserialized rows. This table keeps them itself instead of using a base DataList.
    /// </summary>
    PetAwakenProperty[] m_List;

    [XmlArray("PetAwakens")]
    [XmlArrayItem("PetAwaken")]
    public PetAwakenProperty[] PetAwakenList
    {
        get
        {
            return m_List;
        }
        set
        {
            m_List = value;
        }
    }

    Dictionary<int, PetAwakenProperty> m_AwakenList;
    [XmlIgnore]
    public Dictionary<int, PetAwakenProperty> AwakenList
    {
        get
        {
            // Makes sure the script has loaded before m_List is read.
            if (Instacne == null)
                LoadScript();

            // The dictionary is built once, so later changes to PetAwakenList are not reflected in
            // it.
            if (m_AwakenList == null)
            {
                m_AwakenList = new Dictionary<int, PetAwakenProperty>();
                foreach (PetAwakenProperty tp in m_List)
                {
                    // When two recipes share a MainPetID, only the first one is kept.
                    if (m_AwakenList.ContainsKey(tp.MainPetID))
                        continue;

                    m_AwakenList.Add(tp.MainPetID, tp);
                }
            }

            return m_AwakenList;
        }
    }
}
