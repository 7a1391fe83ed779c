/// <summary>
/// Tower kind of a monster (monster table "tower" column); TOWER_KIND_NONE, the default, is a
/// unit that is no tower.
/// </summary>
public enum TOWER_KIND
{
	TOWER_KIND_NONE = 0,
	NONE = TOWER_KIND_NONE,
	TOWER_KIND_NULL = TOWER_KIND_NONE,
	TOWER_KIND_OFFENCE,
	TOWER_KIND_DEFENCE,
	TOWER_KIND_WALL,
	TOWER_KIND_NONEDAMAGE,
}
