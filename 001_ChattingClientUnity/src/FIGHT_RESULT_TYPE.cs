/// <summary>
/// Result of one PvP fight as a slot shows it (UIPvpSlot.Fightresult); NONE hides the mark.
/// </summary>
public enum FIGHT_RESULT_TYPE
{
	NONE = 0,
	WIN,
	LOSE,
}
