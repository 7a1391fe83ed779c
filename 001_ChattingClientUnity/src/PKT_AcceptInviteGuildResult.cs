/*
 * Holds the server's reply to accepting or declining a guild invitation. PROTOUnmarshall copies
 * the result code, accept flag and remaining rejoin wait from the payload, whatever the code is.
 * HTTPHandle then signals the OnAcceptInviteGuildResult handler. On SUCCESS, SetMarbleLog
 * assembles a GuildJoin log entry from three sources: the request packet's guild UID, a guild name
 * looked up in the join-list result, and the current user's UID.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 가입 초대받은 길드 수락/거절 결과[5503] 200 
/// </summary>
public class PKT_AcceptInviteGuildResult : cPacket
{
    public PKT_AcceptInviteGuildResult()
    {
        PacketID = (uint)ePacketID.PKT_AcceptInviteGuildResult;
        m_MarbleLogID = e_MarbleLog.GuildJoin;
    }

    byte m_ResultCode;					// 응답결과 코드
    bool m_IsAccept;					// 초대 승인여부 (true/false)
    /// <summary>
    /// PROTOUnmarshall copies this for every result code.
    /// </summary>
    long m_RejoinLeftSec;				// 가입신청시 하루 제한이 남아 있는 시간

    private Proto_AcceptInviteGuildResult m_PayLoad = new Proto_AcceptInviteGuildResult();

    // enum ResultCode - Response result code
    public enum e_ResultCode
    {
        SUCCESS = 0,                            // 성공
        FAILURE_GUILD_UID = 1,                 // 유효하지 않은 그룹UID
        FAILURE_USER_UID = 2,                 // 유효하지 않은 유저UID
        FAILURE_ALREADY_GUILD = 3,             // 이미 가입된 길드가 있음
        FAILURE_DAILY_RE_JOIN_GUILD = 4,       // 하루가 지나지 않아 가입 신청, 길드생성이 제약 됨
        FAILURE_NOT_FOUND = 5,                 // 길드에서 취소된 초대임
        FAILURE_MAX_MEMBER_COUNT = 6,          // 멤버수 초과
        FAILURE_UNKNOWN = 7                    // 알수없는 오류 발생. GSF에러, 클라이언트에게 보낼 수 없는 오류, 특정 조건 불충족
    }

    /// <summary>
    /// Does not reset m_RejoinLeftSec; PROTOUnmarshall overwrites it right after calling this.
    /// </summary>
    private void Clear()
    {
        m_ResultCode = 0;
        m_IsAccept = false;
    }

    /// <summary>
    /// Only the notify list is cleared here, after a null check; PROTOUnmarshall rewrites the
    /// scalar fields.
    /// </summary>
    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
    }

    public override void PROTOMarshall() { } 
    
    /// <summary>
    /// Nothing here is gated on SUCCESS, so a failure still copies isAccept and rejoinLeftSec.
    /// Callers must check ResultCode before relying on IsAccept.
    /// </summary>
    public override void PROTOUnmarshall()
    {
        Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;

        m_IsAccept = m_PayLoad.isAccept;
        m_RejoinLeftSec = m_PayLoad.rejoinLeftSec;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel(packet.PacketID, "OnAcceptInviteGuildResult");

        return 0;
    }

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public bool IsAccept
    {
        get { return m_IsAccept; }
        set { m_IsAccept = value; }
    }

    public long RejoinLeftSec
    {
        get { return m_RejoinLeftSec; }
        set { m_RejoinLeftSec = value; }
    }

    public override object getPayload() { return m_PayLoad; }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        // On any non-SUCCESS code, returns false and leaves list untouched.
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        PKT_AcceptInviteGuild reqPacket = cPacketManager.Instance.Allocate<PKT_AcceptInviteGuild>((uint)ePacketID.PKT_AcceptInviteGuild);
        PKT_GetGuildJoinListForUserResult result = cPacketManager.Instance.Allocate<PKT_GetGuildJoinListForUserResult>((uint)ePacketID.PKT_GetGuildJoinListForUserResult);
        list.Add("GuildUid", reqPacket.GuildUid);
        // Falls back to an empty name when the guild UID is not a key of that result packet's
        // GuildJoinDic.
        list.Add("Name", result.GuildJoinDic.ContainsKey(reqPacket.GuildUid) ? result.GuildJoinDic[reqPacket.GuildUid].GuildName : string.Empty);

        PKT_GetUserInfoResult resultPacket = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        // Stored as a string, like the comma-joined UserUid in the join-request log.
        list.Add("UserUid", resultPacket.UID.ToString());
        return true;
    }
}
