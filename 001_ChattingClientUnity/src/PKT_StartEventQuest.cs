using UnityEngine;

/// <summary>
/// Starts the event quest; the request has no body.
/// </summary>
[AddComponentMenu("")]
public class PKT_StartEventQuest : cPacket
{
	public PKT_StartEventQuest()
	{
		PacketID = (uint)ePacketID.PKT_StartEventQuest;
		ResultPacketID = (uint)ePacketID.PKT_StartEventQuestResult;
		PacketUrl = "quest/starteventquest";
	}

	public override void PROTOClear() { }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }
}
