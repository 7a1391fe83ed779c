/*
 * Result packet for a guild search. PROTOUnmarshall copies the payload's result code and reads
 * guildInfo into GuildInfo only when that code is 0. On any other code, GuildInfo keeps whatever
 * it held before, because Clear resets just the result code. HTTPHandle only raises the
 * "OnFindGuildResult" panel event, and getResultCode reads the payload directly rather than the
 * cached ResultCode.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_FindGuildResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS,
		FAILURE_NOT_FOUND
		
	}

	byte 				m_ResultCode;
	
	Proto_FindGuildResult 		m_PayLoad 		= new Proto_FindGuildResult();
	GuildInfoForUser 			m_GuildInfo 	= new GuildInfoForUser();
	
	public PKT_FindGuildResult()
	{
		this.PacketID	= (uint)ePacketID.PKT_FindGuildResult;
	}
	
	void Clear()
	{
		m_ResultCode = 0;
	}
	
	public byte ResultCode
	{
		get
		{
			return m_ResultCode;
		}
		set
		{
			this.m_ResultCode = value;
		}
	}
	
	public GuildInfoForUser GuildInfo
	{
		get
		{
			return m_GuildInfo;
		}
		set
		{
			this.m_GuildInfo = value;
		}
	}
	
	#region PACKET_OVERRIDE
    /// <summary>
    /// Empties only the notify list; ResultCode and GuildInfo are left for PROTOUnmarshall to
    /// overwrite.
    /// </summary>
    public override void PROTOClear()
	{
		if(m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
		
	}

    public override void PROTOMarshall()
	{

	}

    public override void PROTOUnmarshall()
    {
		Clear();
    	m_ResultCode = (byte)m_PayLoad.resultCode;
        if(m_ResultCode != 0)
        {
            return;
        }
        m_GuildInfo.PROTOUnmarshall(m_PayLoad.guildInfo);
    }
	
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel((ushort)packet.PacketID, "OnFindGuildResult");

		return 0;
	}


    public override object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }
    
    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
	#endregion //PACKET_OVERRIDE
}
