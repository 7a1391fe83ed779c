/*
 * Request packet by which the user accepts or declines a guild invitation. The constructor sets
 * the request and result IDs and the endpoint path, and IsAccept and GuildUid read and write the
 * Proto_AcceptInviteGuild payload that getPayload returns.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 가입 초대받은 길드 수락/거절[5502] 200 콘텐츠로그에 포함됨.
/// </summary>
public class PKT_AcceptInviteGuild : cPacket
{
    Proto_AcceptInviteGuild payload = new Proto_AcceptInviteGuild();

    public PKT_AcceptInviteGuild()
    {
        PacketID = (uint)ePacketID.PKT_AcceptInviteGuild;
        ResultPacketID = (uint)ePacketID.PKT_AcceptInviteGuildResult;
        PacketUrl = "guild/acceptinviteguild";
    }


    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public bool IsAccept
    {
        get { return payload.isAccept; }
        set { payload.isAccept = value; }
    }

    /// <summary>
    /// PKT_AcceptInviteGuildResult.SetMarbleLog reads this value back from the packet
    /// cPacketManager returns for this ID.
    /// </summary>
    public Int64 GuildUid
    {
        get { return payload.guildUid; }
        set { payload.guildUid = value; }
    }

    public override object getPayload() { return payload; }
}
