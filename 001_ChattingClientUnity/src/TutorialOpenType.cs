// What opens a tutorial group (TutorialCheckTable.GetCheck); NONE never opens it.
public enum TutorialOpenType
{
	NONE,
	Level,
	Mode,
	Clear,
	Unique,
	ActivityGiftGroup_2,
	PetAdminGroup_3,
	SeizerGroup_13,
	SeizerGroup_14,
	SeizerGroup_15,
}
