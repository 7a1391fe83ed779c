/*
 * Wraps the GuildMark rows of an XML table, each carrying an icon name; GuildMarkList only passes
 * rows to and from DataList.
 */
using UnityEngine;
using System.Xml.Serialization;

public class GuildMarkProperty : BaseProperty
{
	[XmlAttribute("IconName")]	public string IconName;
}

[XmlRootAttribute( "GuildMarkTable" )]
public class GuildMarkTable : Table<GuildMarkTable, GuildMarkProperty>
{
	public GuildMarkTable()
	{
	}

	[XmlArray( "GuildMarks" )]
	[XmlArrayItem( "GuildMark" )]
	public GuildMarkProperty[] GuildMarkList
	{
		get	{ return DataList; }
		set	
		{ 
			DataList = value;
		}
	}
}
