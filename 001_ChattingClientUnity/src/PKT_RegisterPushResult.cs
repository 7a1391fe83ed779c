using UnityEngine;

/// <summary>
/// Answer to the push registration; it has no body.
/// </summary>
[AddComponentMenu("")]
public class PKT_RegisterPushResult : cPacket
{
	public PKT_RegisterPushResult()
	{
		PacketID = (uint)ePacketID.PKT_RegisterPushResult;
	}

	public override void PROTOClear() { }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }
}
