/*
 * Request and reply for a guild's pending invites. The request writes GuildUid for
 * "guild/getguildinvitelistformember". The reply first empties GuildInviteList so a reused packet
 * does not append to the previous response. It then turns each entry of either the JSON
 * "GuildInviteInfo" array or the payload list into a GuildInviteInfoForMember, in order.
 * HTTPHandle raises "OnGetGuildInviteListResult".
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildInviteListForMember : cPacket 
{
	long 									m_GuildUid;
	
	Proto_GetGuildInviteListForMember 		payload 	= new Proto_GetGuildInviteListForMember();

	public PKT_GetGuildInviteListForMember()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildInviteListForMember;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildInviteListForMemberResult;
		this.PacketUrl		= "guild/getguildinvitelistformember";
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
	    // Reads payload.guildUid into m_GuildUid, replacing anything set through GuildUid.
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

public class PKT_GetGuildInviteListForMemberResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS,
		FAILURE_NOT_FOUND
	}
	
	int 		m_ResultCode;
	
	Proto_GetGuildInviteListForMemberResult 	m_PayLoad 			= new Proto_GetGuildInviteListForMemberResult();
	List<GuildInviteInfoForMember> 				m_GuildInviteList 	= new List<GuildInviteInfoForMember>();
	
	public PKT_GetGuildInviteListForMemberResult()
	{
		this.PacketID	= (ushort)ePacketID.PKT_GetGuildInviteListForMemberResult;
	}
	
	void Clear()
	{
		m_GuildInviteList.Clear();
	}
	
	#region PACKET_FUNCTION
	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		// Emptying first matters when the packet is reused: with 3 old invites and 2 new ones, the
		// list ends with 2, not 5.
		Clear();
		// GetArrayCount sets the loop bound, and the array is fetched again by name for each index
		// i.
		int count = jObject.GetArrayCount("GuildInviteInfo");
		for (int i = 0; i < count; i++)
		{
			GuildInviteInfoForMember    Info = new GuildInviteInfoForMember();
			Info.HTTPUnmarshall(jObject.GetJSONArray("GuildInviteInfo")[i]);
			m_GuildInviteList.Add(Info);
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
		// payload.list is emptied here, while GuildInviteList is emptied separately by
		// PROTOUnmarshall's Clear.
		m_PayLoad.list.Clear();
	}

    public override void PROTOMarshall()
	{
	}

    public override void PROTOUnmarshall()
    {
    	Clear();
    	
    	// No check of the result code follows: the list is built from payload.list for any code,
    	// so a FAILURE_NOT_FOUND reply yields whatever entries the payload carries.
    	m_ResultCode = m_PayLoad.resultCode;
		for (int i = 0; i < m_PayLoad.list.Count; i++)
		{
			GuildInviteInfoForMember Info = new GuildInviteInfoForMember();
			Info.PROTOUnmarshall(m_PayLoad.list[i]);
			m_GuildInviteList.Add(Info);
		}
    }
	
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGetGuildInviteListResult");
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

	public int ResultCode
	{
		get { return m_ResultCode; }
		set { this.m_ResultCode = value; }
	}
	
	/// <summary>
	/// The setter swaps in a different list object; the next unmarshall clears and refills that
	/// object.
	/// </summary>
	public List<GuildInviteInfoForMember> GuildInviteList
	{
		get { return m_GuildInviteList; }
		set { this.m_GuildInviteList = value; }
	}
	#endregion //PACKET_OVERRIDE
}
