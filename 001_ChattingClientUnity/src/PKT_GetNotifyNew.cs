/*
 * Asks whether new notifications exist. It holds a guild UID, posts to getnotifynew and expects
 * PKT_GetNotifyNewResult as the reply.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;

//*[3933]알림 유무 요청 
public class PKT_GetNotifyNew : cPacket
{
    long m_GuildUid;
    Proto_GetNotifyNew payload = new Proto_GetNotifyNew();

    public PKT_GetNotifyNew()
    {
        PacketID = (UInt32)ePacketID.PKT_GetNotifyNew;
        ResultPacketID = (UInt32)ePacketID.PKT_GetNotifyNewResult;

        PacketUrl = "getnotifynew";
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
        m_GuildUid = payload.guildUid;
    }

    public override void PROTOUnmarshall()
    {
    }

    public override System.Object getPayload()
    {
        return payload;
    }

    /// <summary>
    /// A plain field: setting it does not change payload.guildUid.
    /// </summary>
    public long GuildUid
    {
        get { return m_GuildUid; }
        set { m_GuildUid = value; }
    }
}
