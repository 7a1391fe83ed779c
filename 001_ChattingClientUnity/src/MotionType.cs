// How a trigger shape moves (TriggerShapeTable "MotionType"); TriggerMotion.CreateTriggerMotion picks the mover.
public enum MotionType
{
	None,
	Missile,
	MissileOnObj,
	NontargetMossile,
	Uniform,
	Sin,
	TargetOwned,
	Owned,
	SpreadRange,
	TargetSpreadRange,
}
