/*
 * Result packet for cancelling a guild invitation. The constructor sets only its packet ID, and
 * HTTPHandle signals the OnCancelInviteGuildResult handler and returns 0.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 길드초대 요청 취소[5505] 200
/// </summary>
public class PKT_CancelInviteGuildResult : cPacket
{
    public PKT_CancelInviteGuildResult()
    {
        PacketID = (uint)ePacketID.PKT_CancelInviteGuildResult;
    }

    byte m_ResultCode;						// 응답결과 코드
    Int64 m_UserUid;                      // 요청 취소할 유저UID 

    /// <summary>
    /// Puts both fields back to 0, the values a new instance starts with.
    /// </summary>
    private void Clear()
    {
        m_ResultCode = 0;
        m_UserUid = 0;
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall() { }

    /// <summary>
    /// Reads nothing, so ResultCode and UserUid hold only what was stored through their setters.
    /// </summary>
    public override void PROTOUnmarshall() { }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
		ActionEventPanel(packet.PacketID, "OnCancelInviteGuildResult");
        return 0;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public Int64 UserUid
    {
        get { return m_UserUid; }
        set { m_UserUid = value; }
    }
}
