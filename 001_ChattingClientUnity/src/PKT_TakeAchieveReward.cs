using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Takes the rewards of achievements by id.
/// </summary>
[AddComponentMenu("")]
public class PKT_TakeAchieveReward : cProtoPacket<Proto_TakeAchieveReward>
{
	public PKT_TakeAchieveReward() : base(ePacketID.PKT_TakeAchieveReward, ePacketID.PKT_TakeAchieveRewardResult, "achieve/takeachievereward") { }
}
