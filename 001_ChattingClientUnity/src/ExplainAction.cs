/// <summary>
/// An internal enum that numbers Type 0, TextName 1 and NpcSpriteName 2.
/// </summary>
internal enum ExplainAction {
	Type			= 0,
	TextName		= 1,
	NpcSpriteName	= 2,
}
