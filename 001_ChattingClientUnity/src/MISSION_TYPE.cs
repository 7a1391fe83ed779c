// Tabs of the mission window; a mission row's TabType holds the number.
public enum MISSION_TYPE
{
	Day,
	Week,
	Perform,
	Event,
}
