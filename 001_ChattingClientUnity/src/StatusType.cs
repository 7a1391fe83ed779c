// Character stats shown in the stat popup; HP to AGILITY index UIPopupState's label names.
public enum StatusType
{
	HP,
	HP_RECOVER,
	MP,
	MP_RECOVER,
	ATTACK,
	DEFENCE,
	CRITICAL,
	AGILITY,
	MOVE,
	None,
}
