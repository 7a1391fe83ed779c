/*
 * Result packet for collecting a gift. Its packet ID is assigned in Awake. PROTOUnmarshall copies
 * only the result code, while the received count and reset value are read straight from the
 * payload by their getters. HTTPHandle signals OnPacketGiftRecieved with the fixed result ID
 * rather than the incoming packet's ID.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GoogleGiftingResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_ALREADY_TAKE_GIFT_MAX = 1,
        FAILURE_UNKNOWN = 2
    }
    private byte m_ResultCode;
    private Proto_TakeGoogleGiftResult m_PayLoad = new Proto_TakeGoogleGiftResult();

    public PKT_GoogleGiftingResult()
    {}

    void Awake()
    {
        PacketID = (uint)ePacketID.PKT_Google_Take_GiftResult;
    }

    /// <summary>
    /// notifyList may be null, hence the check before clearing.
    /// </summary>
    public override void PROTOClear() 
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel((uint)ePacketID.PKT_Google_Take_GiftResult, "OnPacketGiftRecieved");

        return 0;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public override object getPayload() { return m_PayLoad; }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public int GetGiftRecievedCount()
    {
        return m_PayLoad.googleGiftCount;
    }

    /// <summary>
    /// Returns googleGiftUpdateDate from the payload unchanged; no conversion happens here.
    /// </summary>
    public long GetGiftLeftTimeOfRecievedCountUntilReset()
    {
        return m_PayLoad.googleGiftUpdateDate;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
}
