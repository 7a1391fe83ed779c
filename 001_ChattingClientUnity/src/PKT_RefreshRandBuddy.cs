/*
 * Request packet for refreshing random buddy picks. The constructor sets the request and result
 * IDs and the endpoint path. Its HTTP and PROTO hooks write nothing, so AuthorizedKey is stored
 * but not serialized by this class.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

[AddComponentMenu("")]
public class PKT_RefreshRandBuddy : cPacket
{
    string m_strAuthorizedKey;

    public PKT_RefreshRandBuddy()
    {
        PacketID = (uint)ePacketID.PKT_RefreshRandBuddy;
        ResultPacketID = (uint)ePacketID.PKT_RefreshRandBuddyResult;
        PacketUrl = "buddy/refreshrandbuddy";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        // 아직까진 사용하지 않음
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {

    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public string AuthorizedKey
    {
        get { return m_strAuthorizedKey; }
        set { m_strAuthorizedKey = value; }
    }
}
