/*
 * Describes one row of the unique material table, with each field filled from the XML attribute
 * named above it; Limit_Socket is read from the attribute "Limit_Soket". UniqueMaterialTable uses
 * Abillity_Type as an array index, adds Ablility_Data at that index, and matches on UniqueType and
 * MaterialType to find upgrade materials.
 */
using System.Xml.Serialization;
public class UniqueMaterialProperty : BaseProperty
{
    [XmlAttribute("MaterialType")]
    public int MaterialType;

    [XmlAttribute("CharID")]
    public int CharID;

    [XmlAttribute("Star")]
    public int Star;

    [XmlAttribute("Skill_Id")]
    public int Skill_Id;

    [XmlAttribute("UniqueType")]
    public int UniqueType;

    [XmlAttribute("Limit_Soket")]
    public int Limit_Socket;

    [XmlAttribute("Abillity_Type")]
    public int Abillity_Type;

    [XmlAttribute("Ablility_Data")]
    public float Ablility_Data;
    
    [XmlAttribute("NextEnchantID")]
    public int NextEnchantID;

    [XmlAttribute("CombineGold")]
    public int CombineGold;

    [XmlAttribute("Icon_Name")]
    public string Icon_Name = string.Empty;

    [XmlAttribute("Text")]
    public string Text = string.Empty;

    [XmlAttribute("TipText")]
    public string TipText = string.Empty;

}
