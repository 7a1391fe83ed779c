/*
 * Describes one trap or buff box entry for a ROUND. It implements PropertyInterface directly, so
 * it declares its own ID and Name. UnlimitedObjectTable groups these rows by ROUND and finds them
 * by ID.
 */
using System.Xml.Serialization;

public class UnlimitedObjectProperty : PropertyInterface
{
    [XmlAttribute("ROUND")]
    public int ROUND;

    [XmlAttribute("ID")]
    public int ID;

    [XmlAttribute("Name")]
    public string Name = string.Empty;
    
    [XmlAttribute("ObjectType")]
    public UnlimitedObjectTable.ObjectType ObjectType;

    [XmlAttribute("Prefabs")]
    public string Prefabs = string.Empty;

    [XmlAttribute("DamageConditionID")]
    public int DamageConditionID;

    [XmlAttribute("AniName")]
    public string AniName = string.Empty;
}
