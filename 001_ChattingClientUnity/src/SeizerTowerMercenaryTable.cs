/*
 * Holds mercenary hiring rows from XML. Each row names a grade, an obtainable count, the tower
 * upgrade and awakening it needs, and up to five pet IDs. Setting TowerMercenaryList stores the
 * array and calls ResetData, which refills MercenaryList with the same rows in the same order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

//=====================================================//
// 고용정보                                                     //
//=====================================================//

public class SeizerTowerMercenaryProperty
{
	[XmlAttribute("ID")]
	public int ID;					//No.
	[XmlAttribute("Grade")]
	public int Grade;				//용병레벨(등급)
	[XmlAttribute("Num")]
	public int Num;					//확보가능 숫자
	[XmlAttribute("Upgrade")]
	public int Upgrade;				//필요 차단기 업그레이드 단계
	[XmlAttribute("Awaken")]
	public int Awaken;				//필요 각성도
	[XmlAttribute("Pet1")]
	public int Pet1;				//등장 몬스터 ID#1
	[XmlAttribute("Pet2")]
	public int Pet2;				//등장 몬스터 ID#2
	[XmlAttribute("Pet3")]
	public int Pet3;				//등장 몬스터 ID#3
	[XmlAttribute("Pet4")]
	public int Pet4;				//등장 몬스터 ID#4
	[XmlAttribute("Pet5")]
	public int Pet5;				//등장 몬스터 ID#5
}

[XmlRoot("SeizerTowerMercenaryTable")]
public class SeizerTowerMercenaryTable : NonePropertyTable<SeizerTowerMercenaryTable>
{
	public SeizerTowerMercenaryProperty[] m_List;
	
	private List<SeizerTowerMercenaryProperty> m_MercenaryList; 

	[XmlArray("Mercenaryes")]
	[XmlArrayItem("Mercenary")]
	public SeizerTowerMercenaryProperty[] TowerMercenaryList 
	{
		get 
		{
			return m_List;
		}
		set
		{
			m_List = value;
			ResetData();
		}
	}
	public List<SeizerTowerMercenaryProperty> MercenaryList
	{
		get
		{
			return m_MercenaryList;
		}
	}

	/// <summary>
	/// Clears and reuses the existing list instead of replacing it, so a caller holding
	/// MercenaryList sees the new rows. MercenaryList stays null until the setter first runs.
	/// </summary>
	protected override void ResetData ()
	{	
		if(m_MercenaryList == null)
		{
			m_MercenaryList = new List<SeizerTowerMercenaryProperty>();
		}
		else
		{
			m_MercenaryList.Clear();
		}
		foreach(SeizerTowerMercenaryProperty property in m_List)
		{
			m_MercenaryList.Add(property);
		}
	}
}
