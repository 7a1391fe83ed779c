/*
 * Serves in-game message text by string key from an XML table; GetMessage returns an empty string
 * instead of null for an unknown key.
 */
using UnityEngine;
using System.Xml.Serialization;

[XmlRootAttribute( "GameMessage" )]
public class GameMessage : BaseProperty
{
	[XmlAttribute("text")]	public string text;
}

[XmlRootAttribute( "InGameMessage" )]
public class InGameMessageTable : Table<InGameMessageTable, GameMessage> 
{
	public InGameMessageTable()
	{
	}

	[XmlArray("InGameMessage")]
	[XmlArrayItem("GameMessage")]
	public GameMessage[] MessageList
	{
		get{ return DataList; }
		set
		{
			DataList = value;
		}
	}

	public static string GetMessage( string strKey_ )
	{
		GameMessage message = GetProperty(strKey_);
		if (message == null)
		{
			return string.Empty;
		}

		return message.text;
	}
}
