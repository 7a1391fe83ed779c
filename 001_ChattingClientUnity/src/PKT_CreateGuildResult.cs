using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 길드생성 결과[5537] 200
/// </summary>
public class PKT_CreateGuildResult : cPacket
{
    public PKT_CreateGuildResult()
    {
        PacketID = (uint)ePacketID.PKT_CreateGuildResult;
        // A successful creation is logged under the guild-create event.
        m_MarbleLogID = e_MarbleLog.GuildCreate;
    }

    byte m_ResultCode;					// 응답결과 코드
    long m_RejoinLeftSec;				// 길드탈퇴하거나 길드가입신청시 하루 제한이 남아 있는 시간

    private Proto_CreateGuildResult m_PayLoad = new Proto_CreateGuildResult();

    // enum ResultCode - Response result code
    public enum e_ResultCode
    {
        SUCCESS = 0,		// 성공

        FAILURE_GUILD_NAME = 1,        	// 그룹이름 유효성 검사 오류
        FAILURE_DUPLICATE_GUILD_NAME = 2,	// 중복그룹명
        FAILURE_INVALID_PARAMETER = 3,  		// 파라미터값이 비정상적임
        FAILURE_ALREADY_GUILD = 4,            	// 이미 가입된 길드가 있음
        FAILURE_MAX_MEMBER_COUNT = 5,       	// 멤버수 초과
        FAILURE_NOT_ENOUGH_GOLD = 6,            // INSUFFICIENT_GOLD	 // 그룹생성골드 부족
        FAILURE_DAILY_RE_JOIN_GUILD = 7,      	// 하루가 지나지 않아 가입 신청, 길드생성이 제약 됨
        FAILURE_UNKNOWN = 8                  	// 알수없는 오류 발생. GSF에러, 클라이언트에게 보낼 수 없는 오류, 특정 조건 불충족
    }

    private void Clear()
    {
        m_ResultCode = 0;
    }

    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
        {
            m_PayLoad.notifyList.Clear();
        }
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
        m_ResultCode = (byte)m_PayLoad.resultCode;
        // RejoinLeftSec is updated only on SUCCESS or on the daily-limit failure, where it gives
        // the time left until the limit lifts. Other failures keep the previous value.
        if (m_ResultCode != (int)e_ResultCode.SUCCESS && m_ResultCode != (int)e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
            return;

        m_RejoinLeftSec = m_PayLoad.rejoinLeftSec;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        ActionEventPanel(packet.PacketID, "OnCreateGuildResult");

        return 0;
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

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }

    public long RejoinLeftSec
    {
        get { return m_RejoinLeftSec; }
        set { m_RejoinLeftSec = value; }
    }

    /// <summary>
    /// Nothing is logged unless creation succeeded.
    /// </summary>
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        if (m_ResultCode != (byte)e_ResultCode.SUCCESS)
            return false;

        // The guild UID is read from the cached user info. That cache must already reflect the new
        // guild, or the wrong UID gets logged.
        PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
        // The name is read back from the request instance, 5536, which assumes it still holds the
        // sent values.
        PKT_CreateGuild crePacket = (PKT_CreateGuild)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_CreateGuild);

        list.Add("GuildUid", userInfo.UserInfoGuild.GuildUID);
        list.Add("Name", crePacket.GuildName);

        return true;
    }
}
