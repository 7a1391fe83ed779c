/*
 * Holds the hiring menu's slot rows from XML, each with an ID, a count of concurrent slots and the
 * grade that opens it, and looks a row up by ID.
 */
using UnityEngine;
using System.Xml.Serialization;

//=====================================================//
// 몬스터 고용 순서 설정                                           //
//=====================================================//

public class SeizerTowerMercenaryMenuProperty
{
	[XmlAttribute("ID")]
	public int ID;					//No.
	[XmlAttribute("Count")]
	public int Count;				//동시 슬롯 수
	[XmlAttribute("Grade")]
	public int Grade;				//슬롯 오픈 조건 (등급)
}

[XmlRoot("SeizerTowerMercenaryMenuTable")]
public class SeizerTowerMercenaryMenuTable : NonePropertyTable<SeizerTowerMercenaryMenuTable>
{
	public SeizerTowerMercenaryMenuProperty[] m_List;

	[XmlArray("MercenaryMenues")]
	[XmlArrayItem("MercenaryMenu")]
	public SeizerTowerMercenaryMenuProperty[] TowerMercenaryBtnList 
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
	/// Returns the first row with the given ID, or null when none matches. m_List must already be
	/// deserialized.
	/// </summary>
	public SeizerTowerMercenaryMenuProperty GetProperty(int id)
	{
		SeizerTowerMercenaryMenuProperty prop = null;
		foreach(SeizerTowerMercenaryMenuProperty property in m_List)
		{
			if(property.ID == id)
			{
				prop =  property;
				break;
			}
		}
		return prop;
	}
}
