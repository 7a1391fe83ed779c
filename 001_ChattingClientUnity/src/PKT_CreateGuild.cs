/*
 * Request packet for founding a guild. The constructor fixes the request and result IDs and the
 * endpoint path, and GuildName, GuildMark and Introduction map straight onto the Proto_CreateGuild
 * payload that getPayload hands out.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 길드생성[5536] 200
/// </summary>
public class PKT_CreateGuild : cPacket
{
    Proto_CreateGuild payload = new Proto_CreateGuild();

    public PKT_CreateGuild()
    {
        PacketID = (uint)ePacketID.PKT_CreateGuild;
        ResultPacketID = (uint)ePacketID.PKT_CreateGuildResult;
        PacketUrl = "guild/createguild";
    }


    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public override object getPayload() { return payload; }

    /// <summary>
    /// PKT_CreateGuildResult.SetMarbleLog reads this name back, from the packet cPacketManager
    /// returns, to fill the log's Name entry.
    /// </summary>
    public string GuildName
    {
        get { return payload.guildName; }
        set { payload.guildName = value; }
    }

    public int GuildMark
    {
        get { return payload.guildMark; }
        set { payload.guildMark = value; }
    }

    public string Introduction
    {
        get { return payload.introduction; }
        set { payload.introduction = value; }
    }
}
