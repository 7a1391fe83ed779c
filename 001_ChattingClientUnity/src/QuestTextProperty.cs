/*
 * Defines a quest text row with a single text attribute, and a table that exposes its data list as
 * the QuestTexts array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

[Serializable]
[XmlRoot( "QuestText" )]
public class QuestText : BaseProperty 
{
    [XmlAttribute( "text" )]
    public string   text;
}

[XmlRootAttribute( "QuestTextTable" )]
public class QuestTextTable : Table<QuestTextTable, QuestText>
{
	[XmlArray( "QuestTexts" )]
	[XmlArrayItem( "QuestText" )]
	public  QuestText[]    QuestTextList
	{
		set
		{
			DataList = value;
		}
		
		get
		{
			return DataList;
		}
	}
}
