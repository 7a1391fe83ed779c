/// <summary>
/// Row kind in the seizer mission monster tables (Sort column).
/// </summary>
public enum SeizerMissionMonsterSort
{
	MONSTER = 0,
	BOSS,
}
