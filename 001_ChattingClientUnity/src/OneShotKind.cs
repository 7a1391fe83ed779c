// Effect of a one-shot item (OnceItemTable "Kind").
public enum OneShotKind
{
	HP,
	MP,
	ATT,
	DEF,
	MOVE,
	REVIVE1,
	REVIVE2,
	AUTOREVIVE,
}
