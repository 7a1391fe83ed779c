/*
 * Loads event display rows from XML, keeping colors and scales as comma-separated strings that are
 * parsed lazily into Unity Color and Vector3 values the first time each property is read. Each
 * parsed value is cached in its field, and the field's default value, black or zero, marks it as
 * not yet parsed. EventTable binds the row array and defines EVENTTYPE.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class EventProperty : BaseProperty
{
    [XmlAttribute("VIEW")]
    public bool IsView;

    [XmlAttribute("SUB_NAME")]
    public string SUB_NAME_INDEX;

    [XmlAttribute("SUB_COLOR")]
    public string m_subcolorStr;

    [XmlAttribute("SUB_SCALE")]
    public string m_subscaleStr;

    [XmlAttribute("CON_NAME")]
    public string CON_NAME_INDEX;

    [XmlAttribute("CON_COLOR")]
    public string m_concolorStr;

    [XmlAttribute("CON_SCALE")]
    public string m_conscaleStr;

    /// <summary>
    /// Color.black marks a color as not yet parsed, so a string that parses to exactly black, such
    /// as 0,0,0,255, is parsed again on every read, with the same result.
    /// </summary>
    private Color m_subColor = Color.black;
    public Color SUB_COLOR
    {
        get
        {
            if (m_subColor == Color.black)
            {
                // The expected format is "r,g,b,a" with each part from 0 to 255. Fewer than four
                // parts throw IndexOutOfRangeException.
                string[] lstr = m_subcolorStr.Split(new char[] { ',' });
                // Each part is divided by 255; for example, 255,128,0,255 gives r 1, g about
                // 0.502, b 0 and a 1. InvariantCulture keeps the decimal separator a dot on every
                // device locale.
                m_subColor.r = float.Parse(lstr[0], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
                m_subColor.g = float.Parse(lstr[1], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
                m_subColor.b = float.Parse(lstr[2], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
                m_subColor.a = float.Parse(lstr[3], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
            }
            return m_subColor;
        }
    }

    private Vector3 m_subScale = Vector3.zero;
    /// <summary>
    /// Expects x,y,z with no scaling. A null string or fewer than three parts throws, and 0,0,0 is
    /// parsed again on each read because zero is the not-yet-parsed marker.
    /// </summary>
    public Vector3 SUB_SCALE
    {
        get
        {
            if (m_subScale == Vector3.zero)
            {
                string[] lstr = m_subscaleStr.Split(new char[] { ',' });
                m_subScale.x = float.Parse(lstr[0], System.Globalization.CultureInfo.InvariantCulture);
                m_subScale.y = float.Parse(lstr[1], System.Globalization.CultureInfo.InvariantCulture);
                m_subScale.z = float.Parse(lstr[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            return m_subScale;
        }
    }

    private Color m_conColor = Color.black;
    /// <summary>
    /// Parsed like SUB_COLOR but from the CON_COLOR string, with the same black marker and the same
    /// 0 to 255 range.
    /// </summary>
    public Color CON_COLOR
    {
        get
        {
            if (m_conColor == Color.black)
            {
                string[] lstr = m_concolorStr.Split(new char[] { ',' });
                m_conColor.r = float.Parse(lstr[0], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
                m_conColor.g = float.Parse(lstr[1], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
                m_conColor.b = float.Parse(lstr[2], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
                m_conColor.a = float.Parse(lstr[3], System.Globalization.CultureInfo.InvariantCulture) / 255.0f;
            }
            return m_conColor;
        }
    }

    private Vector3 m_conScale = Vector3.zero;
    /// <summary>
    /// Parsed like SUB_SCALE but from the CON_SCALE string.
    /// </summary>
    public Vector3 CON_SCALE
    {
        get
        {
            if (m_conScale == Vector3.zero)
            {
                string[] lstr = m_conscaleStr.Split(new char[] { ',' });
                m_conScale.x = float.Parse(lstr[0], System.Globalization.CultureInfo.InvariantCulture);
                m_conScale.y = float.Parse(lstr[1], System.Globalization.CultureInfo.InvariantCulture);
                m_conScale.z = float.Parse(lstr[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            return m_conScale;
        }
    }
}

[XmlRoot("EventTable")]
public class EventTable : Table<EventTable, EventProperty>
{
    /// <summary>
    /// MAX comes after the seven other members, so its value, 7, is their count.
    /// </summary>
    public enum EVENTTYPE
    {
        MAIL,
        FRIEND,
        SHOP,
        PET,
        INVENTORY,
        QUEST,
        PVP,
        MAX
    }

    [XmlArray("Events")]
    [XmlArrayItem("Event")]
    public EventProperty[] GrobalVariableDataList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}
