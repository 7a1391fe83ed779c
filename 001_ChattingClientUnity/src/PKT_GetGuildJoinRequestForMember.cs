/*
 * Request and reply for the join requests sent to a guild. The request writes GuildUid for
 * "guild/getguildjoinrequestformember". The reply collects GuildJoinRequestInfo entries into
 * GuildJoinRequestList in array order. They come either from the JSON "List" array or, on a
 * SUCCESS code, from the payload list, and both paths empty the list first. HTTPHandle raises
 * "OnGetGuildJoinRequestResult".
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildJoinRequestForMember : cPacket 
{
	long 									m_GuildUid;
	
	Proto_GetGuildJoinRequestForMember 		payload 	= new Proto_GetGuildJoinRequestForMember();

	public PKT_GetGuildJoinRequestForMember()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildJoinRequestForMember;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildJoinRequestForMemberResult;
		this.PacketUrl		= "guild/getguildjoinrequestformember";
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
	    // Reads payload.guildUid into m_GuildUid, so a value set through GuildUid is overwritten
	    // by the payload's.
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

public class PKT_GetGuildJoinRequestForMemberResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS,
		FAILURE_NOT_FOUND
	}
	
	byte 		m_ResultCode;
	
	Proto_GetGuildJoinRequestForMemberResult 	m_PayLoad 					= new Proto_GetGuildJoinRequestForMemberResult();
	List<GuildJoinRequestInfo> 					m_GuildJoinRequestList 	= new List<GuildJoinRequestInfo>();
	
	public PKT_GetGuildJoinRequestForMemberResult()
	{
		this.PacketID	= (ushort)ePacketID.PKT_GetGuildJoinRequestForMemberResult;
	}

	void Clear()
    {
		m_GuildJoinRequestList.Clear();
    }
	
	#region PACKET_FUNCTION
	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		// Only the protobuf path checks a result code; this JSON path clears the list and adds
		// each array entry regardless.
		Clear();
		int count = jObject.GetArrayCount("List");
		for (int i = 0; i < count; i++)
		{
			GuildJoinRequestInfo      Info = new GuildJoinRequestInfo();
			Info.HTTPUnmarshall(jObject.GetJSONArray("List")[i]);			
			m_GuildJoinRequestList.Add(Info);
		}
	}
	#endregion // PACKET_FUNCTION
	
	#region PACKET_OVERRIDE
    public override void PROTOClear()
	{
		if(m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
		// payload.list is emptied here; the converted list is emptied by Clear at the start of
		// PROTOUnmarshall.
		m_PayLoad.list.Clear();
	}

    public override void PROTOMarshall()
	{
	}

    public override void PROTOUnmarshall()
    {
    	// Clearing before the code check means a FAILURE_NOT_FOUND reply leaves
    	// GuildJoinRequestList empty rather than holding the previous guild's requests.
    	Clear();
    	
    	// The byte cast keeps only the low 8 bits of the payload code, while getResultCode still
    	// returns the full value.
    	m_ResultCode = (byte)m_PayLoad.resultCode;
        if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }
		for (int i = 0; i < m_PayLoad.list.Count; i++)
		{
			GuildJoinRequestInfo Info = new GuildJoinRequestInfo();
			Info.PROTOUnmarshall(m_PayLoad.list[i]);			
			m_GuildJoinRequestList.Add(Info);
		}
    }
	
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGetGuildJoinRequestResult");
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

	/// <summary>
	/// The setter replaces the list object that Clear and both unmarshall paths write into.
	/// </summary>
	public List<GuildJoinRequestInfo> GuildJoinRequestList
	{
		get { return m_GuildJoinRequestList; }
		set { this.m_GuildJoinRequestList = value; }
	}
	
	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { this.m_ResultCode = value; }
	}
	#endregion //PACKET_OVERRIDE
}
