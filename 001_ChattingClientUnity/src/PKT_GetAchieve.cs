using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Asks for the achievements; IsSendPacket marks that it was sent once.
/// </summary>
[AddComponentMenu("")]
public class PKT_GetAchieve : cProtoPacket<Proto_GetAchieve>
{
	public PKT_GetAchieve() : base(ePacketID.PKT_GetAchieve, ePacketID.PKT_GetAchieveResult, "achieve/getachieve") { }

	public bool IsSendPacket { get; set; }
}
