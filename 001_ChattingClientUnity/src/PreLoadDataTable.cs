/*
 * Loads and preloads resources listed in XML. PreLoadRes holds lists of resource and sound names;
 * it can be saved as XML under the project's Resources folder and read back from a TextAsset.
 * PreLoadDataTable rows pair a resource path with an AREA bit mask, and PreloadFromTable asks
 * ResourceManager to retrieve each row whose mask matches the requested area.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;


[XmlRootAttribute("PreLoadData")]
public class PreLoadRes
{

	#region Variables

	[XmlArrayAttribute("Resources")]
	[XmlArrayItemAttribute("Resource")]
	public	List<string>	m_stylesList = null;

	[XmlArrayAttribute("Sounds")]
	[XmlArrayItemAttribute("Sound")]
	public List<string> m_soundList = null;
	#endregion

	/// <summary>
	/// Serializes this object with XmlSerializer and closes the writer afterwards; filename is
	/// given without the .xml extension.
	/// </summary>
	public void Save(string filename)
	{
		string fileName = Application.dataPath + "/Resources/XML/PreLoad/" + filename + ".xml";

		TextWriter textWriter = new StreamWriter(Path.Combine(Application.dataPath, fileName));
		XmlSerializer serializer = new XmlSerializer(typeof(PreLoadRes));
		serializer.Serialize(textWriter, this);
		textWriter.Close();
	}

	/// <summary>
	/// Returns null when ResourceManager finds no TextAsset; otherwise the asset's bytes are
	/// deserialized into a new PreLoadRes.
	/// </summary>
	public static PreLoadRes Load(string fname)
	{
		TextAsset mainTa = ResourceManager.Instance.RetrieveObject<TextAsset>("Resources/XML/Preload/" + fname);

		if(mainTa == null)
			return null;

		XmlSerializer serializer = new XmlSerializer(typeof(PreLoadRes));
		MemoryStream mainStrm = new MemoryStream(mainTa.bytes);
		return serializer.Deserialize(mainStrm) as PreLoadRes;
	}
}

public class PreLoadDataProperty : BaseProperty
{
	[XmlAttributeAttribute("AREA")]
	public	int					AREA;
	
	[XmlAttributeAttribute("Resource")]
	public	string				Resource;
}


[XmlRootAttribute("PreLoadDataTable")]
public class PreLoadDataTable : Table<PreLoadDataTable, PreLoadDataProperty>
{
	/// <summary>
	/// Bit flags matched against each row's AREA: DEFAULT is 1 and QUEST_INTRUSION is 2, so a row
	/// with AREA 3 is loaded for either.
	/// </summary>
	public enum AREA_TYPE
	{
		DEFAULT = 1,
		QUEST_INTRUSION = 1 << 1,
		ALL = QUEST_INTRUSION,
	}

	#region Properties
	
	[XmlArrayAttribute("PreLoadItem")]
	[XmlArrayItemAttribute("Item")]
	public	PreLoadDataProperty[]		PreLoadList
	{
		get
		{
			return DataList;
		}
		set
		{
			DataList = value;
		}
	}

	#endregion

	public static void PreloadFromTable(AREA_TYPE type)
	{
		foreach (PreLoadDataProperty prd in DataList)
		{
			// A row is skipped when its AREA shares no bit with the requested type.
			if (0 == (prd.AREA & (int)type))
				continue;
			ResourceManager.Instance.RetrieveObject(prd.Resource);
		}
	}
}
