/*
 * Maps asset bundle entries (resource path, bundle file name, version, URL and CRC string) from
 * XML. BundleTable and BundleGlobalTable read the same BundleTable/BundleInfo/Data layout and
 * differ only in type, so one file format can be loaded into either.
 */
using UnityEngine;
using System.Xml.Serialization;

public class BundleProperty : BaseProperty
{
    /// <summary>
    /// Each public field carries the XML attribute, and the matching property just reads and writes
    /// that field.
    /// </summary>
    [XmlAttribute("ResourcePath")]
    public string _resourcePath;
    public string ResourcePath { get { return _resourcePath; } set { _resourcePath = value; } }

    [XmlAttribute("BundleFileName")]
    public string _bundleFileName;
    public string BundleFileName { get { return _bundleFileName; } set { _bundleFileName = value; } }

    [XmlAttribute("Version")]
    public int _version;
    public int Version { get { return _version; } set { _version = value; } }

    [XmlAttribute("Url")]
    public string _url;
    public string Url { get { return _url; } set { _url = value; } }

    [XmlAttribute("CRC")]
    public string _crc;
    public string CRC { get { return _crc; } set { _crc = value; } }
}


[XmlRoot("BundleTable")]
public class BundleTable : Table<BundleTable, BundleProperty>
{
    [XmlArray("BundleInfo"), XmlArrayItem("Data")]
    public BundleProperty[] BundleDataList
    {
        get { return DataList; }
        set { DataList = value; }
    }
};

[XmlRoot("BundleTable")]
public class BundleGlobalTable : Table<BundleGlobalTable, BundleProperty>
{
    [XmlArray("BundleInfo"), XmlArrayItem("Data")]
    public BundleProperty[] BundleDataList
    {
        get { return DataList; }
        set { DataList = value; }
    }
};
