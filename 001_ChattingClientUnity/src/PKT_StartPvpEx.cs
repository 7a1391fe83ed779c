using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Starts a pvp battle against an opponent.
/// </summary>
[AddComponentMenu("")]
public class PKT_StartPvpEx : cProtoPacket<Proto_StartPvpEx>
{
	public PKT_StartPvpEx() : base(ePacketID.PKT_StartPvpEx, ePacketID.PKT_StartPvpExResult, "pvp/startpvpex") { }
}
