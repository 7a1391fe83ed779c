/*
 * Holds the server's answer to a join-acceptance request. PROTOUnmarshall copies the result code
 * from the Proto_AcceptGuildJoinRequestResult payload into fields, and copies the accept flag,
 * join time and user UIDs only on SUCCESS. HTTPHandle then passes the packet ID and a handler name
 * to ActionEventPanel. SetMarbleLog builds a log entry from the copied UIDs plus user and guild
 * info packets taken from cPacketManager. getResultCode and GetNotifyList read the payload
 * directly, not the copied fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

public class PKT_AcceptGuildJoinRequestResult : cPacket
{
    public PKT_AcceptGuildJoinRequestResult()
    {
        PacketID = (uint)ePacketID.PKT_AcceptGuildJoinRequestResult;
        // Tags this result with the GuildJoin log ID; SetMarbleLog below fills that log's fields.
        m_MarbleLogID = e_MarbleLog.GuildJoin;
    }

    #region 가입신청승인(길드원초대)[5501] 200
    byte m_ResultCode;					// 응답결과 코드
    bool m_IsAccept;					// 요청 승인여부(true)
    long m_JoinTime;					// 길드 가입시간
    /// <summary>
    /// Filled only by PROTOUnmarshall on SUCCESS; SetMarbleLog joins it into one comma-separated
    /// string.
    /// </summary>
    List<long> m_UserUidList = new List<long>();    // 요청 승인여부(false:거절) 

    private Proto_AcceptGuildJoinRequestResult m_PayLoad = new Proto_AcceptGuildJoinRequestResult();

    // enum ResultCode - Response result code
    public enum e_ResultCode
    {
        SUCCESS = 0,                            // 성공
        FAILURE_GUILD_UID = 1,                 // 유효하지 않은 그룹UID
        FAILURE_USER_UID = 2,                 // 유효하지 않은 유저UID
        FAILURE_GUILD_AUTHORITY = 3,           // 가입 요청 승인, 거절 권한 없음 (마스터, 부마스터 만 가능)
        FAILURE_ALREADY_GUILD = 4,             // 이미 가입된 길드가 있음
        FAILURE_DAILY_RE_JOIN_GUILD = 5,       // 하루가 지나지 않아 가입 신청, 길드생성이 제약 됨
        FAILURE_NOT_FOUND = 6,                 // 이미 처리되었거나 알수 없는 유저UID
        FAILURE_MAX_MEMBER_COUNT = 7,          // 멤버수 초과
        FAILURE_UNKNOWN = 8                    // 알수없는 오류 발생
    }

    /// <summary>
    /// Resets the copied fields so a failed response keeps no values from an earlier one. The list
    /// is cleared, not replaced.
    /// </summary>
    private void Clear()
    {
        m_ResultCode = 0;
        m_IsAccept = false;
        m_JoinTime = 0;
        m_UserUidList.Clear();
    }

    public override void PROTOClear()
    {
        // notifyList is null-checked before it is cleared.
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }

        m_PayLoad.userUidList.Clear();
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall()
    {
        // Runs first, so on any non-SUCCESS code the accept flag, join time and UID list stay at
        // false, 0 and empty.
        Clear();

        m_ResultCode = (byte)m_PayLoad.resultCode;

        m_ResultCode = (byte)m_PayLoad.resultCode;
        if (m_ResultCode != (byte)PKT_AcceptGuildJoinRequestResult.e_ResultCode.SUCCESS)
            return;

        m_IsAccept = m_PayLoad.isAccept;
        m_JoinTime = m_PayLoad.joinTime;

        // Copies element by element into m_UserUidList, which stays a separate list object from
        // the payload's.
        for (int i = 0; i < m_PayLoad.userUidList.Count; ++i)
        {
            long UserUid = m_PayLoad.userUidList[i];
            m_UserUidList.Add(UserUid);
        }
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel(packet.PacketID, "OnAcceptGuildJoinRequestResult");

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

    public long JoinTime
    {
        get { return m_JoinTime; }
        set { m_JoinTime = value; }
    }
    public List<long> UserUidList
    {
        get { return m_UserUidList; }
        set { m_UserUidList = value; }
    }
    #endregion

    public override object getPayload() { return m_PayLoad; }

    /// <summary>
    /// Reads the raw int from the payload rather than the byte copy, so it reflects the payload
    /// even before PROTOUnmarshall has run.
    /// </summary>
    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    /// <summary>
    /// Does not check the result code. The guild UID comes from the cached user info and the name
    /// from the guild info packet. Dictionary.Add throws if any of the three keys is already in
    /// list.
    /// </summary>
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
        PKT_GetGuildInfoForMemberResult guildInfo = cPacketManager.Instance.Allocate<PKT_GetGuildInfoForMemberResult>((uint)ePacketID.PKT_GetGuildInfoForMemberResult);

        list.Add("GuildUid", userInfo.UserInfoGuild.GuildUID);
        list.Add("Name", guildInfo.GuildInfo.GuildName);

        string strUid = string.Empty;

        // Joins the UIDs with commas and no trailing separator. For [101, 202], the first pass
        // gives "101,"; the second gives "101,202" and breaks. An empty list leaves an empty
        // string.
        for (int i = 0; i < m_UserUidList.Count; ++i)
        {
            strUid = string.Format("{0}{1}", strUid, m_UserUidList[i]);

            if (i + 1 == m_UserUidList.Count)
                break;

            strUid = string.Format("{0}{1}", strUid, ",");
        }

        list.Add("UserUid", strUid);

        return true;
    }
}
