/*
 * Result packet for a buddy request. PROTOUnmarshall copies the payload's result code into a byte
 * field exposed by a read-only ResultCode. HTTPHandle signals OnRequestBuddyResult using the
 * packet that cPacketManager returns for the result ID.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;
using System.Collections.Generic;

public class PKT_RequestBuddyResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_INVALID_UID = 1,
        FAILURE_MAX_REQUEST = 2,
        FAILURE_ALREADY_REQUEST = 3,
        FAILURE_ALREADY_BUDDY = 4,
        FAILURE_UNKNOWN = 5,
    }

    byte m_ResultCode;

    private Proto_RequestBuddyResult m_PayLoad = new Proto_RequestBuddyResult();

    public PKT_RequestBuddyResult()
    {
        PacketID = (uint)ePacketID.PKT_RequestBuddyResult;
    }


    /// <summary>
    /// notifyList is null-checked before clearing.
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

    /// <summary>
    /// Takes the packet ID from the instance that cPacketManager returns, not from the packet
    /// argument.
    /// </summary>
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        /* 자료구조 설정 */
        PKT_RequestBuddyResult rcvpkt = (PKT_RequestBuddyResult)(cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RequestBuddyResult));

        ActionEventPanel(rcvpkt.PacketID, "OnRequestBuddyResult");

        return 0;
    }

    public override object getPayload() { return m_PayLoad; }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
    }
}
