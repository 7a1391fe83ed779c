/// <summary>
/// State of a seizer tower: SeizerTower.State as the server sends it (the same numbers as
/// DBDefine.SEIZER_TOWER_STATE) and the SeizerTowerStateTable key. Numbers the code tests bare:
/// 100 a held tower that produces and counts toward the territory score, 110 upgrading, 30 fallen
/// (broken), 120 under attack; 30 and 120 produce nothing and take no pets. The icon names and
/// the table names of one state share a number. BASE, LOCK and SEIZE_POSSIBLE are what the map
/// shows for towers the player does not hold.
/// </summary>
public enum TOWER_STATE
{
	BASE = 0,
	LOCK = 10,
	SEIZE_POSSIBLE = 20,
	// the defence time ran out: the tower is lost until retaken
	TOWER_STATE_DEFENCE = 30,
	FALL = TOWER_STATE_DEFENCE,
	UNDER_ATTACK_END = TOWER_STATE_DEFENCE,
	TOWER_STATE_SAVE_PRODUCTION = 100,
	PRODUCT = TOWER_STATE_SAVE_PRODUCTION,
	OCCUPATION_SCORE_TOWER = TOWER_STATE_SAVE_PRODUCTION,
	TOWER_STATE_SAVE_PRODUCTION_FAST = 101,
	PRODUCT_FAST = TOWER_STATE_SAVE_PRODUCTION_FAST,
	// still producing, with dead guard pets
	TOWER_STATE_SAVE_PRODUCTION_FASTING = 102,
	PRODUCT_FULL = TOWER_STATE_SAVE_PRODUCTION_FASTING,
	TOWER_STATE_SAVE_UPGRADE = 110,
	UPGRADE = TOWER_STATE_SAVE_UPGRADE,
	TOWER_UPGRADE = TOWER_STATE_SAVE_UPGRADE,
	UNDER_ATTACK = 120,
}
