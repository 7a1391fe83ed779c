using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a quest finish: clear flag and rewards.
/// </summary>
[AddComponentMenu("")]
public class PKT_FinishQuestResult : cProtoPacket<Proto_FinishQuestResult>
{
	public PKT_FinishQuestResult() : base(ePacketID.PKT_FinishQuestResult) { }

	public int ResultCode { get { return payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public bool IsQuestClear { get { return payload.isQuestClear; } }

	public int RewardGold { get { return payload.rewardGold; } }

	public int RewardFriendHeart { get { return payload.rewardFriendHeart; } }
}
