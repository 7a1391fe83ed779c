using UnityEngine;
using System;

[AddComponentMenu("")]
public class PKT_GetMableAPKSecureCodeAuth : cPacket
{
    [HideInInspector]
    public net.fenreto.dreamc.proto.Proto_GetAPKMarbleSecureCodeAuth payload = new net.fenreto.dreamc.proto.Proto_GetAPKMarbleSecureCodeAuth();

    /// <summary>
    /// Request carrying the secure token; its answer is matched to the IPA auth result ID, the same one
    /// PKT_GetMableIPASecureCodeAuth uses.
    /// </summary>
    public PKT_GetMableAPKSecureCodeAuth()
    {
        PacketID = (UInt32)ePacketID.PKT_GetMarbleAPKSecureCodeAuth;
        ResultPacketID = (UInt32)ePacketID.PKT_GetMarbleSecureCodeAuthResult;

        PacketUrl = "marblesecure/getapkmarblesecurecodeauth";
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
