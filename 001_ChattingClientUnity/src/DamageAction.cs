using UnityEngine;

/// <summary>
/// Flag values are powers of two and can be combined, except MAX which is 25 and overlaps the bits
/// 1, 8 and 16.
/// </summary>
public enum DamageAction
{
	None = 0
	, Move = 1			//  이동관련 및 제한
	, HP = 2			//  현재 HP 회복, 감소, 동일에 퍼센트
	, MAXHP = 4			//  최대 HP 회복, 감소, 동일에 퍼센트
	, MP = 8			//  MP 회복, 감소, 동일에 퍼센트
	, Unbeatable = 16	//  무적
	, Cure = 32			//  특수효과  
	, Attack = 64		//  공격력
	, Defence = 128		//  방어력
	, Resistance = 256	//  마법저항
	, ATT_RATE = 512	//  공격력 증가율
	, DEF_RATE = 1024	//  방어력 증가율
	, ATT_SPEED = 2048	//  공격속도
	, AGILITY = 4096	//  강인함
	, CRITICAL = 8192	//  크리티컬
	, CURSE = 16384		//  저주
	, CC = 32768		//  상태이상
	, NONE_ATTACK = 65536	// 공격하지 못함.
	, MOVE_RATE = 131072	//	이속량배수
	, Unlimited_DoubleScore = 262144	//	언리미티드배틀 2배 보상
	, HP_RATE = 524288		//	HP 퍼센트 회복
	, REFLECTION = 1048576	//	반격 
	, BRING = 2097152	//끌어당기기
	, DAMAGE_RATE = 4194304		// 받는피해량 증가
	, REVIVE = 8388608			//	부활
	, MAXHP_Rate = 16777216	// 퍼센트로 최대채력 증가
	, Push = 33554432	// 밀리기 전용 버프코드
	, Knockdown = 67108864	// 날아가기
	, PhysicalResist = 134217728	
	, AreaOffense = 268435456
	, AreaDefense = 536870912
	, MAX = 25
	
}
