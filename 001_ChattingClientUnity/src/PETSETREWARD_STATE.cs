// State of a pet set reward; the set list is sorted by this value (claimable sets first).
public enum PETSETREWARD_STATE
{
	Complete = 0,
	AcquireReward = Complete,
	Progress,
	AlreadyGetReward,
}
