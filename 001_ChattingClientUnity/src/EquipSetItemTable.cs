/*
 * Loads XML rows that each list up to three equipment item indices, with Itemindexlist giving the
 * nonzero ones in field order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class EquipSetItemProperty : BaseProperty
{
    [XmlAttribute("equip1")]
    public uint equip1;

    [XmlAttribute("equip2")]
    public uint equip2;

    [XmlAttribute("equip3")]
    public uint equip3;

    [XmlIgnore]
    private List<uint> itemindexlist;

    /// <summary>
    /// Built on first read and skips zero fields; for example, equip1 4, equip2 0 and equip3 9 give
    /// [4, 9]. Later field changes are not reflected.
    /// </summary>
    [XmlIgnore]
    public List<uint> Itemindexlist
    {
        get
        {
            if (itemindexlist == null)
            {
                itemindexlist = new List<uint>();
                if (equip1 != 0)
                    itemindexlist.Add(equip1);
                if (equip2 != 0)
                    itemindexlist.Add(equip2);
                if (equip3 != 0)
                    itemindexlist.Add(equip3);
            }
            return itemindexlist;
        }
    }
}

[XmlRoot("EquipSetItemTable")]
public class EquipSetItemTable : Table<EquipSetItemTable, EquipSetItemProperty>
{
    [XmlArray("EquipSetItems")]
    [XmlArrayItem("EquipSetItem")]
    public EquipSetItemProperty[] EquipSetItemList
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
}
