/*
 * Result packet for the random buddy refresh. It defines three result codes, but HTTPHandle
 * returns 0 without signalling any handler. PROTOUnmarshall copies nothing, so ResultCode holds
 * only what its setter stores.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

[AddComponentMenu("")]
public class PKT_RefreshRandBuddyResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_CONFIRM_ERROR = 1,
        FAILURE_NOT_ENOUGH_GOLD = 2,
    }

    byte m_ResultCode;

    public PKT_RefreshRandBuddyResult()
    {
        PacketID = (uint)ePacketID.PKT_RefreshRandBuddyResult;
    }

    public void Clear()
    { }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        return 0;
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
}
