/*
 * Decodes the reply to finishing a plunder. PROTOUnmarshall copies the result code and resource
 * from the payload with no success check. PROTOClear only empties the notify list when one exists.
 * SetMarbleLog writes a game-end log entry in plunder mode. It takes the win flag from the
 * PKT_FinishPlunderSeizer instance the packet manager returns, and the character, equipment and
 * party data from the cached seizer info.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class PKT_FinishPlunderSeizerResult : cPacket
{
	byte m_ResultCode;
    int m_Resource;

	net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult();

    public PKT_FinishPlunderSeizerResult()
    {
        PacketID = (UInt16)ePacketID.PKT_FinishPlunderSeizerResult;
        m_MarbleLogID = e_MarbleLog.GameEnd;
    }

    public enum e_ResultCode
    {
        SUCCESS = 0,

        FAILURE_ALREADY_RESULT = 1,
        FAILURE_UNKNOWN = 2,
        FAILURE_NOT_SEIZER_INIT = 3,
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public int Resource
    {
        get { return m_Resource; }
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
        // Read regardless of the result code, so Resource is refreshed even when the reply reports
        // a failure.
        m_Resource = m_PayLoad.resource;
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

    private void Clear()
    {
    }
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        // Returns false without touching the dictionary for a failed reply.
        if (ResultCode != 0)
        {
            return false;
        }

        var finish = cPacketManager.Instance.Allocate((UInt16)ePacketID.PKT_FinishPlunderSeizer) as PKT_FinishPlunderSeizer;
        PKT_GetSeizerInfoResult getSeizerInfoResult = cPacketManager.Instance.GetSeizerInfoResult();

        CharacterDataInfo characterData = getSeizerInfoResult.GetCurrentDataInfo;
        string equipItemIdx = string.Empty;
        // Comma-joins equipped item indexes with no trailing separator. Items 7 and 9 give "7,9";
        // no items give an empty string.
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
        // With a null party list UsePetIdx stays empty; otherwise pet indexes are joined the same
        // way.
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

        // "P" marks plunder mode. TowerID is fixed at 0, and the stage, point, ranking and
        // unlimited fields are fixed zeros or empty strings.
        list.Add("PlayMode", "P");
        list.Add("StageIdx", 0);
        list.Add("CharacterIdx", characterData.Index);
        list.Add("CharacterLevel", characterData.CharLevel);
        list.Add("EquipItemIdx", equipItemIdx);
        list.Add("UsePetIdx", usePetIdx);
        // Result follows IsWin as set on the finish request, not a field of this reply.
        list.Add("Result", finish.IsWin ? "W" : "L");
        list.Add("RewardItem", string.Empty);
        list.Add("GetPoint", 0);
        list.Add("MyPoint", 0);
        list.Add("BeforeRanking", 0);
        list.Add("AfterRanking", 0);
        list.Add("FirstYN", string.Empty);
        list.Add("TowerID", 0);
        list.Add("UseCharacter", string.Empty);
        list.Add("UseCharacterEquip", string.Empty);
		list.Add("UnlimitedFinish", 0);
		list.Add("UnlimitedGetPoint", 0);
		list.Add("UnlimitedBeforeRanking", 0);
		list.Add("UnlimitedAfterRanking", 0);

        PKT_GetSeizerInfoResult packet = cPacketManager.Instance.GetSeizerInfoResult();
        // Counts non-starting towers in OCCUPATION_SCORE_TOWER state, the same territory count the
        // other finish results log.
        List<SeizerTower> towers = packet.TowerInfoList.Values.ToList().FindAll(rx => rx.TowerID != (int)TowerID.STARTING_POINT_NO && rx.State == (int)TOWER_STATE.OCCUPATION_SCORE_TOWER);
        list.Add("territoryCount", towers.Count);

        return true;
    }
}
