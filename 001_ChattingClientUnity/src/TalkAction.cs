// A talk row's parsed Action text "TalkType,No,Direction" (see TalkProperty.ParseActionInfo).
public struct TalkAction
{
	public enum TalkType
	{
		QUEST,
		INTRUTION_BOSS,
		SEIZER,
	}

	// Side of the screen the speaker stands on.
	public enum Direction
	{
		Left,
		Right,
	}

	public string m_str;
	public TalkType m_TalkType;
	public int m_No;
	public Direction m_Direction;
}
