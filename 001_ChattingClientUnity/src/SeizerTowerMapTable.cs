/*
 * Parses a grid of tower IDs from XML rows of comma-separated numbers into a map of rows, and
 * tests whether a tower has a neighbour in the player's current tower list. MapList builds the
 * grid and the tower-to-position map on its first access. It must be read before IsSeizerPossible,
 * which uses both maps directly. Reset clears only the grid cache.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

//=====================================================
// 스테이지 칸 정보
//=====================================================
public class SeizerTowerMapProperty
{
	[XmlAttribute("INFO")]
	public string	INFO;
}
[XmlRoot("SeizerTowerMapTable")]
public class SeizerTowerMapTable : NonePropertyTable<SeizerTowerMapTable>
{	
	
	/// <summary>
	/// Maps a tower ID to its packed position, with the row in the upper 16 bits and the column in
	/// the lower 16.
	/// </summary>
	private Dictionary<int, int> m_mapnumberList;
	private Dictionary<int, List<int>> m_mapList;	
	
	private	SeizerTowerMapProperty[] m_List;
		
		
	public SeizerTowerMapTable()
	{
		
	}
	
	private const int ROW_MAX = 20;
	private const int COL_MAX = 20;
		
	public Dictionary<int, List<int>> MapList
	{
		get
		{
			if(m_mapList == null)
			{
				m_mapList = new Dictionary<int, List<int>>();
				m_mapnumberList = new Dictionary<int, int>();
				// Runs from the last row down to index 0; grid row 0 is the last XML row.
				for(int i = m_List.Length-1; i >= 0; i--)
				{
					string[] towerinfo = m_List[i].INFO.Split(',');
					List<int> templist = new List<int>();
					int col = 0;
					foreach(string tower in towerinfo)
					{
						int towerid = int.Parse(tower);
						templist.Add(towerid);
						
						// Packs grid row and column. For example, with 20 XML rows, row i=17
						// becomes grid row 2, and column 5 gives (2<<16)|5 = 131077. A tower ID
						// that appears twice makes Add throw.
						int row = (m_List.Length-1-i)<<16 | col;
						if(towerid != 0)
						{
							m_mapnumberList.Add(towerid, row);
                        }
						col++;
					}
					m_mapList.Add(m_List.Length-1-i, templist);
				}
			}
			return m_mapList;
		}
	}
	
	public bool IsSeizerPossible(int towerid)
	{
		if(!m_mapnumberList.ContainsKey(towerid))
		{
			return false;
		}
		// The 0xff mask keeps only the low 8 bits of each part, so only rows and columns up to 255
		// unpack intact.
		int row = (m_mapnumberList[towerid]>>16)&0xff;
		int col = (m_mapnumberList[towerid])&0xff;
		// Scans the 3x3 block around the tower, including its own cell, and skips cells outside
		// 20x20 and zero cells. It returns true on the first ID found in the packet manager's
		// tower list.
		for(int irow = row-1; irow <= row+1; irow++)
		{
			if(irow >= ROW_MAX || irow < 0)
			{
				continue;
			}
			
			for(int icol = col-1; icol <= col+1; icol++)
			{
                if(icol >= COL_MAX || icol < 0)
				{
					continue;
				}
				int tower = m_mapList[irow][icol];
				if(tower == 0)
				{
					continue;
				}
				if(!cPacketManager.Instance.GetSeizerInfoResult().TowerInfoList.ContainsKey(tower))
				{
					continue;
				}
				return true;
			}
		}
		return false;
	}

	[XmlArrayItem("SeizerTowerMap")]
	[XmlArray("SeizerTowerMaps")]
	public	SeizerTowerMapProperty[] BalanceList 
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
	
	void Reset()
	{
		m_mapList = null;
	}	
	/// <summary>
	/// Drops the cached grid so MapList rebuilds it, then reloads through LoadScript.
	/// </summary>
	public void ReLoad()
	{	
		Reset();
		
		SeizerTowerMapTable.LoadScript();		
	}
	
	/// <summary>
	/// Serializes this table over its XML file under Application.dataPath/Resources/XML.
	/// </summary>
	public void Save()
	{	
		string tableName = "SeizerTowerMapTable";
		string translationPath = Application.dataPath + "/Resources/XML/" + tableName + ".xml";		
		
		// Open the file for writing.
		TextWriter tw = new StreamWriter(System.IO.Path.Combine(Application.dataPath, translationPath));
		XmlSerializer s = new XmlSerializer(typeof(SeizerTowerMapTable));
		s.Serialize(tw, this);
		tw.Close();
	}
}
