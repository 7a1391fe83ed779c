/*
 * Reply to the mercenary bonus request. Nothing is copied out on decode, so Heart and the notify
 * list are read straight from the payload.
 */
using UnityEngine;
using System;
using System.Collections.Generic;  //*List<T>
using net.fenreto.dreamc.proto;

//*용병지급패킷결과
public class PKT_GetMercenaryBonusResult : cPacket
{
    private Proto_GetMercenaryBonusResult payload = new Proto_GetMercenaryBonusResult();

    public enum e_ResultCode
    {
        SUCCESS                 = 0,
        FAILURE_UNKNOWN         = 1,
    }

    public PKT_GetMercenaryBonusResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetMercenaryBonusResult;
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

    /// <summary>
    /// Reads payload.heart on each access, so the value is whatever the last decode left in the
    /// payload.
    /// </summary>
    public int Heart
    {
        get { return payload.heart; }
    }

    public override System.Object getPayload()
    {
        return payload;
    }
}
