/*
 * Secure code request with no body in HTTP or proto form. Its reply,
 * PKT_GetMarbleSecureCodeResult, carries the token and starts the APK check.
 */
using UnityEngine;
using System;

[AddComponentMenu("")]
public class PKT_GetMarbleSecureCode : cPacket
{
    public PKT_GetMarbleSecureCode()
    {
        PacketID = (UInt32)ePacketID.PKT_GetMarbleSecureCode;
        ResultPacketID = (UInt32)ePacketID.PKT_GetMarbleSecureCodeResult;

        PacketUrl = "marblesecure/getmarblesecurecode";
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
}
