/*
 * Request packet that withdraws the user's application to a guild. The constructor sets the
 * request and result IDs and the endpoint path. GuildUid is kept in a plain field, because the
 * class has no payload object and no marshalling code.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 가입 신청 취소[5506] 200
/// </summary>
public class PKT_CancelRequestJoinGuild : cPacket
{
    Int64 m_GuildUid;

    public PKT_CancelRequestJoinGuild()
    {
        PacketID = (uint)ePacketID.PKT_CancelRequestJoinGuild;
        ResultPacketID = (uint)ePacketID.PKT_CancelRequestJoinGuildResult;
        PacketUrl = "guild/cancelrequestjoinguild";
    }


    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public Int64 GuildUid
    {
        get { return m_GuildUid; }
        set { m_GuildUid = value; }
    }
}
