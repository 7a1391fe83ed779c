/*
 * Request for the daily reward, sent with no body fields. It marks whether it has been marshalled,
 * and PROTOClear resets that mark.
 */
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetRewardOfDays : cPacket
{
    private string m_strAuthorizedKey;

    /// <summary>
    /// Set to true by PROTOMarshall and back to false by PROTOClear, so it reads true only between
    /// a marshall and the next clear.
    /// </summary>
    public bool bSend;
    public PKT_GetRewardOfDays()
    {
        PacketID = (uint)ePacketID.PKT_GetRewardOfDays;
        ResultPacketID = (uint)ePacketID.PKT_GetRewardOfDaysResult;
        // Path relative to the server base address, used when the request goes over HTTP.
        PacketUrl = "getrewardofdays";
    }

    #region HTTP

    public override void HTTPMarshall(ref JSONObject jObject)
    {
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }

    #endregion HTTP

    #region PROTO

    public override void PROTOClear()
    {
        bSend = false;
    }

    public override void PROTOMarshall()
    {
        bSend = true;
    }

    public override void PROTOUnmarshall()
    {
    }

    #endregion PROTO

    public System.String AuthorizedKey
    {
        get { return m_strAuthorizedKey; }
        set { m_strAuthorizedKey = value; }
    }
}
