using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;

/// <summary>
/// Answer to a quest start: the token the finish request echoes back, the party pet, and the
/// hero's and party pets' level and experience as they were when the quest began.
/// </summary>
[AddComponentMenu("")]
public class PKT_StartQuestResult : cProtoPacket<Proto_StartQuestResult>
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_CAN_NOT_BE_QUEST,
		FAILURE_CONFIRM_ERROR,
		FAILURE_NOT_EXIST_INDEX,
		FAILURE_NOT_ENOUGH_ACTIVITY,
		FAILURE_UNKNOWN,
		FAILURE_NOT_BUDDY_USER_USE_PET_TIME,
	};

	// 0 to 6 are Proto_StartQuestResult.ResultCode; the cash and heart codes have no wire value
	// in that reply and follow it.
	public enum RESULT
	{
		SUCCESS = 0,
		CAN_NOT_BE_QUEST = 1,
		CONFIRM_ERROR = 2,
		NOT_EXIST_INDEX = 3,
		NOT_ENOUGH_ACTIVITY = 4,
		UNKNOWN = 5,
		NOT_BUDDY_USER_USE_PET_TIME = 6,
		NOT_ENOUGH_CASH,
		NOT_ENOUGH_HEART,
	}

	public PKT_StartQuestResult() : base(ePacketID.PKT_StartQuestResult) { }

	public byte ResultCode { get { return (byte)payload.resultCode; } }

	public override int getResultCode() { return payload.resultCode; }

	public override List<NotifyInfo> GetNotifyList() { return payload.notifyList; }

	public long Token { get { return payload.token; } }

	public int QuestIndex { get { return payload.questIndex; } }

	public bool IsIntrusion { get { return payload.isIntrusion; } }

	// The partner pet (the boss pet on boss quests); the party screen sets it to the chosen friend's pet.
	public PetInfo PartyPet { get; set; }

	// Index 0 is the leader hero, then the quest party pets; damage is added during the quest.
	public List<QuestFinishPreInfo> CurInfos { get; private set; } = new List<QuestFinishPreInfo>();

	public override void PROTOUnmarshall()
	{
		PartyPet = null;
		if (payload.partyPet != null)
		{
			PartyPet = new PetInfo();
			PartyPet.PROTOUnmarshall(payload.partyPet);
		}

		CurInfos = new List<QuestFinishPreInfo>();
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		CharacterDataInfo leader = user == null ? null : user.GetLeaderCharacterDataInfo();
		if (leader == null)
			return;

		QuestFinishPreInfo hero = new QuestFinishPreInfo();
		hero.chardatainfo = leader;
		CurInfos.Add(hero);

		for (int i = 0; i < 3; i++)
		{
			PetInfo pet = user.GetPetInfo(i);
			if (pet == null || pet.PetIndex == 0)
				continue;
			QuestFinishPreInfo info = new QuestFinishPreInfo();
			info.pet = pet;
			CurInfos.Add(info);
		}
		UpdateExp();
	}

	// Takes the current level and experience of each entry as its starting point.
	public void UpdateExp()
	{
		foreach (QuestFinishPreInfo info in CurInfos)
		{
			if (info.chardatainfo != null)
			{
				info.Level = info.chardatainfo.CharLevel;
				info.Exp = info.chardatainfo.CharExp;
			}
			else if (info.pet != null)
			{
				info.Level = info.pet.Level;
				info.Exp = (int)info.pet.PetExp;
			}
		}
	}
}
