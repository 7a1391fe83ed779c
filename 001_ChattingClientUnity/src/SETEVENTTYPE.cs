// The kind of an event quest (QuestEventModeTable.SetType); no kind is told apart yet.
public enum SETEVENTTYPE
{
	NONE = 0,
}
