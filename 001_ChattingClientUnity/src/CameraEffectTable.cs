/*
 * Holds camera effect rows whose source and destination vectors are stored as 'x,y,z' strings and
 * converted to Vector3 on demand.
 */
using UnityEngine;
using System.Xml.Serialization;

public class CameraEffectProperty : BaseProperty
{
    [XmlAttribute("SOURCE_VEC")]
    public string m_strSourceVec = string.Empty;

    bool bsourceVec = false;
    Vector3 m_sourceVec = Vector3.zero;
    /// <summary>
    /// Parses on first read and sets bsourceVec, so later reads return the stored vector. Each part
    /// uses invariant culture, so '1.5,0,-2' gives (1.5, 0, -2). Fewer than three parts throws, and
    /// extra parts are ignored.
    /// </summary>
    public Vector3 sourcevec
    {
        get
        {
            if (bsourceVec == false)
            {
                string[] vecline = m_strSourceVec.Split(',');
                m_sourceVec.x = float.Parse(vecline[0], System.Globalization.CultureInfo.InvariantCulture);
                m_sourceVec.y = float.Parse(vecline[1], System.Globalization.CultureInfo.InvariantCulture);
                m_sourceVec.z = float.Parse(vecline[2], System.Globalization.CultureInfo.InvariantCulture);

                bsourceVec = true;
            }

            return m_sourceVec;
        }
    }

    [XmlAttribute("DESTNATION_VEC")]
    public string m_Destnation_Vec;

    bool bdestVec = false;
    Vector3 m_destVec = Vector3.zero;
    /// <summary>
    /// Parses m_Destnation_Vec, read from the DESTNATION_VEC attribute, with the same three-part
    /// rules as sourcevec.
    /// </summary>
    public Vector3 destvec
    {
        get
        {
            if (bdestVec == false)
            {
                string[] vecline = m_Destnation_Vec.Split(',');
                m_destVec.x = float.Parse(vecline[0], System.Globalization.CultureInfo.InvariantCulture);
                m_destVec.y = float.Parse(vecline[1], System.Globalization.CultureInfo.InvariantCulture);
                m_destVec.z = float.Parse(vecline[2], System.Globalization.CultureInfo.InvariantCulture);

            }

            return m_destVec;
        }
    }
}

[XmlRoot("CameraEffectTable")]
public class CameraEffectTable : Table<CameraEffectTable, CameraEffectProperty>
{
    [XmlArray("Effects"), XmlArrayItem("Effect")]
    public CameraEffectProperty[] EffectList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}
