/*
 * Mail event messages are mapped from "Type" elements into MailEventTypeTableProperty entries, and
 * e_MailTpye names four mail kinds.
 */
using System;
using System.Xml.Serialization;



//////////////////////////////////////////////////////////////////////////////

[XmlRootAttribute("Type")]
public class MailEventTypeTableProperty : BaseProperty
{
    [XmlAttribute("MAILMSG")]
    public string MailMsg;
}

[XmlRootAttribute("MailEventTypeTable")]
public class MailEventTypeTable : Table<MailEventTypeTable, MailEventTypeTableProperty>
{
    public enum e_MailTpye
    {
        /// <summary>
        /// The values start at 1, so 0 is not a named mail type.
        /// </summary>
        MAILTYPE_GIFT = 0x01,
        MAILTYPE_EVENTREWRAD = 0x02,
        MAILTYPE_INVITE_FRIEND = 0x03,
        MAILTYPE_REVIEW = 0x04,
    }

    /// <summary>
    /// Reads and writes DataList directly, so XML entries fill the base table.
    /// </summary>
    [XmlArray("MailEventType"), XmlArrayItem("Type")]
    public MailEventTypeTableProperty[] RandomList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}
