// Tutorial groups the server records as done (NewTutorialManager.IsSeverCheck); the same numbers
// IngamePlay.IsCheckTutorial uses for the mode-open alarms.
public static class Const
{
	public const long SERVER_FLOW_NEWTUTO_SEIZER = 11;
	public const long SERVER_FLOW_NEWTUTO_HERO_CHANGE = 21;
	public const long SERVER_FLOW_NEWTUTO_PETBATTLE = 41;
	public const long SEVER_FLOW_NEWTUTO_UNLIMITED = 42;
}
