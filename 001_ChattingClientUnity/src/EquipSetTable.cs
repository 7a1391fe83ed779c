/*
 * Loads XML rows of up to three equipment item indices per set. Index fills the slots one at a
 * time, and Itemindexlist reads back the nonzero ones.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

[XmlRoot("EquipSet")]
[System.Serializable]
public class EquipSet : BaseProperty
{
	[XmlAttribute("equip1")]
	public uint equip1;

	[XmlAttribute("equip2")]
	public uint equip2;

	[XmlAttribute("equip3")]
	public uint equip3;

    [XmlIgnore]
    private List<uint> itemindexlist = new List<uint>();
    [XmlIgnore]
    public List<uint> Itemindexlist
    {
        get
        {
            // An empty list is rebuilt on each read, so a row with all three slots at 0 rescans
            // every time; once the list has entries it is kept.
            if (itemindexlist.Count == 0)
            {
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

    /// <summary>
    /// Write-only. Each assignment fills the first slot that is still 0; for example, 5 then 8 set
    /// equip1 to 5 and equip2 to 8. Once all three are set, further values are ignored.
    /// </summary>
    public uint Index { 
        set
        {
            if (equip1 == 0)
                equip1 = value;
            else   if (equip2 == 0)
                equip2 = value;
            else   if (equip3 == 0)
                equip3 = value;
        }
    }
}

[XmlRoot("EquipSetTable")]
public class EquipSetTable : Table<EquipSetTable, EquipSet>
{
	public static int ALLTYPE_SKINID = 999;

	[XmlArray("EquipSets")] 
	[XmlArrayItem("EquipSet")]
	public EquipSet[] EquipSetList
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
