/// <summary>
/// What a seizer tower produces or a battle yields (SeizerTowerInfoTable Resourcetype column).
/// Trophies share the NONE slot: the attack record keeps them under NONE and shows SEIZER_TROPHY.
/// </summary>
public enum SEIZER_RESOURCE_TYPE
{
	NONE = 0,
	SEIZER_TROPHY = NONE,
	GOLD,
	GEM,
	MITHRIL,
	WEAPON_SKILLBOOK,
	WING_SKILLBOOK,
	GUARD_SKILLBOOK,
	Rune,
	FIRE_BREATH,
	GROUND_BREATH,
	MOON_BREATH,
	WATER_BREATH,
	FIRE_ESSENCE,
	GROUND_ESSENCE,
	WATER_ESSENCE,
	MOON_ESSENCE,
	WIND_ESSENCE,
}
