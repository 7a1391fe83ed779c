/*
 * Result packet for the session/start request. It lists nine result codes, but its constructor is
 * empty, HTTPHandle returns 0 without signalling a handler, and the PROTO hooks copy nothing.
 * ResultCode therefore holds only what its setter stores.
 */
using UnityEngine;
using JsonFx.Json;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
class PKT_UserConfirmForBuddyResult : cPacket
{
    // 유저 인증상태 적절성 판단
    enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_EXPIRE_TO_AUTHORIZED = 1,
        FAILURE_PROCESS_DB = 2,
        FAILURE_USER_ERROR = 3,
        FAILURE_INVALID_KEY = 4,
        FAILURE_INVALID_VERSION = 5,
        FAILURE_BANNED_ACCOUNT = 6,
        FAILURE_ERROR = 7,
        FAILURE_UNKNOWN = 8
    }
    byte m_ResultCode;

    public PKT_UserConfirmForBuddyResult()
    {
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        return 0;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
}
