/// <summary>
/// These ids sit at the top of the 16-bit range, 65530 to 65535, so they do not clash with regular
/// mob ids.
/// </summary>
public enum CONST_MOBID
{
    CONST_MOBID_SPAWN_DESTINATION = 65530,
	CONST_MOBID_HIVE = 65531,				// 카누가면 위치 설정
	CONST_MOBID_DEFENCE = 65532,			// 카누에서 적이 없으면 가는 위치 설전   
	CONST_MOBID_BACKTOWNPLACE = 65533,		// 마을로 돌아가는 위치 설정
	CONST_MOBID_QUESTPLACE = 65534,			// 던전에서 몬스터가 소환한 장소(보스만 가는곳)
	CONST_MOBID_STARTPOSITION = 65535,		// 시작시 주인공 위치 설정
};
