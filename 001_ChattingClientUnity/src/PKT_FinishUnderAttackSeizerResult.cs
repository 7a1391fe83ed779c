/*
 * Handles the reply to finishing an under-attack defence. PROTOUnmarshall stores the result code.
 * On success it reads the start and finish request packets from cPacketManager.Allocate, and when
 * the finish request asked for the boss reward it records the defended tower's id in
 * FinishSeizerIndex. SetMarbleLog builds a game-end log entry in defence mode from those requests
 * and the cached seizer info. ResultCode has no setter, so only PROTOUnmarshall changes it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class PKT_FinishUnderAttackSeizerResult : cPacket
{
	byte m_ResultCode;
    int m_finishSeizerIndex;

	net.fenreto.dreamc.proto.Proto_FinishUnderAttackSeizerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_FinishUnderAttackSeizerResult();

    public PKT_FinishUnderAttackSeizerResult()
    {
        PacketID = (UInt16)ePacketID.PKT_FinishUnderAttackSeizerResult;
        m_MarbleLogID = e_MarbleLog.GameEnd;
    }

	public enum e_ResultCode
	{
		SUCCESS = 0,

		FAILURE_ALREADY_RESULT = 1,
        FAILURE_NOT_FOUND_TOWER_ID = 2,
        FAILURE_NOT_UNDER_ATTACK_TOWER = 3,
		FAILURE_NOT_UNDER_ATTACK_STATUS_TOWER = 4,
		FAILURE_FINISH_UNDER_ATTACK_TIME = 5,
		FAILURE_NOT_SEIZER_INIT = 6,

        FAILURE_UNKNOWN = 7,
	}

    public byte ResultCode
    {
        get { return m_ResultCode; }
    }

    public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
	}
	
	public override void PROTOMarshall()
	{

	}
	
	public override void PROTOUnmarshall()
	{
        m_ResultCode = (byte)m_PayLoad.resultCode;

        // A failed reply leaves FinishSeizerIndex at its earlier value.
        if (m_ResultCode != 0)
        {
            return;
        }

        var start = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_StartUnderAttackSeizer) as PKT_StartUnderAttackSeizer;
        var finish = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_FinishUnderAttackSeizer) as PKT_FinishUnderAttackSeizer;
        // Without the boss-reward flag the index is not touched, so it keeps whatever an earlier
        // reply or the public setter stored.
        if (finish.IsBossReward)
        {
            m_finishSeizerIndex = start.TowerId;
        }
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}
	
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

    public int FinishSeizerIndex
    {
        get { return m_finishSeizerIndex; }
        set { m_finishSeizerIndex = value; }
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        // Returns false without touching the dictionary for a failed reply.
        if (ResultCode != 0)
        {
            return false;
        }

        var start = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_StartUnderAttackSeizer) as PKT_StartUnderAttackSeizer;
        var finish = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_FinishUnderAttackSeizer) as PKT_FinishUnderAttackSeizer;

        PKT_GetSeizerInfoResult getSeizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();

        CharacterDataInfo characterData = getSeizerInfoResult.GetCurrentDataInfo;
        string equipItemIdx = string.Empty;
        // Comma-joins equipped item indexes, breaking before the last separator. Indexes 3, 4 and
        // 8 give "3,4,8".
        for (int i = 0; i < characterData.EquipItems.Count; i++)
        {
            equipItemIdx = string.Format("{0}{1}", equipItemIdx, characterData.EquipItems[i].Index);
            if ((i + 1) == characterData.EquipItems.Count)
            {
                break;
            }
            equipItemIdx = string.Format("{0}{1}", equipItemIdx, ",");
        }
        string usePetIdx = string.Empty;
        // A null party list leaves UsePetIdx empty.
        if (getSeizerInfoResult.GetOldSelectPartyList != null)
        {
            for (int i = 0; i < getSeizerInfoResult.GetOldSelectPartyList.Count; i++)
            {
                usePetIdx = string.Format("{0}{1}", usePetIdx, getSeizerInfoResult.GetOldSelectPartyList[i].PetIndex);
                if ((i + 1) == getSeizerInfoResult.GetOldSelectPartyList.Count)
                {
                    break;
                }
                usePetIdx = string.Format("{0}{1}", usePetIdx, ",");
            }
        }

        // "D" marks defence mode. TowerID comes from the start request, unlike the plunder log's
        // fixed 0.
        list.Add("PlayMode", "D");
        list.Add("StageIdx", 0);
        list.Add("CharacterIdx", characterData.Index );
        list.Add("CharacterLevel", characterData.CharLevel );
        list.Add("EquipItemIdx", equipItemIdx );
        list.Add("UsePetIdx", usePetIdx );
        // Win or loss follows the boss-reward flag sent in the finish request.
        list.Add("Result", finish.IsBossReward ? "W" : "L" );
        list.Add("RewardItem", string.Empty );
        list.Add("GetPoint", 0);
        list.Add("MyPoint", 0);
        list.Add("BeforeRanking", 0);
        list.Add("AfterRanking", 0);
        list.Add("FirstYN", string.Empty );
        list.Add("TowerID", start.TowerId );
        list.Add("UseCharacter", string.Empty );
        list.Add("UseCharacterEquip", string.Empty );
		list.Add("UnlimitedFinish", 0);
		list.Add("UnlimitedGetPoint", 0);
		list.Add("UnlimitedBeforeRanking", 0);
		list.Add("UnlimitedAfterRanking", 0);

        PKT_GetSeizerInfoResult packet = cPacketManager.Instance.GetSeizerInfoResult();
        // Counts non-starting towers in OCCUPATION_SCORE_TOWER state.
        List<SeizerTower> towers = packet.TowerInfoList.Values.ToList().FindAll(rx => rx.TowerID != (int)TowerID.STARTING_POINT_NO && rx.State == (int)TOWER_STATE.OCCUPATION_SCORE_TOWER);
        list.Add("territoryCount", towers.Count);

        return true;
    }
}
