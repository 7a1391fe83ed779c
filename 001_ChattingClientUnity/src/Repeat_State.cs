// What the repeat-quest panel shows: waiting with a count, playing, or out of activity.
public enum Repeat_State
{
	None,
	WAIT,
	PLAY,
	ACTIVITY,
}
