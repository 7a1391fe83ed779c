/*
 * Reads tutorial target entries from XML and turns each entry's comma-separated offset text into a
 * Vector3 position. The table keeps all entries in one static array. Setting PropertyList stores
 * the array and then copies it into an instance list through ResetData. Save serializes the whole
 * table back to an XML file under Application.dataPath.
 */
using UnityEngine;
using System;

using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

public class TutorialTargetPositionProperty
{		
	[System.Xml.Serialization.XmlAttribute("Group")]
	public int Group;

	[System.Xml.Serialization.XmlAttribute("Step")]
	public int Step;
	
	[System.Xml.Serialization.XmlAttribute("TutoType")]
	public TutorialType TutoType;
	
	[System.Xml.Serialization.XmlAttribute("TargetPrefab")]
	public string TargetPrefab = string.Empty;

	/// <summary>
	/// Cached parse result. It is private, so XmlSerializer neither writes nor reads it, and it
	/// starts at zero after loading.
	/// </summary>
	private Vector3 m_position = Vector3.zero;
	
	[System.Xml.Serialization.XmlAttribute("OffSet")]
	public string m_OffSet = string.Empty;
	
	/// <summary>
	/// The cache counts as empty while it equals Vector3.zero. An offset such as "0,0,0" is
	/// therefore parsed again on every read. Any other value is parsed once, for example "1.5,2,-3"
	/// gives (1.5, 2, -3).
	/// </summary>
	public Vector3 Postion
	{
		get 
		{
			if( m_position == Vector3.zero && m_OffSet != string.Empty )
			{
				// Needs at least three comma-separated parts. Fewer throws
				// IndexOutOfRangeException.
				string[] temp = m_OffSet.Split( new char[]{ ',' } );
				// The invariant culture makes '.' the decimal separator on every device locale.
				// Parts after the third are ignored.
				m_position.x = float.Parse( temp[0] , System.Globalization.CultureInfo.InvariantCulture);
				m_position.y = float.Parse( temp[1] , System.Globalization.CultureInfo.InvariantCulture);
				m_position.z = float.Parse( temp[2] , System.Globalization.CultureInfo.InvariantCulture);
			}
			return m_position;
		}	
	}	
	
	public string OffSet
	{
		get 
		{ 
			// Every read parses the text again and overwrites the cached position.
			if( m_OffSet != string.Empty )
			{
				string[] temp = m_OffSet.Split( new char[]{ ',' } );
				m_position.x = float.Parse( temp[0] , System.Globalization.CultureInfo.InvariantCulture);
				m_position.y = float.Parse( temp[1] , System.Globalization.CultureInfo.InvariantCulture);
				m_position.z = float.Parse( temp[2] , System.Globalization.CultureInfo.InvariantCulture);
			}
			return m_OffSet;
		}
		set 
		{
			m_OffSet = value;
			
			// Splitting a null value throws, and so does a value with fewer than three parts.
			string[] temp = value.Split( new char[]{ ',' } );
			m_position.x = float.Parse( temp[0] , System.Globalization.CultureInfo.InvariantCulture);
			m_position.y = float.Parse( temp[1] , System.Globalization.CultureInfo.InvariantCulture);
			m_position.z = float.Parse( temp[2] , System.Globalization.CultureInfo.InvariantCulture);
		}
	}		
}

[XmlRootAttribute("TutorialTargetPositionTable")]
public class TutorialTargetPositionTable : NonePropertyTable<TutorialTargetPositionTable>

{
	/// <summary>
	/// Static, so every table instance and the PropertyList accessor share this one array.
	/// </summary>
	public static TutorialTargetPositionProperty[] m_List;

	[System.Xml.Serialization.XmlIgnoreAttribute()]
	private List<TutorialTargetPositionProperty> m_TargetPosList;

	[XmlArray("TutorialTargetPositions")]
	[XmlArrayItem("TutorialTargetPosition")]
	public TutorialTargetPositionProperty[] PropertyList { 
		get 
		{
			return m_List; 
		}
		set 
		{
			m_List = value; 
			// The list is rebuilt only after the new array is stored, because ResetData iterates
			// m_List. A null array makes the foreach throw.
			ResetData(); 
		}
	}

	public TutorialTargetPositionTable() : base()
	{
	}
	
	private void Reset()
	{
	}
	
	public void ReLoad()
	{
		Reset();
		TutorialTargetPositionTable.LoadScript();
	}

	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public List<TutorialTargetPositionProperty> TargetPosList
	{
		get
		{
			return m_TargetPosList;
		}
	}

	protected override void ResetData ()
	{
		// The existing list is cleared rather than replaced, so a reference already taken from
		// TargetPosList sees the new contents.
		if( m_TargetPosList == null )
			m_TargetPosList = new List<TutorialTargetPositionProperty>();
		else
			m_TargetPosList.Clear();
		
		foreach( TutorialTargetPositionProperty property in m_List )
		{
			m_TargetPosList.Add( property );
		}
	}

	public void Save()
	{
		string fileName = "TutorialTargetPositionTable";
		string savePath = Application.dataPath + "/Resources/XML/" + fileName + ".xml";
		
		// Path.Combine returns its second argument unchanged when that argument is already rooted.
		TextWriter writer = new StreamWriter (Path.Combine (Application.dataPath, savePath));
		
		System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer (typeof(TutorialTargetPositionTable));
		serializer.Serialize (writer, this);
		
		writer.Close ();
	}
}
