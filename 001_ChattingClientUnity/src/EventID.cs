// Messages Main.MsgProc hands to the current game state; the values match the states' own
// enums (PvpKillState.DeadSignalState).
public enum EventID
{
	EM_HERODEAD,
	EM_PLAYERDEAD,
}
