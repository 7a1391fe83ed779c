/*
 * Loads friend invitation rows from XML, each with a reward index, a count and text;
 * FriendManagementProperty is a separate row type holding one float Value.
 */
using System.Xml;
using System.Xml.Serialization;

[XmlRoot("FriendInvitationTable")]
public class FriendInvitationTable : Table<FriendInvitationTable, FriendInvitationProperty>
{
    /// <summary>
    /// Rows are read from the Variable children of the FriendInvitation element.
    /// </summary>
    [XmlArray("FriendInvitation")]
    [XmlArrayItem("Variable")]
    public FriendInvitationProperty[] FriendInvitationDataList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}

[XmlRoot("FriendManagement")]
public class FriendManagementProperty : BaseProperty
{
    [XmlAttribute("Value")]
    public float Value;
}

public class FriendInvitationProperty : BaseProperty
{
    [XmlAttribute("RewardIndex")]
    public int RewardIndex;

    [XmlAttribute("Count")]
    public int Count;

    [XmlAttribute("Text")]
    public string Text;
}
