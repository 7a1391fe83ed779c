using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Ends a pvp battle: whether it was won, and the start's token.
/// </summary>
[AddComponentMenu("")]
public class PKT_FinishPvp : cProtoPacket<Proto_FinishPvp>
{
	public PKT_FinishPvp() : base(ePacketID.PKT_FinishPvp, ePacketID.PKT_FinishPvpResult, "pvp/finishpvp") { }
}
