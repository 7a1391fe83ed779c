// Where the target must be for an AI row to apply (AITable "ZoneOfTarget").
public enum RangeCondition
{
	Unconditional,
	Regardless,
	Attackable,
	Outrange,
	Jobrange,
	TargetNULL,
}
