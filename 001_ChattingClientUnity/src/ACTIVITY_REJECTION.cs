/// <summary>
/// A two-state switch where Off is 0 and On is 1.
/// </summary>
public enum ACTIVITY_REJECTION
{
	Off,
	On,
}
