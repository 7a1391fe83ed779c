/*
 * Defines a generic XML table of inventory expansion steps, reused for pets and items through two
 * empty subclasses. It does not derive from Table. The InvenList setter copies the deserialized
 * array into a static list, and GetInvenProperty searches that list. The first read of an empty
 * list triggers a load by the concrete class name.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

[XmlRoot("Inven")]
public class InvenExpantionTableProperty : BaseProperty
{
    [XmlAttribute("AddPetInven")]
    public int AddPetInven;
    [XmlAttribute("InvenSize")]
    public int InvenSize;
    [XmlAttribute("Gold")]
    public int Gold;
    [XmlAttribute("Gem")]
    public int Gem;
}


public class PetInvenExpantionTableProperty : InvenExpantionTableProperty
{
	    
}
public class ItemInvenExpantionTableProperty : InvenExpantionTableProperty
{

}

public class InvenExpantionTable<T1,T2> where T1 : class,new() where T2 : InvenExpantionTableProperty
{
    T2[] m_List;

    /// <summary>
    /// Static fields are separate for each closed generic type, so the pet table and the item table
    /// each keep their own list.
    /// </summary>
    private static List<T2> m_expantionList = null;

    [XmlArray("Invens")]
    [XmlArrayItem("Inven")]
    public T2[] InvenList
    {
        get
        {
            return m_List;
        }
        set
        {
            m_List = value;
            if(m_expantionList != null)
            {
                m_expantionList.Clear();
                m_expantionList = null;
            }
            m_expantionList = new List<T2>(value);
        }
    }

    public static T2 GetInvenProperty(int InvenSize )
    {
        return ExpantionList.Find(rx => rx.InvenSize == InvenSize);
    }

    public static List<T2> ExpantionList
    {
        get
        {
            // Returns whatever the load left here, which stays null unless loading reached the
            // InvenList setter.
            if (m_expantionList == null)
                DataTable.LoadTableFromPC(typeof(T1).Name);

            return m_expantionList;
        }
    }
}


[XmlRoot("PetInvenExpantionTable")]
public class PetInvenExpantionTable : InvenExpantionTable<PetInvenExpantionTable, PetInvenExpantionTableProperty>
{
    
}
[XmlRoot("ItemInvenExpantionTable")]
public class ItemInvenExpantionTable : InvenExpantionTable<ItemInvenExpantionTable, ItemInvenExpantionTableProperty>
{

}
