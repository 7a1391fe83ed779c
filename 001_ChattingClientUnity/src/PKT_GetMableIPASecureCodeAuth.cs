using UnityEngine;
using System;

[AddComponentMenu("")]
public class PKT_GetMableIPASecureCodeAuth : cPacket
{
    [HideInInspector]
    public net.fenreto.dreamc.proto.Proto_GetIPAMarbleSecureCodeAuth payload = new net.fenreto.dreamc.proto.Proto_GetIPAMarbleSecureCodeAuth();

    /// <summary>
    /// Request carrying the check result; it shares its result packet ID with the APK auth request, so both
    /// resolve to PKT_GetMarbleSecureCodeAuthResult.
    /// </summary>
    public PKT_GetMableIPASecureCodeAuth()
    {
        PacketID = (UInt32)ePacketID.PKT_GetMarbleIPASecureCodeAuth;
        ResultPacketID = (UInt32)ePacketID.PKT_GetMarbleSecureCodeAuthResult;

        PacketUrl = "marblesecure/getipamarblesecurecodeauth";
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
    public override void PROTOUnmarshall() { }

    public override System.Object getPayload()
    {
        return payload;
    }
}
