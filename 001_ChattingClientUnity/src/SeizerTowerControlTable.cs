using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;
//=====================================================//
// 각 차단기 컨트롤 설정 (Default 설정) //
//=====================================================//

public class SeizerTowerControlProperty
{
	[XmlIgnore]
	public const int TYPE_KEY = 32;

	[XmlAttribute("TowerType")]
	public SEIZER_TOWER_TYPE TowerType;	
	[XmlAttribute("Level")]
	public int Level;						//단계
	[XmlAttribute("PetSetting_Num")]
	public int PetCount;					//몬스터배치 가능숫자
	[XmlAttribute("Attack_Energy")]
	public int Attack_Energy;				//단계별 점령 소모 에너지
	[XmlAttribute("Defend_Energy")]
	public int Defend_Energy;				//단계별 방어 소모 에너지
	[XmlAttribute("Retake_Energy")]
	public int Retake_Energy;				//단계별 역 방어비
	[XmlAttribute("Attack_yn")]
	public int IsSeize;						//단계별 점령 가능여부
	[XmlAttribute("Attack_CardMatch")]
	public int SeizeCard;					//차단기별 점령시 카드색 상성체크	1:상성, 0:관계없음
	[XmlAttribute("PetSetting_yn")]
	public int IsPetSetting;				//단계별 배치 가능여부
	[XmlAttribute("Product_yn")]
	public int Production;					//단계별 생산 가능여부
	[XmlAttribute("Upgrade_yn")]
	public int Upgrade;						//단계별 업그레이드 가능여부 1:가능, 0:불가능
	[XmlAttribute("Upgrade_Support")]
	public int UpgradeSupport;				//차단기 업그레이드 지원타워 점수	
	[XmlAttribute("Upgrade_SupportCost")]
	public int UpgradeSupportCost;			//차단기 업그레이드 지원타워 젬비용	
	[XmlAttribute("UnderAttack_yn")]
	public int IsUnderAttack;				//단계별 피 공격 가능여부 1:가능, 0:불가능
	[XmlAttribute("Heal_yn")]
	public int IsHeal;						//단계별 치유 가능여부 1:가능, 0:불가능
	[XmlAttribute("Defence_yn")]
	public int IsDefence;					//단계별 방어 가능여부 1:가능, 0:불가능
	[XmlAttribute("Fall_yn")]
	public int IsFall;						//단계별 낙하대상여부 1:대상, 0:해당없음
	[XmlAttribute("Retake_yn")]
	public int IsRetake;					//단계별 역공 가능여부 1:가능, 0:불가능
	[XmlAttribute("Plunder_yn")]
	public int IsPlunder;					//단계별 약탈 가능여부 1:가능, 0:불가능
	[XmlAttribute("Plunder_Plus")]
	public int PlunderPlusValue;			//단계별 약탈 시 획득할 추가 재화 1레벨당 증가할 비율 또는 값
	[XmlAttribute("GuardTower_Num")]
	public int GuardTower_Num;				//방어주둔지 펫 배치가능수량
	[XmlAttribute("GuardTower_Price")]  	
	public int GuardTower_Price;			// 방어주둔지 펫 배치시 비용
	
	[XmlIgnore]
	public long KEY
	{
		get
		{
			// Type goes into the upper 32 bits and Level into the lower 32, e.g. type 3, level 5
			// gives (3 << 32) | 5 = 12884901893.
			long type = (long)TowerType << TYPE_KEY;
			// A negative Level would sign-extend and overwrite the type bits, so levels are
			// expected to be non-negative.
			long level = Level;
			long result = type | level;
			return result; 
		}
	}
}

[XmlRoot("SeizerTowerControlTable")]
public class SeizerTowerControlTable
{	
	/// <summary>
	/// Static storage means every deserialized instance shares one list; the last table loaded
	/// wins.
	/// </summary>
	static	SeizerTowerControlProperty[] m_List;
	protected static Dictionary<long, SeizerTowerControlProperty> m_DataList = null;
	
	public static Dictionary<long, SeizerTowerControlProperty> DataList
	{
		get
		{
			if(m_DataList == null)
			{
				// Loading is expected to run the ControlList setter, which fills m_DataList; if it
				// does not, this still returns null.
				DataTable.LoadTableFromPC("SeizerTowerControlTable");
			}
			
			return m_DataList;
		}
	}
	
	[XmlArrayItem("Controls")]
	[XmlArray("Controls")]
	public SeizerTowerControlProperty[] ControlList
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
				m_DataList = new Dictionary<long, SeizerTowerControlProperty>();
			}
			else
			{
				m_DataList.Clear();
			}
			// Dictionary.Add throws on a repeated TowerType and Level pair, so each pair must be
			// unique in the XML.
			foreach(SeizerTowerControlProperty prop in value)
			{
				m_DataList.Add(prop.KEY, prop);	
			}
		}
	}
	
	public static SeizerTowerControlProperty GetTowerControlProperty(int towertype, int towerlevel)
	{
		// Must build the key exactly as SeizerTowerControlProperty.KEY does, or lookups miss.
		long type = (long)towertype << SeizerTowerControlProperty.TYPE_KEY;
		long level = towerlevel;
		long key = type | level;
		// Returns null instead of throwing when the type and level pair is absent.
		if(!DataList.ContainsKey(key))
		{
			return null;
		}
		return DataList[key];
	}
}
