/// <summary>
/// Which button a UIButtonSlot is; sent with its click so one handler can serve many buttons.
/// </summary>
public enum UIButtonID
{
	NONE,
}
