/*
 * Binds each String element of StringTable XML to a row whose Data attribute holds the text,
 * exposed through the base Table's DataList.
 */
using System;
using System.Xml.Serialization;

[Serializable]
public class StringTableProperty : BaseProperty
{
	[XmlAttribute("Data")]
	public string Data = string.Empty;
}

[XmlRoot("StringTable")]
public class StringTable : Table<StringTable, StringTableProperty>
{
	[XmlArray("Strings"),XmlArrayItem("String")]
	public StringTableProperty[] stringList { get { return DataList; } set { DataList = value;} }
}
