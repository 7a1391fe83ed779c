using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Creates the character of a class index.
/// </summary>
[AddComponentMenu("")]
public class PKT_CreateCharacter : cProtoPacket<Proto_CreateCharacter>
{
	public PKT_CreateCharacter() : base(ePacketID.PKT_CreateCharacter, ePacketID.PKT_CreateCharacterResult, "createcharacter") { }

	public ushort CharacterIndex
	{
		get { return (ushort)payload.characterIndex; }
		set { payload.characterIndex = value; }
	}
}
