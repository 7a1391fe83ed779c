/*
 * Maps alarm NPC rows from XML into AlramNpcProperty, including stage, button, text, image and
 * event settings. AlramNpcTable lists them under AlramNpcItems and offers a lookup of an alarm's
 * Text by TabType.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class AlramNpcProperty : BaseProperty
{
    [XmlAttribute("TabType")]
    public int TabType;
	[XmlAttribute("Type")]
	public int Type;
    [XmlAttribute("StageType")]
    public int StageType;
    [XmlAttribute("StageID")]
    public int StageID;
    [XmlAttribute("ImgUrl")]
    public string ImgUrl;
    [XmlAttribute("BtnText")]
    public string BtnText;
    [XmlAttribute("Text")]
    public string Text;
    [XmlAttribute("NpcTableID")]
    public int NpcTableID;
    /// <summary>
    /// Keeps MAX_EVENT when the attribute is absent, because the serializer only overwrites fields
    /// whose attributes appear in the XML.
    /// </summary>
    [XmlAttribute("SystemEventType")]
    public UserInfo2Event.e_EventIndex SystemEventType = UserInfo2Event.e_EventIndex.MAX_EVENT;
	[XmlAttribute("Enable")]
	public int Enable;
	[XmlAttribute("SystemEventTypeIndex")]
	public int SystemEventTypeIndex;
	[XmlAttribute("RewardItemID")]
	public int RewardItemID;
    [XmlAttribute("ButtonEnableType")]
    public ButtonEnableType ButtonEnableType;
    [XmlAttribute("LinkStateType")]
    public StateType LinkStateType;
    [XmlAttribute("ImageName")]
    public string ImageName;
}


[XmlRoot("AlramNpcTable")]
public class AlramNpcTable : Table<AlramNpcTable, AlramNpcProperty>
{
    // Where an alarm belongs (AlramNpcProperty.StageType): alarms of a stage are dropped when one closes.
    public enum StageType
    {
        Outgame = 0,
        QUEST,
        SEIZER,
    }

    [XmlArray("AlramNpcItems"), XmlArrayItem("AlramNpcItem")]
    public AlramNpcProperty[] AlramNpcList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// Scans the rows in order and returns the Text of the first row whose TabType matches, or null
    /// when none does. If several rows share a TabType, only the first is ever returned here.
    /// </summary>
    public static string GetText(int TabType)
    {
        AlramNpcProperty data = TableList.Find((AlramNpcProperty rx) => { return rx.TabType == TabType; });
        if (data == null)
            return null;
        return data.Text;
    }
}
