// What one tutorial step shows; also the first field of a TutorialTable event ("Target,...").
public enum TutorialType
{
	Start,
	Explain,
	Target,
	Button,
}
