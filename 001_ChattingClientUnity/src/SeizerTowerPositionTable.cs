/*
 * Loads map positions for towers and arrows from XML. Each position is tagged with a theme and is
 * parsed lazily from a comma-separated POS string into a Vector3. Setting TowerList stores the
 * array, marks Loaded and rebuilds an index from packed theme/number keys to positions. GetMapPos
 * reads that index, GetProperty scans the raw array, and Save writes the table back to its XML
 * file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

public class SeizerObjectPositionProperty
{
	[XmlAttribute("THEME")]
	public int THEME;
	[XmlAttribute("POS")]
	public string POS = string.Empty;
	private Vector3 m_position = Vector3.zero;
	public Vector3 Postion
	{
		get
		{
			// Vector3.zero also means "not parsed yet", so a POS of 0,0,0 is parsed again on every
			// read.
			if(m_position == Vector3.zero)
			{
				// POS must hold at least three comma-separated floats, with a dot for decimals.
				string[] points = POS.Split(',');
				m_position.x = float.Parse(points[0], System.Globalization.CultureInfo.InvariantCulture);
				m_position.y = float.Parse(points[1], System.Globalization.CultureInfo.InvariantCulture);
				m_position.z = float.Parse(points[2], System.Globalization.CultureInfo.InvariantCulture);
			}
			return m_position;
		}
	}
	
}
public class SeizerTowerPositionProperty : SeizerObjectPositionProperty
{
	[XmlAttribute("NUMBER")]
	public int NUBER;
}
public class SeizerArrowPositionProperty : SeizerObjectPositionProperty
{
	[XmlAttribute("ARROW_DIR")]
	public BUTTON_DIR ARROW_DIR;
}
[XmlRoot("SeizerTowerPositionTable")]
public class SeizerTowerPositionTable : NonePropertyTable<SeizerTowerPositionTable>
{
	private Dictionary<int, Vector3> m_mapposList = null;
	private Dictionary<int, Vector3> MapPosList
	{
		get
		{
			return m_mapposList;
		}
	}

	[XmlIgnore]
	public	SeizerTowerPositionProperty[] m_List;

	[XmlIgnore]
	public SeizerArrowPositionProperty[] m_ArrowList;

	[XmlIgnore]
	public bool Loaded = false;

	protected override void ResetData ()
	{	
		if(m_mapposList == null)
		{
			m_mapposList = new Dictionary<int, Vector3>();
		}
		else
		{
			m_mapposList.Clear();
		}
		foreach(SeizerTowerPositionProperty prop in m_List)
		{
			// Puts the theme in the upper bits and the number in the lower 16, so theme 2 with
			// number 5 gives 131077. A repeated theme/number pair makes Add throw.
			int key = prop.THEME<<16 | prop.NUBER;
			m_mapposList.Add(key, prop.Postion);	
		}
	}

	/// <summary>
	/// Returns Vector3.zero when no position is indexed for the pair. The index exists only after
	/// TowerList has been set.
	/// </summary>
	public Vector3 GetMapPos(int theme, int number)
	{
		int index = theme<<16 | number;
		if(!MapPosList.ContainsKey(index))
		{
			return Vector3.zero;
		}
		return MapPosList[index];
	}

	/// <summary>
	/// Matches on NUMBER only, across all themes, and returns the first hit or null.
	/// </summary>
	public SeizerTowerPositionProperty GetProperty(int id)
	{
		foreach(SeizerTowerPositionProperty property in m_List)
		{
			if(property.NUBER == id)
			{
				return property;
			}
		}
		return null;
	}
	
	[XmlArray("SeizerTowerPositions")]
	[XmlArrayItem("SeizerTowerPosition")]
	public SeizerTowerPositionProperty[] TowerList 
	{
		get 
		{
			return m_List;
		}
		set
		{	
			m_List = value;
			Loaded = true;
			ResetData();
			
		}
	}

	[XmlArray("SeizerArrowPositions")]
	[XmlArrayItem("SeizerArrowPosition")]
	public SeizerArrowPositionProperty[] ArrowList 
	{
		get 
		{
			return m_ArrowList;
		}
		set
		{	
			m_ArrowList = value;
		}
	}
	
	void Reset()
	{
		m_mapposList = null;
	}	
	/// <summary>
	/// Clears the position index before reloading through LoadScript.
	/// </summary>
	public void ReLoad()
	{	
		Reset();
		
		SeizerTowerPositionTable.LoadScript();		
	}
	
	/// <summary>
	/// Takes the file name from GetTableName and overwrites that XML under Resources/XML in the
	/// data path.
	/// </summary>
	public void Save()
	{	
		string tableName = GetTableName();
		string translationPath = Application.dataPath + "/Resources/XML/" + tableName + ".xml";		
		
		// Open the file for writing.
		TextWriter tw = new StreamWriter(System.IO.Path.Combine(Application.dataPath, translationPath));
		XmlSerializer s = new XmlSerializer(typeof(SeizerTowerPositionTable));
		s.Serialize(tw, this);
		tw.Close();
	}
	
}
