using UnityEngine;

/// <summary>
/// Registers the device for push messages; the request has no body.
/// </summary>
[AddComponentMenu("")]
public class PKT_RegisterPush : cPacket
{
	public PKT_RegisterPush()
	{
		PacketID = (uint)ePacketID.PKT_RegisterPush;
		ResultPacketID = (uint)ePacketID.PKT_RegisterPushResult;
		PacketUrl = "registerpush";
	}

	public override void PROTOClear() { }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }
}
