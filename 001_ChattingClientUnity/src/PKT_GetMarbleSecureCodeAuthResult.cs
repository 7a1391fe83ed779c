/*
 * Decodes the outcome of the secure code check into a result code; both the APK and the IPA auth
 * requests name this packet as their reply.
 */
using UnityEngine;
using System;

[AddComponentMenu("")]
public class PKT_GetMarbleSecureCodeAuthResult : cPacket
{
    private byte m_ResultCode;
    net.fenreto.dreamc.proto.Proto_GetMarbleSecureCodeAuthResult payload = new net.fenreto.dreamc.proto.Proto_GetMarbleSecureCodeAuthResult();

    public PKT_GetMarbleSecureCodeAuthResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetMarbleSecureCodeAuthResult;
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
    }

    #region HTTP
    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }
    #endregion

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }
    public override void PROTOUnmarshall() {
        // getResultCode reads the payload directly, so after a decode it returns the same number
        // as ResultCode.
        ResultCode = (byte)payload.resultCode;
    }

    //-------------------
    //Getter/Setter
    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public override int getResultCode()
    {
        return (int)payload.resultCode;
    }

    public override System.Object getPayload()
    {
        return payload;
    }

    /// <summary>
    /// Matched against resultCode: 0 means success, and any other value means the check failed.
    /// </summary>
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_CONFIRM = 1,
        FAILURE_SECURE_AUTH_FAIL = 2,
    }
}
