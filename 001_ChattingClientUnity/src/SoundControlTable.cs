/*
 * Loads sound entries from a SoundControlTable XML document and gives a static lookup by file ID,
 * built lazily into a dictionary from the base DataList on first use.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class SoundContorlProerty : BaseProperty
{
	[XmlAttribute("FILE_ID")]
	public SOUND_FILE_ID FILEID;

	[XmlAttribute("FILE_NAME")]
	public string FILE_NAME = string.Empty;

	[XmlAttribute("KIND")]
	public SoundPlayer.SOUND_TYPE SOUND_TYPE;	

}

[XmlRoot("SoundControlTable")]
public class SoundControlTable : Table<SoundControlTable, SoundContorlProerty>
{	
	[XmlArray("Sounds"),XmlArrayItem("Sound")]
	public SoundContorlProerty[] SoundList { get { return DataList; } set { DataList = value; } }

	/// <summary>
	/// Private cache built on the first GetSoundProperty call and never rebuilt, so rows loaded
	/// after that first lookup are not seen.
	/// </summary>
	static Dictionary<SOUND_FILE_ID,SoundContorlProerty> m_List;

	public static SoundContorlProerty GetSoundProperty(SOUND_FILE_ID name)
	{
		if (m_List == null)
		{
			m_List = new Dictionary<SOUND_FILE_ID, SoundContorlProerty>();
			foreach (SoundContorlProerty t in DataList)
			{
				// When several rows share a FILEID, the first row in DataList wins.
				if (m_List.ContainsKey(t.FILEID))
					continue;
				m_List.Add(t.FILEID, t);
			}
		}

		// An unknown ID returns null rather than throwing.
		if (m_List.ContainsKey(name) == false)
		{
			return null;
		}

		return m_List[name];
	}
}
