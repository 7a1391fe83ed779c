// Kind of a spawn group or spawned monster (SpawnGroupTable TYPE1..5, UnlimitedBalance).
public enum SPAWN_GROUP_TYPE
{
	NORMAL,
	ELITE,
	BOSS,
	INTRUSIONBOSS,
	SeizerMonster,
	SeizerBoss,
}
