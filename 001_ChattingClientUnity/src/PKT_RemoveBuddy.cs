/*
 * Request packet for removing a buddy. HTTPMarshall writes m_UserId under the UserId JSON key,
 * after PROTOMarshall has copied the payload's userId into that field. The UserID property reads
 * and writes only the field. PKT_RemoveBuddyResult reads UserID back to update the buddy list.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

[AddComponentMenu("")]
public class PKT_RemoveBuddy : cPacket
{
    long m_UserId;
    Proto_RemoveBuddy payload = new Proto_RemoveBuddy();

    public PKT_RemoveBuddy()
    {
        PacketID = (uint)ePacketID.PKT_RemoveBuddy;
        ResultPacketID = (uint)ePacketID.PKT_RemoveBuddyResult;
        PacketUrl = "buddy/removebuddy";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();

        jObject.Write(m_UserId, "UserId");

        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {

    }

    public override void PROTOClear()
    {
    }

    /// <summary>
    /// Replaces any value set through UserID with the payload's userId.
    /// </summary>
    public override void PROTOMarshall() 
    {
        m_UserId = payload.userId;
    }

    public override void PROTOUnmarshall() { }

    public override object getPayload() { return payload; }

    public long UserID
    {
        get { return m_UserId; }
        set { m_UserId = value; }
    }
}
