/// <summary>
/// What a character slot is given through SetProperty: the character, and whether its name is a
/// message-table key.
/// </summary>
public class MessageParams
{
	public CharacterProperty info;
	public bool ingamemessageuse;
}
