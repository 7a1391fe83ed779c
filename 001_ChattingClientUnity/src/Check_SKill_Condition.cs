/// <summary>
/// Answer of a skill button's check: use it now, not yet (cooling down, busy, too little MP), or
/// not at all (no skill or no one to use it).
/// </summary>
public enum Check_SKill_Condition
{
	NOW_USE,
	NOT_NOW,
	NOT_USE,
}
