namespace SevenZip
{
	// Names a coder setting passed to ISetCoderProperties; no coder in the client sets any.
	public enum CoderPropID
	{
	}
}
