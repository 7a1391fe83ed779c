/*
 * One XML-mapped marble log entry holds log IDs and three boolean flags.
 */
using System.Xml.Serialization;

public class MarbleLogProperty
{
    [XmlAttribute("Marble_LOGID")]
    public e_MarbleLog MarbleLogID;

    [XmlAttribute("LOG_ID")]
    public int LogID;

    [XmlAttribute("LOG_DETAIL_ID")]
    public int LogDetailID;

    /// <summary>
    /// XmlSerializer accepts only "true", "false", "1" or "0" for these flags.
    /// </summary>
    [XmlAttribute("WALLET_LOG")]
    public bool WALLET_LOG;

    [XmlAttribute("SEIZER_RESOURCE_LOG")]
    public bool SEIZER_RESOURCE_LOG;

    [XmlAttribute("UNIQUE_MATERIAL_LOG")]
    public bool UNIQUE_MATERIAL_LOG;
}
