// Shop tabs, in the order of the shop window's tab buttons (ShopTable rows name them).
public enum SHOPTAB_TYPE
{
	CAST = 0,
	GEM,
	GOLD,
	ENERGY,
	STAMINA,
	ETC,
	Functionality,
}
