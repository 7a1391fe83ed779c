/*
 * Request packet for sending a buddy request. UserID reads and writes the Proto_RequestBuddy
 * payload directly, while PlayerKey and IsRequest are read-only views of it. HTTPMarshall writes
 * the separate m_userID field under the UserId key, and PROTOMarshall fills that field from the
 * payload.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

public class PKT_RequestBuddy : cPacket
{
    long m_userID;
    string m_PlayerKey;

    private Proto_RequestBuddy payload = new Proto_RequestBuddy();

    public PKT_RequestBuddy()
    {
        PacketID = (uint)ePacketID.PKT_RequestBuddy;
        ResultPacketID = (uint)ePacketID.PKT_RequestBuddyResult;
        PacketUrl = "buddy/requestbuddy";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();

        jObject.Write(m_userID, "UserId");

        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {

    }

    public override void PROTOClear()
    {
    }

    /// <summary>
    /// Must run before HTTPMarshall for the JSON body to carry the UID set through UserID;
    /// otherwise m_userID keeps its earlier value.
    /// </summary>
    public override void PROTOMarshall() 
    {
        m_userID = payload.userId;
    }

    public override void PROTOUnmarshall() { }

    public override object getPayload() { return payload; }

    public long UserID
    {
        get { return payload.userId; }
        set 
        {
            payload.userId = value;
        }
    }

    public string PlayerKey
    {
        get { return payload.playerKey; }
    }

    public bool IsRequest
    {
        get { return payload.isRequest; }
    }
}
