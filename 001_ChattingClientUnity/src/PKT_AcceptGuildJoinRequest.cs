/*
 * Request packet that answers pending guild join applications. The constructor fixes the request
 * and result packet IDs and the endpoint path, and the properties read and write one
 * Proto_AcceptGuildJoinRequest payload, which getPayload hands out. PROTOClear empties that
 * payload's user UID list between uses.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;

/// <summary>
/// 가입 신청수락(길드원초대)[5500] 200
/// </summary>
public class PKT_AcceptGuildJoinRequest : cPacket
{
    Proto_AcceptGuildJoinRequest payload = new Proto_AcceptGuildJoinRequest();

    public PKT_AcceptGuildJoinRequest()
    {
        PacketID = (uint)ePacketID.PKT_AcceptGuildJoinRequest;
        ResultPacketID = (uint)ePacketID.PKT_AcceptGuildJoinRequestResult;
        PacketUrl = "guild/acceptguildjoinrequest";
    }


    public override void PROTOClear()
    {
        // 기존 저장된 데이터 초기화
        payload.userUidList.Clear();
    }

    public override void PROTOMarshall() { }

    public override void PROTOUnmarshall() { }

    public override object getPayload() { return payload; }

    public bool IsAccept
    {
        get { return payload.isAccept; }
        set { payload.isAccept = value; }
    }

    public List<Int64> UserUidList
    {
        get { return payload.userUidList; }
        // This replaces the list object itself, so a later PROTOClear empties whichever list was
        // assigned last.
        set { payload.userUidList = value; }
    }
}
