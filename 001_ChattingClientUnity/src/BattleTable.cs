/*
 * Loads battle scaling rows (HP, ATK and DEF rates and additions, and scale) and indexes them
 * first by row ID, then by Unit_ID. The BattleList setter runs when the XML is deserialized and
 * rebuilds the static two-level dictionary. BattleDataList calls LoadTable on first access if the
 * dictionary does not exist yet, and GetBattleProperty reads from it.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class BattleProperty : BaseProperty
{
    [XmlAttribute("Unit_ID")]
    public int Unit_ID;
    [XmlAttribute("HP_Rate")]
    public float HP_Rate;
    [XmlAttribute("HP_Add")]
    public int HP_Add;
    [XmlAttribute("ATK_Rate")]
    public float ATK_Rate;
    [XmlAttribute("ATK_Add")]
    public int ATK_Add;
    [XmlAttribute("DEF_Rate")]
    public float DEF_Rate;
    [XmlAttribute("DEF_Add")]
    public int DEF_Add;
    [XmlAttribute("Scale")]
    public float Scale;
}


[XmlRoot("BattleTable")]
public class BattleTable : Table<BattleTable, BattleProperty>
{
	static Dictionary<int, Dictionary<int,BattleProperty>> m_battledataList = null;
	/// <summary>
	/// The outer key is the row ID and the inner key is Unit_ID.
	/// </summary>
	public static Dictionary<int, Dictionary<int,BattleProperty>> BattleDataList
    {
        get
        {
            if (m_battledataList == null)
            {
                LoadTable();
            }
            return m_battledataList;
        }
        private set
        {
            m_battledataList = value;
        }
    }
    /// <summary>
    /// Returns null instead of throwing when either the ID or the Unit_ID is absent.
    /// </summary>
    public static BattleProperty GetBattleProperty(int selectid, int mobid)
	{
		if(BattleDataList.ContainsKey(selectid) == false)
		{	
			return null;
		}
		Dictionary<int,BattleProperty> list = BattleDataList[selectid];
		
		if(list.ContainsKey(mobid) == false )
		{
			return null;
		}
		return list[mobid];
	}

    [XmlArray("BattleItems"), XmlArrayItem("BattleItem")]
	public BattleProperty[] BattleList
	{
		get { return DataList; }
		set { 
			DataList = value;
			
			if(m_battledataList == null)
			{
				m_battledataList = new Dictionary<int, Dictionary<int, BattleProperty>>();
			}
			else
			{
				m_battledataList.Clear();
			}
			
			
			// When rows share both ID and Unit_ID, only the first is kept. For example, rows
			// (5,100), (5,101) and a second (5,100) give [5] = {100, 101}, with 100 mapped to the
			// first row.
			foreach(BattleProperty prop in value)
			{
				if(m_battledataList.ContainsKey(prop.ID) == false) // 키를 찾지못하면
				{
					Dictionary<int,BattleProperty> PropertyList = new Dictionary<int, BattleProperty>();
					
					PropertyList.Add(prop.Unit_ID, prop);  //들어간다
					
					m_battledataList.Add(prop.ID, PropertyList);
				}
				else // 맵에 찾는 키를 찾았다면
				{
					Dictionary<int,BattleProperty> Proplist = m_battledataList[prop.ID];
					
					if(Proplist.ContainsKey(prop.Unit_ID) == false)
					{
						Proplist.Add(prop.Unit_ID,prop);
						
						m_battledataList[prop.ID] = Proplist;
						
					}
				}
			}
		}
	}
	
}
