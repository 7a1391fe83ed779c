/*
 * Request and reply for a guild as seen by a user. The request writes GuildUid under "GuildUid"
 * for "guild/getguildinfoforuser"; its PROTOMarshall reads the UID out of the payload rather than
 * writing it in. The reply caches the payload's result code and unmarshals guildInfo, and
 * HTTPHandle raises "OnGetGuildInfoForUserResult".
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildInfoForUser : cPacket 
{
	long 									m_GuildUid;
	
	Proto_GetGuildInfoForUser 	payload 	= new Proto_GetGuildInfoForUser();
	
	public PKT_GetGuildInfoForUser()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildInfoForUser;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildInfoForUserResult;
		this.PacketUrl		= "guild/getguildinfoforuser";
	}
	
	public long GuildUid
	{
		get {return this.m_GuildUid;}
		set {this.m_GuildUid = value;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(m_GuildUid, "GuildUid");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		
	}
	
	#region PACKET_OVERRIDE
	public override void PROTOClear()
	{
	}

    public override void PROTOMarshall()
	{
	    // Copies payload.guildUid over m_GuildUid, so a value set through GuildUid is replaced by
	    // the payload's value for any later HTTPMarshall.
	    m_GuildUid = payload.guildUid;
	}

    public override void PROTOUnmarshall()
    {
    }
    
    public override object getPayload()
    {
        return payload;
    }
	#endregion //PACKET_OVERRIDE
}


public class PKT_GetGuildInfoForUserResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS,
	}

	int 		m_ResultCode;
	
	Proto_GetGuildInfoForUserResult		m_PayLoad 	= new Proto_GetGuildInfoForUserResult();
	GuildInfoForUser 					m_GuildInfo = new GuildInfoForUser();
	
	public PKT_GetGuildInfoForUserResult()
	{
		this.PacketID	= (ushort)ePacketID.PKT_GetGuildInfoForUserResult;
	}
	
	public int ResultCode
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

    /// <summary>
    /// Unlike the find-guild reply, there is no result-code check here: guildInfo is passed to
    /// GuildInfoForUser.PROTOUnmarshall even when the code reports failure.
    /// </summary>
    public override void PROTOUnmarshall()
    {
    	// ResultCode is an int here, so the payload code is stored without the byte cast the other
    	// replies use.
    	m_ResultCode = m_PayLoad.resultCode;
        m_GuildInfo.PROTOUnmarshall(m_PayLoad.guildInfo);
    }
	
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGetGuildInfoForUserResult");
		
		return 0;
	}


    public override object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        // Returns the payload's code, which matches ResultCode only after PROTOUnmarshall has run.
        return m_PayLoad.resultCode;
    }
    
    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }
	#endregion //PACKET_OVERRIDE
}
