// State of one mission slot: in progress, reward ready, or done.
public enum MISSION_STATE
{
	Progress,
	Complete,
	End,
}
