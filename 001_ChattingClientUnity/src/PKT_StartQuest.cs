using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Starts a quest; cLinkManager.QuestStartReq fills the payload.
/// </summary>
[AddComponentMenu("")]
public class PKT_StartQuest : cProtoPacket<Proto_StartQuest>
{
	public PKT_StartQuest() : base(ePacketID.PKT_StartQuest, ePacketID.PKT_StartQuestResult, "quest/startquest") { }
}
