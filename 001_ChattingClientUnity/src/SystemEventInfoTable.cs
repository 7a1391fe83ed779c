/*
 * Loads system event rows from SystemEventInfoTable XML, each giving an event type index, a reward
 * item ID, an icon name and a description.
 */
using System;
using System.Xml.Serialization;

[Serializable]
public class SystemEventInfoProperty : BaseProperty
{
	[XmlAttribute("EventTypeIndex")]
	public int EventTypeIndex = 0;
	
	[XmlAttribute("RewardItemID")]
	public int RewardItemID = 0;
	
	[XmlAttribute("ItemIconName")]
	public string ItemIconName = string.Empty;
	
	[XmlAttribute("Desc")]
	public string Desc = string.Empty;
}

[XmlRoot("SystemEventInfoTable")]
public class SystemEventInfoTable : Table<SystemEventInfoTable, SystemEventInfoProperty>
{
	[XmlArray("SystemEventInfos"),XmlArrayItem("SystemEventInfo")]
	public SystemEventInfoProperty[] m_dataList { get { return DataList; } set { DataList = value; } }
	
	/// <summary>
	/// Linear scan of TableList that returns the first row whose EventTypeIndex matches, or null
	/// when none does.
	/// </summary>
	public static SystemEventInfoProperty GetPropertyByEventType( int nType_ )
	{
		foreach( SystemEventInfoProperty p in TableList )
		{
			if( p.EventTypeIndex == nType_ )
				return p;
		}
		
		return null;
	}
}
