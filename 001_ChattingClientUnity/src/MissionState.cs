// Progress of one quest condition, as QuestCondition.CompleteCondition reports it.
public enum MissionState
{
	NOTFinish,
	SUCCESS,
	FAILED,
	MOVEPORTAL,
	WAIT,
}
