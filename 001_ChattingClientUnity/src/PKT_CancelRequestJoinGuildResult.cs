/*
 * Result packet for withdrawing a guild application. HTTPHandle signals the
 * OnCancelRequestJoinGuildResult handler and returns 0. The PROTO methods are empty, so ResultCode
 * and GuildUid carry only values set through their setters.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 가입 신청 취소 결과[5507] 200
/// </summary>
public class PKT_CancelRequestJoinGuildResult : cPacket
{
    public PKT_CancelRequestJoinGuildResult()
    {
        PacketID = (uint)ePacketID.PKT_CancelRequestJoinGuildResult;
    }

    byte m_ResultCode;					// 응답결과 코드
    Int64 m_GuildUid;

    /// <summary>
    /// Resets both fields to 0, the same values a new instance starts with.
    /// </summary>
    private void Clear()
    {
        m_ResultCode = 0;
        m_GuildUid = 0;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel(packet.PacketID, "OnCancelRequestJoinGuildResult");
        return 0;
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public Int64 GuildUid
    {
        get { return m_GuildUid; }
        set { m_GuildUid = value; }
    }
}
