/*
 * Decodes the event buff reply into a result code and a buff index. PROTOUnmarshall resets both
 * values and copies the result code. It reads the buff index only when the code is SUCCESS.
 */
using UnityEngine;
using System;
using System.Collections.Generic;  //*List<T>
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetEventBuffResult : cPacket
{
    private byte m_ResultCode;
    private int m_BuffIndex;
    private Proto_GetEventBuffResult m_PayLoad = new Proto_GetEventBuffResult();

    /// <summary>
    /// Compared against the payload's resultCode; only SUCCESS lets the buff index be read.
    /// </summary>
    public enum e_ResultCode
    {
        SUCCESS                 = 0,
        FAILURE_COOLTIME        = 1,
        FAILURE_BUFFINOF        = 2,
        FAILURE_UNKNOWN         = 3,
    }

    /// <summary>
    /// The constructor is private, so no code outside this class can create an instance with new.
    /// </summary>
    private PKT_GetEventBuffResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetEventBuffResult;
    }

    //UI갱신
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        return 0;
    }

    public override void PROTOClear()
    {
        // Only the notify list is emptied here; ResultCode and BuffIndex are reset by Clear inside
        // PROTOUnmarshall.
        if (m_PayLoad.notifyList != null)
            m_PayLoad.notifyList.Clear();
    }

    public override void PROTOMarshall()
    {
       
    }

    public override void PROTOUnmarshall()
    {
        // Reset first so a failed response leaves BuffIndex at zero rather than a stale value.
        Clear();

        // The result code is kept on failure too, so ResultCode tells callers the request failed.
        m_ResultCode = (byte)m_PayLoad.resultCode;
        // Compares the raw payload code, which is the same value just copied into m_ResultCode.
        if (getResultCode() != (int)e_ResultCode.SUCCESS)
            return;
        
        m_BuffIndex = m_PayLoad.buffIndex;
    }

    public override System.Object getPayload()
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

    private void Clear()
    {
        m_ResultCode = 0;
        m_BuffIndex = 0;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    public int BuffIndex
    {
        get { return m_BuffIndex; }
        set { m_BuffIndex = value; }
    }
}
