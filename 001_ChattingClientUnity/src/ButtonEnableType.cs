/// <summary>
/// Button enable modes, where All (3) is the bitwise union of Confrim (1) and Link (2).
/// </summary>
public enum ButtonEnableType
{
	Confrim		= 1
	,Link			= 2
	,All			= 3
}
