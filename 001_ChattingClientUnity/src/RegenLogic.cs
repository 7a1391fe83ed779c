// Condition of a monster's regen trigger ("hp less 30"); none means no trigger.
public enum RegenLogic
{
	none,
	less,
}
