/// <summary>
/// Event menu buttons in order, from Notice 0 through DayReward 5.
/// </summary>
public enum EventMenuButton {
	Notice,
	Coopon,
	Buff,
	GuildPresent,
	LuckyBox,
	DayReward,
}
