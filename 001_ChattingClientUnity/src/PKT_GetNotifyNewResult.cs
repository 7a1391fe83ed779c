/*
 * Reply that tells the client which notifications are waiting. PROTOUnmarshall does nothing, so
 * every property works directly on the payload fields. The buddy, mail and energy mail counts can
 * be changed in place, while the guild join flag and the three update times are read-only.
 */
using UnityEngine;
using System;
using System.Collections.Generic;  //*List<T>
using net.fenreto.dreamc.proto;

//*[3934]알림 유무 결과
public class PKT_GetNotifyNewResult : cPacket
{
    private Proto_GetNotifyNewResult payload = new Proto_GetNotifyNewResult();

    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_UNKNOWN = 1,
    }

    public PKT_GetNotifyNewResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetNotifyNewResult;
    }


    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return payload.notifyList;
    }

    public override System.Object getPayload()
    {
        return payload;
    }

    /// <summary>
    /// Setting BuddyCount, MailCount or EnergyMailCount writes into the payload, so a later read of
    /// the payload sees the changed count.
    /// </summary>
    public int BuddyCount
    {
        get { return payload.buddyCount; }
        set { payload.buddyCount = value; }
    }

    public int MailCount
    {
        get { return payload.mailCount; }
        set { payload.mailCount = value; }
    }

    public int EnergyMailCount
    {
        get { return payload.energyMailCount; }
        set { payload.energyMailCount = value; }
    }

    public bool IsExistGuildJoin
    {
        get { return payload.isExistGuildJoin; }
    }

    public long GuildMemberUpdateTime
    {
        get { return payload.memberUpdateTime; }
    }

    public long GuildNoticeUpdateTime
    {
        get { return payload.noticeUpdateTime; }
    }

    public long BuddyUpdateTime
    {
        get { return payload.buddyUpdateTime; }
    }
}
