/*
 * Stores description rows, each with a tab name and fourteen description texts that can be picked
 * by a zero-based index. The table class exposes the base Table's DataList under the XML element
 * names used by the data file.
 */
using UnityEngine;
using System.Xml.Serialization;

public class UniqueDescriptionProperty : BaseProperty
{
    [XmlAttribute("TabName")]
    public string TabName;
    [XmlAttribute("Description")]
    public string Description;
    [XmlAttribute("Description2")]
    public string Description2;
    [XmlAttribute("Description3")]
    public string Description3;
    [XmlAttribute("Description4")]
    public string Description4;
    [XmlAttribute("Description5")]
    public string Description5;
    [XmlAttribute("Description6")]
    public string Description6;
    [XmlAttribute("Description7")]
    public string Description7;
    [XmlAttribute("Description8")]
    public string Description8;
    [XmlAttribute("Description9")]
    public string Description9;
    [XmlAttribute("Description10")]
    public string Description10;
    [XmlAttribute("Description11")]
    public string Description11;
    [XmlAttribute("Description12")]
    public string Description12;
    [XmlAttribute("Description13")]
    public string Description13;
    [XmlAttribute("Description14")]
    public string Description14;

    [XmlIgnore]
    public static int MAX_DESCRIPTION = 15;

    /// <summary>
    /// The index is zero-based. Index 0 returns Description, index 1 returns Description2, and so
    /// on up to index 13, which returns Description14. For example, index 4 returns Description5. A
    /// slot whose attribute is missing from the XML returns null.
    /// </summary>
    public string GetDescriptionByIndex(int nIndex_)
    {
        switch (nIndex_)
        {
            case 0:
                return Description;
            case 1:
                return Description2;
            case 2:
                return Description3;
            case 3:
                return Description4;
            case 4:
                return Description5;
            case 5:
                return Description6;
            case 6:
                return Description7;
            case 7:
                return Description8;
            case 8:
                return Description9;
            case 9:
                return Description10;
            case 10:
                return Description11;
            case 11:
                return Description12;
            case 12:
                return Description13;
            case 13:
                return Description14;
        }

        // Every index outside 0 to 13, including negative values and 14, ends here.
        return string.Empty;
    }
}

[XmlRootAttribute("UniqueDescriptionTable")]
public class UniqueDescriptionTable : Table<UniqueDescriptionTable, UniqueDescriptionProperty>
{
    [XmlArray("UniqueDescriptions")]
    [XmlArrayItem("UniqueDescription")]
    public UniqueDescriptionProperty[] DescriptionList
    {
        // Both accessors forward to the base DataList, so deserialization fills the base table's
        // storage directly.
        get { return DataList; }
        set { DataList = value; }
    }
}
