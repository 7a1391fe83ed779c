/// <summary>
/// Side and role of a unit in a seizer battle.
/// </summary>
public enum SEIZER_TEAM_TYPE
{
	None = 0,
	NONE = None,
	Character,
	PET,
	Monster,
	Boss,
	Guardian,
	TOWER,
}
