/*
 * Result packet for removing a buddy. PROTOUnmarshall copies the payload's result code into a byte
 * field. On SUCCESS, HTTPHandle then removes the requested buddy from FriendManager's BuddyList
 * before signalling the OnRemoveBuddyResult handler. getResultCode and GetNotifyList read the
 * payload directly.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;
using System.Collections.Generic;

[AddComponentMenu("")]
public class PKT_RemoveBuddyResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_INVALID_UID = 1,
        FAILURE_MAX_REMOVE_COUNT = 2,
        FAILURE_UNKNOWN = 3,
    }

    byte m_ResultCode;

    private Proto_RemoveBuddyResult m_PayLoad = new Proto_RemoveBuddyResult();

    public PKT_RemoveBuddyResult()
    {
        PacketID = (uint)ePacketID.PKT_RemoveBuddyResult;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        /* 자료구조 설정 */
        PKT_RemoveBuddyResult rcvpkt = (PKT_RemoveBuddyResult)packet;

        PKT_RemoveBuddy reqpkt;
        // The UID to remove comes from the PKT_RemoveBuddy instance that cPacketManager returns
        // for this ID, so its UserID must still hold the value that was sent.
        reqpkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_RemoveBuddy) as PKT_RemoveBuddy;

        // On any failure code the list is left as it is, but the handler is still signalled.
        if (rcvpkt.ResultCode == (byte)e_ResultCode.SUCCESS)
        {
            FriendManager.Instance.BuddyList.Remove(reqpkt.UserID);
        }

		ActionEventPanel(packet.PacketID, "OnRemoveBuddyResult");

        return 0;
    }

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
        set { m_ResultCode = value; }
    }
}
