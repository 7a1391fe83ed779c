/*
 * Holds per-theme positions read from StageThemePositionTable XML, where each row's POS attribute
 * is an "x,y,z" string parsed into a Vector3 with the invariant culture. GetMapPos looks positions
 * up in a dictionary built lazily from m_List, keyed by THEME shifted into the upper bits and
 * NUMBER in the low 16 bits. ReLoad clears that cache before loading again, and Save writes the
 * current rows back to XML.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

public class StageThemePositionProperty
{
		[XmlAttribute("THEME")]
		public int THEME;
		[XmlAttribute("NUMBER")]
		public int NUMBER;
	
		Vector3 m_position = Vector3.zero;
	
		[XmlAttribute("POS")]
		public string m_posStr = string.Empty;
		
		/// <summary>
		/// Re-parses m_posStr on every read. Fewer than three comma parts throws
		/// IndexOutOfRangeException. An empty string returns the last parsed value, or Vector3.zero
		/// if nothing was parsed.
		/// </summary>
		public Vector3 Postion
		{
			get
			{
				if (string.IsNullOrEmpty(m_posStr) == false)
				{
					string[] temp = m_posStr.Split(',');
					m_position.x = float.Parse(temp[0], System.Globalization.CultureInfo.InvariantCulture);
					m_position.y = float.Parse(temp[1], System.Globalization.CultureInfo.InvariantCulture);
					m_position.z = float.Parse(temp[2], System.Globalization.CultureInfo.InvariantCulture);
				}
				return m_position;
			}
		}
		[XmlIgnore()]
		public string POS
		{
			get { return m_posStr; }
			set { m_posStr = value; }
		}
	
	
}
[XmlRoot("StageThemePositionTable")]
public class StageThemePositionTable : NonePropertyTable<StageThemePositionTable>
{
		Dictionary<int,Vector3> m_mapposList = null;
		
		[XmlIgnore()]
		public StageThemePositionProperty[] m_List = null;

		[XmlArray("StageThemePositions"),XmlArrayItem("StageThemePosition")]
		public StageThemePositionProperty[] PositionList
		{
			get
			{
				return m_List;
			}
			set
			{				
				m_List = value;

			}
		}


		Dictionary<int ,Vector3> MapPosList
		{
			get
			{
				if(m_mapposList == null)
				{
					m_mapposList = new Dictionary<int, Vector3>();
					
					foreach( StageThemePositionProperty prop in m_List )
					{
						// Example: THEME 3 and NUMBER 5 give (3<<16)|5 = 196613. A NUMBER of 65536
						// or more overlaps the THEME bits, and a duplicate key makes
						// Dictionary.Add throw.
						int _listkey = (prop.THEME << 16) | prop.NUMBER;
						
						m_mapposList.Add(_listkey,prop.Postion);
					}
				}
				
				return m_mapposList;
			}
		}
		
		public Vector3 GetMapPos( int theme, int number )
		{
			int _listKey = (theme << 16) | number;
			
			// An unknown theme and number pair returns Vector3.zero rather than throwing.
			if( MapPosList.ContainsKey(_listKey) == false )
			{
				return Vector3.zero;
			}
			
			return MapPosList[_listKey];
		}
		
		/// <summary>
		/// Matches on NUMBER alone, so when several themes share a NUMBER the first such row in
		/// m_List is returned.
		/// </summary>
		public StageThemePositionProperty GetProperty(int id)
		{
			foreach (StageThemePositionProperty m in m_List)
			{
				if(m.NUMBER == id)
				{
					return m;
				}
			}

			return null;
		}

		void Reset()
		{
			m_mapposList = null;
		}


		public void ReLoad()
		{
			Reset();
			LoadScript();
		}
		
		public void Save()
		{
			XmlSerializer ser;
			
			string tableName = "StageThemePositionTable";
			// Application.dataPath is absolute, so Path.Combine below returns this path unchanged.
			string directory = Application.dataPath + "/Resources/XML/" + tableName + ".xml";
			
			TextWriter writer = new StreamWriter(Path.Combine(Application.dataPath, directory));
			ser = new XmlSerializer(typeof(StageThemePositionTable));
			ser.Serialize (writer, this);
			writer.Close();
		}
}
