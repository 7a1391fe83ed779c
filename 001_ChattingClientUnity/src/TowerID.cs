/// <summary>
/// Seizer tower ids with a fixed meaning: tower 1 is the starting point (the player's base).
/// </summary>
public enum TowerID
{
	STARTING_POINT_NO = 1,
}
