/*
 * Request packet that searches guilds by name. HTTPMarshall writes m_GuildName as the GuildName
 * field of one JSON object, and PROTOMarshall copies the payload's guildName into m_GuildName. The
 * GuildName property reads and writes only that field, never the payload.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

public class PKT_FindGuild : cPacket
{
    string m_GuildName;
    Proto_FindGuild payload = new Proto_FindGuild();

    public PKT_FindGuild()
    {
        PacketID = (uint)ePacketID.PKT_FindGuild;
        ResultPacketID = (uint)ePacketID.PKT_FindGuildResult;
        PacketUrl = "guild/findguild";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();

        jObject.Write(m_GuildName, "GuildName");

        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject) { }

    public override void PROTOClear() { }

    public override void PROTOMarshall() 
    {
        // Overwrites any value set through the GuildName property with the payload's value.
        m_GuildName = payload.guildName;
    }

    public override void PROTOUnmarshall() { }

    public override object getPayload() { return payload; }

    public string GuildName
    {
        get { return m_GuildName; }
        set { m_GuildName = value; }
    }
}
