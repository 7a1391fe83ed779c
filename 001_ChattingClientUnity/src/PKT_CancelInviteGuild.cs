using UnityEngine;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 길드 초대 요청 취소[5504] 200
/// </summary>
public class PKT_CancelInviteGuild : cPacket
{
    Int64 m_UserUid;

    /// <summary>
    /// Posts to the guild's cancel-invite URL.
    /// </summary>
    public PKT_CancelInviteGuild()
    {
        PacketID = (uint)ePacketID.PKT_CancelInviteGuild;
        ResultPacketID = (uint)ePacketID.PKT_CancelInviteGuildResult;
        PacketUrl = "guild/cancelinviteguild";
    }


    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    /// <summary>
    /// UserUid is only a field. Nothing here places it into a payload or a JSON body.
    /// </summary>
    public Int64 UserUid
    {
        get { return m_UserUid; }
        set { m_UserUid = value; }
    }
}
