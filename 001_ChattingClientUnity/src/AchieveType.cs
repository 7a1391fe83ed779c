// A mission's tab (MissionProperty.TabType) as the achievement alarm names it; the numbers are
// those of MISSION_TYPE (ACHIEVE is the Perform tab, FRIENDS the fourth).
public enum AchieveType
{
	DAY,
	WEEK,
	ACHIEVE,
	FRIENDS,
}
