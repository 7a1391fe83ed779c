/// <summary>
/// Kind of seizer tower (SeizerTowerInfoTable TowerType column): bases, towers to seize and rank
/// towers, for the player or the guild.
/// </summary>
public enum SEIZER_TOWER_TYPE
{
	MY_BASE = 1,
	MY_SEIZE,
	RANK_SEIZE,
	GUILD_BASE,
	GUILD_SEIZE,
	GUILD_RANK_SEIZE,
}
