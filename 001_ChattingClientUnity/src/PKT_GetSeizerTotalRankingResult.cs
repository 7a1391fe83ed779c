/*
 * Result of the total ranking request. PROTOUnmarshall only records the result code. The ranker
 * list is read directly from the protobuf payload, so it reflects the last response until
 * PROTOClear empties it.
 */
using System.Collections.Generic;

using net.fenreto.dreamc.proto;

public class PKT_GetSeizerTotalRankingResult : cPacket
{
    /// <summary>
    /// Only SUCCESS (0) is checked in this class.
    /// </summary>
    public enum e_ResultCode : int
    {
        SUCCESS                                     = 0,
        FAILURE_NOT_SEIZER_INIT						 = 1,
        FAILURE_UNKNOWN = 2,
       
    }

    byte m_ResultCode;

    Proto_GetSeizerTotalRankingResult m_PayLoad = new Proto_GetSeizerTotalRankingResult();

    public PKT_GetSeizerTotalRankingResult()
        : base()
    {
        base.PacketID = (ushort)ePacketID.PKT_GetSeizerTotalRankingResult;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public List<SeizerMarkRankerInfo> RankerList
    {
        get { return m_PayLoad.rankerList; }
    }
    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
        m_PayLoad.rankerList.Clear();
    }
    public override void PROTOMarshall()
    {

    }

    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;

        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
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
}
