/// <summary>
/// Buttons of the tower menu on the seizer map (SeizerMenuTable MENU column); the number indexes
/// SeizerManager's button checks. Two spellings of one button share a number.
/// </summary>
public enum SEIZER_MENU
{
	Party = 0,
	Info,
	Save,
	Heal,
	Product_Fast,
	ProductFast = Product_Fast,
	Product_Fasting,
	ProductFasting = Product_Fasting,
	Upgrade,
	Upgrade_Instance,
	UpgradInstant = Upgrade_Instance,
	Battle,
	Retake,
	Attack,
	BeAttack,
	Plunder,
	DefenceTower,
	DEFENCE_TOWER = DefenceTower,
	RANK,
	RANK_RANKING,
	Max,
	MAX = Max,
}
