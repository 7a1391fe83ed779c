/*
 * Maps an XML document rooted at LoadingTable into lists of loading-kind entries and
 * loading-screen pet entries. Each LoadingPet takes its values from XML attributes, which the
 * serializer converts to int, string or enum fields.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

[XmlRootAttribute("LoadingTable")]
public class LoadingTable : NonePropertyTable<LoadingTable>
{
    [XmlArray("LoadTableKinds"), XmlArrayItem("LoadTableKind")]
    [NonSerialized]
    public List<LoadTableKind> LoadTableList = null;

    [XmlArray("LoadingPets"), XmlArrayItem("LoadingPet")]
    public List<LoadingPet> LoadingPetList = null;
}

public class LoadingPet
{
    [XmlAttribute("ID")]
    public int m_id;

    [XmlAttribute("Name")]
    public string m_PetName;

    /// <summary>
    /// The attribute is read as a plain int; ATTACK_TYPE names 0 as SHORT and 1 as LONG, but
    /// nothing here converts between them.
    /// </summary>
    [XmlAttribute("Attack_Type")]
    public int m_attackType;

    public enum ATTACK_TYPE
    {
        SHORT,
        LONG
    }


    [XmlAttribute("SkillTextID")]
    public string m_skilltextID;

    [XmlAttribute("Take_Type")]
    public int m_takeType;
    public enum TAKE_TYPE
    {
        CHOOSE,
        EVOL,
        SUPER_EVOL
    }

    [XmlAttribute("Dialogue")]
    public string m_Dialogue;

    public enum PET_TYPE
    {
        MONSTER = 0,
        BEAST = 1,
        DRAGON = 2,
        RAINBOW = 3,
    }

    /// <summary>
    /// XmlSerializer matches the View attribute text to a LOADING_VIEW_TYPE member name.
    /// </summary>
    [XmlAttribute("View")]
    public LOADING_VIEW_TYPE m_view;
}
