/*
 * Request for the user's information. SetLocale and SetUTC write the locale and local time
 * straight into the proto payload, and getPayload returns that payload; the marshall methods do
 * nothing.
 */
using System;
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
class PKT_GetUserInfo : cPacket
{
    Proto_GetUserInfo payload = new Proto_GetUserInfo();

    /// <summary>
    /// The constructor is private, so other classes cannot create this packet with new.
    /// </summary>
    private PKT_GetUserInfo()
    {
        PacketID = (UInt32)ePacketID.PKT_GetUserInfo;
        ResultPacketID = (UInt32)ePacketID.PKT_GetUserInfoResult;
        PacketUrl = "getuserinfo";
    }

    #region PROTO
    public override void PROTOUnmarshall()
    {
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOClear()
    {
    }

    public void SetLocale(string strLocale_)
    {
        payload.locale = strLocale_;
    }
    public void SetUTC(int utc)
    {
        // Stored as the payload's localTime field; the value is passed through unchanged.
        payload.localTime = utc;
    }

    public override System.Object getPayload()
    {
        return payload;
    }
    #endregion PROTO
}
