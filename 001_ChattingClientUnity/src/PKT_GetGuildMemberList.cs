/*
 * Request and reply for a guild's member list. The request writes GuildUid for
 * "guild/getguildmemberlist". Only on a SUCCESS code, the reply rebuilds GuildMemberList from the
 * payload's memberList, dropping any member whose KaoNick is null or empty. HTTPHandle raises
 * "OnGetGuildMemberListResult".
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildMemberList : cPacket 
{
	long 							m_GuildUid;
	
	Proto_GetGuildMemberList payload = new Proto_GetGuildMemberList();

	public PKT_GetGuildMemberList()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildMemberList;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildMemberListResult;
		this.PacketUrl		= "guild/getguildmemberlist";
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

    public override void PROTOClear()
	{
	}

    public override void PROTOMarshall()
	{
	    // Reads payload.guildUid into m_GuildUid, replacing a value set through GuildUid.
	    m_GuildUid = payload.guildUid;
	}

    public override void PROTOUnmarshall()
    {
    }
    
    public override object getPayload()
	{
		return payload;
	}
}

public class PKT_GetGuildMemberListResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS,
		FAILURE_NOT_FOUND
	}
	
	byte 										m_ResultCode;
	
	Proto_GetGuildMemberListResult 				m_PayLoad 			= new Proto_GetGuildMemberListResult();
	List<GuildMemberInfo>						m_GuildMemberList 	= new List<GuildMemberInfo>();
	
	public PKT_GetGuildMemberListResult()
	{
		this.PacketID	= (ushort)ePacketID.PKT_GetGuildMemberListResult;
	}
	
	void Clear()
	{
		m_GuildMemberList.Clear();
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGetGuildMemberListResult");
		return 0;
	}


    public override void PROTOClear()
	{
		if(m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
		// Empties memberList on the payload; the converted GuildMemberList is cleared only inside
		// PROTOUnmarshall.
		m_PayLoad.memberList.Clear();
	}

    public override void PROTOMarshall()
	{
	}

    public override void PROTOUnmarshall()
    {
    	m_ResultCode = (byte)m_PayLoad.resultCode;
        // Here the check comes before Clear, so a failed reply keeps the previous GuildMemberList
        // intact, unlike the join-request reply, which empties its list first.
        if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }
		Clear();
		for (int i = 0; i < m_PayLoad.memberList.Count; i++)
		{
			GuildMemberInfo    	Info = new GuildMemberInfo();
			Info.PROTOUnmarshall(m_PayLoad.memberList[i]);
			// Members without a nickname are skipped, so 5 payload entries with one blank KaoNick
			// leave 4 in the list, and its count can be below memberList.Count.
			if(string.IsNullOrEmpty(Info.KaoNick) == false)
				m_GuildMemberList.Add(Info);
		}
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

	/// <summary>
	/// The setter replaces the list that the next successful unmarshall clears and refills.
	/// </summary>
	public List<GuildMemberInfo> GuildMemberList
	{
		get { return m_GuildMemberList; }
		set { this.m_GuildMemberList = value; }
	}
	
	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { this.m_ResultCode = value; }
	}
}
