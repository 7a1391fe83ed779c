/*
 * Handles the reply to finishing a seizer battle. PROTOUnmarshall stores the result code. On
 * success it reads the start and finish request packets that cPacketManager.Allocate returns for
 * their ids. When the finish request asked for the boss reward, it records the current battlefield
 * in BattleMod and the started tower's id in FinishSeizerIndex. SetMarbleLog builds a game-end log
 * entry from those request packets, the start result, the cached seizer info and its tower list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class PKT_FinishBattleSeizerResult : cPacket
{
	byte m_ResultCode;
    int m_finishSeizerIndex;

	net.fenreto.dreamc.proto.Proto_FinishBattleSeizerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_FinishBattleSeizerResult();

    public PKT_FinishBattleSeizerResult()
    {
        PacketID = (UInt16)ePacketID.PKT_FinishBattleSeizerResult;
        m_MarbleLogID = e_MarbleLog.GameEnd;
    }

	public enum e_ResultCode
	{
		SUCCESS = 0,

		FAILURE_ALREADY_RESULT = 1,
		FAILURE_NOT_FOUND_TOWER_ID = 2,
		FAILURE_ALREADY_OWN = 3,
        FAILURE_NOT_SEIZER_INIT = 4,

		FAILURE_UNKNOWN = 5,
	}

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

	protected override e_MarbleLog GetMarbleLogID()
	{
		return m_MarbleLogID;
	}

	public override void PROTOClear()
	{
	}
	
	public override void PROTOMarshall()
	{

	}
	
	public override void PROTOUnmarshall()
	{
        m_ResultCode = (byte)m_PayLoad.resultCode;

        // A failed reply leaves BattleMod and the finish index at their earlier values.
        if (m_ResultCode != 0)
        {
            return;
        }

        var request = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_StartBattleSeizer) as PKT_StartBattleSeizer;
        var payload = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_FinishBattleSeizer) as PKT_FinishBattleSeizer;
        // Without the boss-reward flag neither value is updated, so both keep whatever an earlier
        // reply set.
        if (payload.IsBossReward)
        {
            BattleMod = WorldManager.Instance.BattleField;
            m_finishSeizerIndex = request.TowerId;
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

    public WorldManager.BattleMod BattleMod
    {
        get;
        set;
    }

    public int FinishSeizerIndex
    {
        get { return m_finishSeizerIndex; }
        set { m_finishSeizerIndex = value; }
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (ResultCode != 0)
        {
            return false;
        }
        // The request packets are looked up again here, so the log reflects their state at the
        // time logging runs.
        var startBattle = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_StartBattleSeizer) as PKT_StartBattleSeizer;
        var startBattleResult = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_StartBattleSeizerResult) as PKT_StartBattleSeizerResult;
        var finish = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_FinishBattleSeizer) as PKT_FinishBattleSeizer;

        PKT_GetSeizerInfoResult getSeizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();

        CharacterDataInfo characterData = getSeizerInfoResult.GetCurrentDataInfo;
        string equipItemIdx = string.Empty;
        // Joins equipped item indexes with commas and stops before adding a separator after the
        // last one. Indexes 101 and 205 give "101,205", one item gives "101", and none gives an
        // empty string.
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
        // A null party list leaves UsePetIdx empty; otherwise pet indexes are joined the same way
        // as the items.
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

        // "R" when the start result's log mode is RETAKE, "S" for any other mode. Dictionary.Add
        // throws if a key is already present.
        list.Add("PlayMode", startBattleResult.Log_Mode == PKT_StartBattleSeizerResult.LOG_MODE.RETAKE ? "R" : "S");
        list.Add("StageIdx", 0);
        list.Add("CharacterIdx", characterData.Index);
        list.Add("CharacterLevel", characterData.CharLevel);
        list.Add("EquipItemIdx", equipItemIdx);
        list.Add("UsePetIdx", usePetIdx);
        // Win or loss follows the boss-reward flag sent in the finish request, not any field of
        // this reply.
        list.Add("Result", finish.IsBossReward ? "W" : "L");
        list.Add("RewardItem", string.Empty);
        list.Add("GetPoint", 0);
        list.Add("MyPoint", 0);
        list.Add("BeforeRanking", 0);
        list.Add("AfterRanking", 0);
        list.Add("FirstYN", string.Empty);
        list.Add("TowerID", startBattle.TowerId);
        list.Add("UseCharacter", string.Empty);
        list.Add("UseCharacterEquip", string.Empty);
		list.Add("UnlimitedFinish", 0);
		list.Add("UnlimitedGetPoint", 0);
		list.Add("UnlimitedBeforeRanking", 0);
		list.Add("UnlimitedAfterRanking", 0);

        PKT_GetSeizerInfoResult packet = cPacketManager.Instance.GetSeizerInfoResult();
        // Counts towers other than the starting point whose state is OCCUPATION_SCORE_TOWER. A
        // starting tower plus two occupied towers and one in another state gives 2.
        List<SeizerTower> towers = packet.TowerInfoList.Values.ToList().FindAll(rx => rx.TowerID != (int)TowerID.STARTING_POINT_NO && rx.State == (int)TOWER_STATE.OCCUPATION_SCORE_TOWER);
        list.Add("territoryCount", towers.Count);

        return true;
    }
}
