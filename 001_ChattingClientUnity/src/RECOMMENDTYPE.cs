/// <summary>
/// What a seizer tower recommends before it is seized (SeizerTowerInfoTable Recommend_Type);
/// Recommend_Value holds the hero level or the star count.
/// </summary>
public enum RECOMMENDTYPE
{
	NONE = 0,
	HERO_LV,
	PET_TIER,
	ITEMLV,
}
