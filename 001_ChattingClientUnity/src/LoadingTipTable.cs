/*
 * Loading-screen tips are read from XML, and each TipMessage carries its text plus Level and
 * ClearNo numbers.
 */
using System.Xml.Serialization;

[XmlRootAttribute("TipMessage")]
public class TipMessage : BaseProperty
{
    [XmlAttribute("text")]
    public string text;
    [XmlAttribute("Level")]
    public int Level;
    [XmlAttribute("ClearNo")]
    public int ClearNo;

}
[XmlRootAttribute("LoadingTip")]
public class LoadingTip : Table<LoadingTip, TipMessage>
{
    /// <summary>
    /// The getter and setter pass straight through to the base DataList, so deserialized tips land
    /// in the shared table storage.
    /// </summary>
    [XmlArray("LoadingTip"), XmlArrayItem("TipMessage")]
    public TipMessage[] MessageList
    {
        get { return DataList; }
        set { DataList = value; }
    }
}
