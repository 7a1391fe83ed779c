using UnityEngine;
using System.Xml.Serialization;

//=====================================================//
// 인게임설정 (Default 설정)                                                     //
//=====================================================//

[XmlRoot("SeizerSettingTable")]
public class SeizerSettingTable : NonePropertyTable<SeizerSettingTable>
{
	//파티설정
	public int Party_Max;					//파티 생성갯수
	/// <summary>
	/// Plain public fields with no attributes, so each maps to a child element of the same name
	/// when the table is deserialized.
	/// </summary>
	public int Party_Energyinit;			//파티의 기본 Energy 갯수
	public int Party_EnergyMax;				//파티당 최대 Energy 갯수
	public int Party_EnergyTime;			//Energy 회복 시간
	public int Party_EnergyRecovery;		//Energy 회복 갯수
	public int Party_JoinEnergy;			//초기 파티원 만들때 차감되는 Energy값
	/// <summary>
	/// A percentage value, not a flat amount, unlike the Energy fields around it.
	/// </summary>
	public int Party_JoinGoldper;			//초기 파티원 만들때 차감되는 Gold 비율
	public int Party_DropEnergy;			//파티원 합류비용
	
	//점령전
	//--- 순서1 (선택)
	public int Attack_SelectCard;			//선택한 카드 갯수
	public int Attack_SelectTime;			//각각의 카드 선택 시간
	public int Attack_ShowTime;				//카드 보여주기 시간
	//--- 순서2 (몬스터배치)
	public int PetSetting_1StarGold;		//1성 펫 배치비
	public int PetSetting_2StarGold;		//2성 펫 배치비
	public int PetSetting_3StarGold;		//3성 펫 배치비
	public int PetSetting_4StarGold;		//4성 펫 배치비
	public int PetSetting_5StarGold;		//5성 펫 배치비
	public int PetSetting_6StarGold;		//6성 펫 배치비 
	public int PetSetting_7StarGold;		//7성 펫 배치비 
	//--- 순서3 (생산)
	public int PetHire_BuyStarper;			//첫구입비
	public int PetHire_BuyUpgradeper;		//추가로구입비
	public int PetHire_BuyAwakenper;		//각성구입비
	public int PetHire_Sellper;				//판매비
	public int Product_SaveEnergy;			//자력 생산시 보존Energy
	public int Product_FastSpeed;			//단축생산 시 증가 %
	public int Product_FastTime;			//단축생산 시간 (초단위)
	// A tower slot whose PetList value is at or below this adds no production bonus.
	public int Product_DisableLimitTime;
	//--- 치유
	public int Exchange_GemTime;			//치유소모 시간 (분단위)
 

	//방어전
	public int Battle_SelectCard;			//선택한 카드 갯수
	public int Battle_MissionTime;			//Mission 시간 (분단위)
	/// <summary>
	/// Stored scaled by 100, so 200 means two missions and 150 would not be a whole count.
	/// </summary>
	public int Battle_MissionNum;			//Mission 횟수 (200 = 2회)

	//대리전
	public int Reatake_SelectCard;			//방어전 선택한 카드 갯수
	public int Seizer_CloseTime;			//공격폐쇄시간 (분단위) 

	//약탈전
	public int Plunder_SelectCard;			//약탈전 선택한 카드 갯수
	public int Plunder_StartTrophy;			//트로피 시작 개수
	public int Plunder_Energy;				//약탈전 에너지 소모량
	public int Plunder_SelectTime;			//각각의 카드 선택 시간
	public int Plunder_Find_Money;			// 외부 약탈시 재화 획득 수량
	/// <summary>
	/// The unit of this value is not fixed by this table; check the code that reads it before
	/// changing the number.
	/// </summary>
	public int UnderAttack_ProtectTime;		//추정 방비 시간 ( ?? 단위 )
	public int UnderAttack_Healper;			//자동회복중 방어전 진입 시 차감되는 금액
	public int CHARACTER_SLOT_VIEW_TIME;	// 게임 종료 예상 시간
	public int Plunder_MissionMonsterPer1;  // 몬스터 목소리 주기 조절.
	public int Plunder_MissionMonsterPer2;
	public int Plunder_Mission1;			// 데일리 약탈 미션1
	public int Plunder_Mission2;
	public int Plunder_Mission3;
	public int Plunder_REVENGE_TIME;		// 역습 수행 시간 (분단위)
    public int RankFighting_Energy;         // 랭킹전 에너지 소모량
    public int Ranking_MaxPoint;            // 랭킹을 누적해서 올릴수 있는 최대 퍼센트

	//System
	public int Revenge_energy;				// 역습 비용 (소모 에너지)
}
