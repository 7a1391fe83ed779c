/// <summary>
/// Event buffs are single-bit flags from 1&lt;&lt;0 to 1&lt;&lt;10, so several can be combined with
/// OR. For example, ExpUp|GoldUp gives 5.
/// </summary>
public enum EventBuffType
{
	NONE			= 0,
	ExpUp			= (1<<0),
	SpeedUp			= (1<<1),
	GoldUp			= (1<<2),
	PetRewardUp		= (1<<3),
	ItemRewardUp	= (1<<4),

    // 강화관련
    ENCHANT_SALE						= (1 << 5),
    ENCHANT_GREATE_SUCCESS_UP			= (1 << 6),
    ENCHANT_POINT_UP					= (1 << 7),

    GEM_BUY_UP							= (1 << 8),
    GOLD_BUY_UP							= (1 << 9),
    ACTIVITY_BUY_UP						= (1 << 10),

    MAX = 1025,
}
