/// <summary>
/// Fixed slots of WindowManager.windows, the windows the scene holds from the start.
/// </summary>
public enum InterFace
{
	WINDOW_UNKNOWNCHARACTORUI = 0,
}
