using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a quest start: the token the finish request echoes back.
/// </summary>
[AddComponentMenu("")]
public class PKT_StartQuestResult : cProtoPacket<Proto_StartQuestResult>
{
	public PKT_StartQuestResult() : base(ePacketID.PKT_StartQuestResult) { }

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long Token { get { return payload.token; } }

	public int QuestIndex { get { return payload.questIndex; } }

	public bool IsIntrusion { get { return payload.isIntrusion; } }
}
