// Arrow direction of a target step; the order is the index into TutoTargetAction.ArrowRotations
// (0, 180, 90, -90 degrees).
public enum TutorialArrow
{
	Up,
	Down,
	Left,
	Right,
}
