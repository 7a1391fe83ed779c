/// <summary>
/// Top bar kinds and items. A state's TopType (TopInfoTable) is NONE for no top bar or the name of
/// a TopInfoVisibleTable row such as Main; TITLE to SEIZERACTIVATE number the bar's items, the
/// columns of that table, so TITLE shares 0 with NONE.
/// </summary>
public enum TOPINFOTYPE
{
	NONE = 0,
	TITLE = 0,
	QUESTACTPOINT,
	GEM,
	GOLD,
	HEART,
	MAIL,
	OPTION,
	CHAT,
	BACK,
	STAGE,
	MITHRIL,
	SEIZERACTIVATE,
	Main,
}
