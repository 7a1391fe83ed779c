// Save: finishing the step sends the tutorial group to the server as done.
public enum TutoSave
{
	None,
	Save,
}
