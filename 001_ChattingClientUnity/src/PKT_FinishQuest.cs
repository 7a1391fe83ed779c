using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Reports a finished quest; the party member UIDs are kept beside the payload.
/// </summary>
[AddComponentMenu("")]
public class PKT_FinishQuest : cProtoPacket<Proto_FinishQuest>
{
	public PKT_FinishQuest() : base(ePacketID.PKT_FinishQuest, ePacketID.PKT_FinishQuestResult, "quest/finishquest") { }

	public List<long> PartyUIDs = new List<long>();

	public override void Clear()
	{
		PartyUIDs.Clear();
	}

	public void PartyUID(int index, long uid)
	{
		while (PartyUIDs.Count <= index) PartyUIDs.Add(0);
		PartyUIDs[index] = uid;
	}
}
