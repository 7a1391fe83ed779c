/*
 * Stores pet grade display strings and colour strings read from XML; no lookup is defined here, so
 * rows are reached only through the inherited table members.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

public class PetGradeInfoProperty : BaseProperty
{
    [XmlAttribute("GradeStr")]
    public string GradeStr;

    [XmlAttribute("GradeColor")]
    public string gradeColor;
}


[XmlRoot("PetGradeInfoTable")]
public class PetGradeInfoTable : Table<PetGradeInfoTable, PetGradeInfoProperty>
{
    [XmlArray("PetGradeInfos")]
    [XmlArrayItem("PetGradeInfo")]
    public PetGradeInfoProperty[] PetGradeInfoPropertyList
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
