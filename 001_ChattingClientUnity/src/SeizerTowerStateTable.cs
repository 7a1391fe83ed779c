using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;
//=====================================================//
// 차단기 상태 설정                                       //
//=====================================================//

public class SeizerTowerStateProperty
{
	[XmlAttribute("State")]
	public TOWER_STATE TowerType;
	[XmlAttribute("Info_yn")]
	public int IsInfoPossible;			//차단기 정보 확인 가능여부
	[XmlAttribute("Attack_yn")]
	public int IsAttackPossible;		//차단기 공격 가능여부
	[XmlAttribute("Product_yn")]
	public int IsProductPossible;		//펫 생산 가능여부
	[XmlAttribute("ProductFast_yn")]
	public int IsProductFastPossible;	//펫 단축생산 가능여부
	[XmlAttribute("ProductFasting_yn")]
	public int IsProductFastingPossible;//펫 단축생산중 표시 가능여부
	[XmlAttribute("Save_yn")]
	public int IsSavePossible;			//요새 구출 가능여부
	[XmlAttribute("PetSetting_yn")]
	public int IsPetSettingPossible;	//펫 배치 가능여부
	[XmlAttribute("Upgrade_yn")]
	public int IsUpgradePossible;		//요새 업그레이드 가능여부
	[XmlAttribute("Upgrading_yn")]
	public int IsUpgradingPossible;		//업그레이드중 표시 가능여부
	[XmlAttribute("UnderAttack_yn")]
	public int IsUnderAttack;			//피 공격 가능여부 1:가능, 0:불가능
	[XmlAttribute("Defence_yn")]
	public int IsDefence;				//방어전 가능여부 1:가능, 0:불가능
	[XmlAttribute("Heal_yn")]
	public int IsHeal;					//치유 표시 가능여부 1:표시, 0:미표시
  	[XmlAttribute("Fall_yn")]
	public int IsFall;					//낙하대상여부 1:대상, 0:해당없음
  	[XmlAttribute("Retake_yn")]
	public int IsRetake;				//역공 수행가능여부 1:가능, 0:불가능
  	[XmlAttribute("Log_yn")]
	public int IsLog;					//피탈 로그표시여부 1:표시, 0:미표시
  	[XmlAttribute("Plunder_yn")]
	public int IsPlunder;				//약탈전 수행가능여부	1:가능, 0:불가능
}


/// <summary>
/// Not derived from a table base class; loading relies on the static DataList getter and this
/// setter.
/// </summary>
[XmlRoot("SeizerTowerStateTable")]
public class SeizerTowerStateTable
{	
	/// <summary>
	/// Static storage shared by all instances; the last deserialized table replaces it.
	/// </summary>
	static	SeizerTowerStateProperty[] m_List;
	protected static Dictionary<TOWER_STATE, SeizerTowerStateProperty> m_DataList = null;
	
	public static Dictionary<TOWER_STATE, SeizerTowerStateProperty> DataList
	{
		get
		{
			if(m_DataList == null)
			{
				// Expected to run ControlList's setter, which fills m_DataList.
				DataTable.LoadTableFromPC("SeizerTowerStateTable");
			}
			
			return m_DataList;
		}
	}

	[XmlArray("States")]
	[XmlArrayItem("State")]
	public SeizerTowerStateProperty[] ControlList
	{
		get 
		{
			return m_List;
		}
		set
		{
			m_List = value;
			
			if(m_DataList == null)
			{
				m_DataList = new Dictionary<TOWER_STATE, SeizerTowerStateProperty>();
			}
			else
			{
				m_DataList.Clear();
			}
			foreach(SeizerTowerStateProperty prop in value)
			{
				// Keyed by state, so each TOWER_STATE may appear only once.
				m_DataList.Add(prop.TowerType, prop);	
			}
		}
	}
}
