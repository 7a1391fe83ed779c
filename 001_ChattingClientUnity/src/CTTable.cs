/*
 * Masks banned words in chat text using a list of filter strings loaded from XML.
 */
using UnityEngine;
using System.Xml.Serialization;

public class ChatFilterProperty : BaseProperty
{
	[XmlAttribute("SrcString")]
	public string m_srcString;
	
	[XmlIgnore]
	private string mSrcString = string.Empty;
	public string srcString
	{
		get
		{
			// The lowercased pattern is computed on first read and cached.
			if(string.IsNullOrEmpty(mSrcString))
			{
				mSrcString = m_srcString.ToLower();
			}
			
			return mSrcString;
		}
	}
}

[XmlRoot("ChatFilterTable")]
public class ChatFilterTable : Table<ChatFilterTable, ChatFilterProperty> 
{	
	[XmlArray("ChatFilters"),XmlArrayItem("ChatFilter")]
	public ChatFilterProperty[] m_chatFilterList
	{
		get { return DataList;}
		set { DataList = value; }
	}
	
	/// <summary>
	/// Checks every filter in table order, replacing each occurrence in str with "***", and returns
	/// true if any matched. Matching is case-sensitive against the lowercased pattern, and later
	/// filters see text already masked by earlier ones.
	/// </summary>
	public static bool CheckFilter(ref string str)
	{
		bool result = false;
		int count = Table<ChatFilterTable, ChatFilterProperty>.Count;
		for(int i=0; i<count; ++i)
		{
			if(str.Length < DataList[i].srcString.Length)
				continue;
			if(!str.Contains(DataList[i].srcString))
				continue;
			
			// filter에 걸렸으면 
			str = str.Replace(DataList[i].srcString, "***");
			result = true;
		}
		return result;	
	}
}
