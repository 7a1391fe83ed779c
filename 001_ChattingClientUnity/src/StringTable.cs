/*
 * Describes which columns of a source table link to a string table. Each StringTableInfo row names
 * the source table and the string table and lists its columns as ColumnLinkInfo elements.
 * StringTableInfoTable exposes these rows through the base Table's DataList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[Serializable]
public class StringTableColumnInfo
{
	[XmlAttribute("Column")]
	public string Column = string.Empty;
}

[Serializable]
public class StringTableInfoProperty : BaseProperty
{
	[XmlAttribute("SrcTableName")]
	public string SrcTableName = string.Empty;
	
	[XmlAttribute("StringTableName")]
	public string StringTableName = string.Empty;
	
	[XmlArray("ColumnLinkInfos"),XmlArrayItem("ColumnLinkInfo")]
	public List<StringTableColumnInfo> columnLinkInfo = new List<StringTableColumnInfo>();		
}

[XmlRoot("StringTableInfoTable")]
public class StringTableInfoTable : Table<StringTableInfoTable, StringTableInfoProperty>
{
	[XmlArray("StringTableInfos"),XmlArrayItem("StringTableInfo")]
	public StringTableInfoProperty[] m_dataList { get { return DataList; } set { DataList = value; } }
}
