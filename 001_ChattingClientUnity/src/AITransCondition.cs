/// <summary>
/// AI transition conditions, each with a one-time variant, with None last at 6.
/// </summary>
public enum AITransCondition
{
	time,
	hpless,
	probability,
	time_onetime,
	hpless_onetime,
	probability_onetime,
	None,
};
