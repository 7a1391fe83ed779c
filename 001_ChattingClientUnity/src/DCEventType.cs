/// <summary>
/// Serializable event kinds, starting with none at 0 and covering recovery, triggers, dash,
/// resurrection and pushing.
/// </summary>
[System.Serializable]
public enum DCEventType {
	none,
	HPRecovery,
	MPRecovery,
	DamageTrigger,
	BodyCheckTrigger,
	skillattack,
	CreateSpreadTrigger,
	dash,
	Resurrection,
	KnockBackTrigger,
	NotNearTrigger,
	UnbeatableTrigger,
	Resistance,
	Pushing,
}
