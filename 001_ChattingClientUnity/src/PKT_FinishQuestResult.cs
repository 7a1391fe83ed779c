using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a quest finish: clear flag and rewards.
/// </summary>
[AddComponentMenu("")]
public class PKT_FinishQuestResult : cProtoPacket<Proto_FinishQuestResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_CAN_NOT_BE_QUEST,
		FAILURE_CONFIRM_ERROR,
		FAILURE_UNKNOWN,
		FAILURE_INVALID_QUEST_INDEX,
		FAILURE_INVALID_CHARACTER,
		FAILURE_QUEST_CLEAR,
		FAILURE_INVALID_QUEST_EXP,
		FAILURE_INVALID_QUEST_GOLD,
	};

	public PKT_FinishQuestResult() : base(ePacketID.PKT_FinishQuestResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public bool IsQuestClear { get { return payload.isQuestClear; } }

	public int RewardGold { get { return payload.rewardGold; } }

	public int RewardFriendHeart { get { return payload.rewardFriendHeart; } }

	// Empty items (index 0) stand for a missing reward, so callers can read them unguarded.
	public SimpleItem RewardItem { get; private set; } = new SimpleItem();
	public SimpleItem IntrusionItem { get; private set; } = new SimpleItem();
	public List<SimpleItem> FirstRewardItem { get; private set; } = new List<SimpleItem>();
	public List<MasterPetInfo> MasterPetInfoList { get; private set; } = new List<MasterPetInfo>();

	// The unique item kind open before the quest, saved when the quest starts.
	public e_ItemType OldUniqueOpenType { get; set; }

	public override void PROTOUnmarshall()
	{
		RewardItem = ToItem(payload.rewardItem);
		IntrusionItem = ToItem(payload.intrusionReward);

		FirstRewardItem = new List<SimpleItem>();
		foreach (net.fenreto.dreamc.proto.SimpleItem item in payload.firstClearReward)
			FirstRewardItem.Add(ToItem(item));

		MasterPetInfoList = new List<MasterPetInfo>();
		foreach (NotifyPetBookComplete book in payload.completePetBookList)
		{
			MasterPetInfo info = new MasterPetInfo();
			info.PROTOUnmarshall(book);
			MasterPetInfoList.Add(info);
		}
	}

	static SimpleItem ToItem(net.fenreto.dreamc.proto.SimpleItem item)
	{
		SimpleItem result = new SimpleItem();
		if (item != null)
			result.PROTOUnmarshall(item);
		return result;
	}

	public bool IsRewardItem() { return RewardItem.ItemIndex != 0; }

	// A first-clear reward came with this finish.
	public bool IsBonus() { return FirstRewardItem.Count > 0; }

	// The unique item kind the leader's level opened during this quest, (e_ItemType)(-1) if none.
	public e_ItemType GetOpenUniqueItemType()
	{
		e_ItemType open = GameUtil.GetOpenUniqueItemType(cPacketManager.Instance.GetUserInfoResult().GetLeaderCharacterDataInfo().CharLevel);
		return open == OldUniqueOpenType ? (e_ItemType)(-1) : open;
	}
}
