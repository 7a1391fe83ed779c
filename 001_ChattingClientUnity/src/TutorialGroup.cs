// Group attribute of a TutorialTable row; groups are numbered by SequnceGroup now and no row
// names one.
public enum TutorialGroup
{
	None,
}
