/*
 * Answer to the total ranking request. PROTOUnmarshall turns each protobuf ranker entry into a
 * RankerInfo kept in RankerList, and PROTOClear empties the payload's notify list.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using UnityEngine;


[AddComponentMenu("")]
public class PKT_GetPetPvpTotalRankingResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        DATABASE_ERROR,
    }

    private byte m_ResultCode = 0;

    private Proto_GetPetPvpTotalRankingResult m_PayLoad = new Proto_GetPetPvpTotalRankingResult();
    
    private List<RankerInfo> m_RankerList = new List<RankerInfo>();

    public PKT_GetPetPvpTotalRankingResult()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetPvpTotalRankingResult;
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
        // The list is rebuilt on every unmarshal, so entries from an earlier answer never remain,
        // and a non-SUCCESS m_ResultCode leaves it empty.
        m_RankerList.Clear();

        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }

        int iMax = m_PayLoad.rankerList.Count;

        for (int i = 0; i < iMax; i++)
        {
            // Each element of RankerList is a new RankerInfo filled by its own PROTOUnmarshall
            // from the matching payload entry.
            RankerInfo rankerInfo = new RankerInfo();
            rankerInfo.PROTOUnmarshall(m_PayLoad.rankerList[i]);
            m_RankerList.Add(rankerInfo);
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

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
    
    public List<RankerInfo> RankerList
    {
        get { return m_RankerList; }
    }
    
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
}
