/*
 * Describes one-shot item rows (class, kind, grade, server index, default flag) and routes the
 * OnceItems XML array into the base table's DataList.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class OnceItemPropery : BaseProperty
{
    [XmlAttribute("Class")]
    public OneShotClass Class;

    [XmlAttribute("Kind")]
    public OneShotKind Kind;

    [XmlAttribute("Grade")]
    public float  Grade;

    /// <summary>
    /// Stored as a byte, so the Server attribute must be between 0 and 255.
    /// </summary>
    [XmlAttribute("Server")]
    public Byte ServerIndex;

    [XmlAttribute("Default")]
    public bool IsDefaultItem;
}

[XmlRoot("OnceItemTable")]
public class OnceItemTable : Table<OnceItemTable, OnceItemPropery>
{
    public OnceItemTable()
        : base()
    {
    }

    /// <summary>
    /// The setter hands deserialized rows straight to DataList.
    /// </summary>
    [XmlArray("OnceItems")]
    [XmlArrayItem("OnceItem")]
    public OnceItemPropery[] m_onceitemList
    {
        set
        {
            DataList = value;
        }
        get
        {
            return DataList;
        }
    }
}
