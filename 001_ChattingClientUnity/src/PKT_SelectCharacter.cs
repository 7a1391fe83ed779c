using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Selects the leader character by UID.
/// </summary>
[AddComponentMenu("")]
public class PKT_SelectCharacter : cProtoPacket<Proto_SelectCharacter>
{
	public PKT_SelectCharacter() : base(ePacketID.PKT_SelectCharacter, ePacketID.PKT_SelectCharacterResult, "selectcharacter") { }
}
