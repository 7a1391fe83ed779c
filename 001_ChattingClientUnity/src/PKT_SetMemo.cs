using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Sets the user's memo text.
/// </summary>
[AddComponentMenu("")]
public class PKT_SetMemo : cProtoPacket<Proto_SetMemo>
{
	public PKT_SetMemo() : base(ePacketID.PKT_SetMemo, ePacketID.PKT_SetMemoResult, "setmemo") { }
}
