// Currency an event quest charges (QuestEventModeTable "UseEnergy", read as a number).
public enum USEENERGY
{
	Activity,
	Energy,
	Trophy,
	Gold,
	Gem,
}
