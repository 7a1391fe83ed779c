using UnityEngine;

/// <summary>
/// Answer to the event quest start; it has no body.
/// </summary>
[AddComponentMenu("")]
public class PKT_StartEventQuestResult : cPacket
{
	public PKT_StartEventQuestResult()
	{
		PacketID = (uint)ePacketID.PKT_StartEventQuestResult;
	}

	public override void PROTOClear() { }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }
}
