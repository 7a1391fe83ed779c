/*
 * Holds per-level battle settings for towers, read from XML. Each Battle element under Battles
 * becomes a SeizerTowerBattleProperty in m_List through the TowerBattleList setter, and
 * GetProperty searches that array by level.
 */
using UnityEngine;
using System.Xml.Serialization;

//=====================================================//
// 각 차단기 전투설정 (Default 설정)                                                     //
//=====================================================//

public class SeizerTowerBattleProperty
{
	[XmlAttribute("TOWERID")]
	public int TOWERID;
	[XmlAttribute("Level")]
	public int Level;						//단계
	[XmlAttribute("HP_Rate")]
	public float HP_Rate;					//차단기 체력 적용치 (%)
	[XmlAttribute("HP_Add")]
	public int HP_Add;						//차단기 체력 추가분
	[XmlAttribute("ATK_Rate")]
	public float ATK_Rate;					//차단기 공격력 적용치 (%)
	[XmlAttribute("ATK_Add")]
	public int ATK_Add;						//차단기 공격력 추가분
	[XmlAttribute("DEFAULID")]
	public int DEFAULID;					//탑 종류 관리
	[XmlAttribute("BOSS_SELECT_RATE")]
	public int BOSS_SELECT_RATE;			//BOSS 확률
}

[XmlRoot("SeizerTowerBattleTable")]
public class SeizerTowerBattleTable : NonePropertyTable<SeizerTowerBattleTable>
{
	public SeizerTowerBattleProperty[] m_List;

	[XmlArrayItem("Battle")]
	[XmlArray("Battles")]
	public SeizerTowerBattleProperty[] TowerBattleList 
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
	
	/// <summary>
	/// Scans m_List in order and returns the first entry whose Level matches, so with duplicate
	/// levels the earliest row wins. Returns null when no row matches, and m_List must already be
	/// filled by deserialization.
	/// </summary>
	public SeizerTowerBattleProperty GetProperty(int level)
	{
		foreach(SeizerTowerBattleProperty prop in m_List)
		{
			if(prop.Level == level)
			{
				return prop;
			}
		}
		return null;
	}
}
