/*
 * Request and reply for short info on a chosen set of guilds. The request writes the GuildUids
 * list for "guild/getguildsimpleinfolist" and then empties it, so each send needs GuildUids filled
 * again. The reply rebuilds GuildSimpleList from the payload list on a SUCCESS code and leaves it
 * empty on any other. Entries keep payload order, and repeated UIDs are not merged. HTTPHandle
 * raises "OnGetGuildSimpleInfoListResult".
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildSimpleInfoList : cPacket 
{
	List<long> 								m_GuildUids 	= new List<long>();
	
	Proto_GetGuildSimpleInfoList 			payload 	= new Proto_GetGuildSimpleInfoList();

	public PKT_GetGuildSimpleInfoList()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildSimpleInfoList;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildSimpleInfoListResult;
		this.PacketUrl		= "guild/getguildsimpleinfolist";
	}
	
	void Clear()
	{
		m_GuildUids.Clear();
	}
	
	/// <summary>
	/// Assigning a list here makes HTTPMarshall's Clear empty the caller's own list object, not a
	/// copy.
	/// </summary>
	public List<long> GuildUids
	{
		get {return this.m_GuildUids;}
		set {this.m_GuildUids = value;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		// Clear runs after the write, so GuildUids is serialized before it is emptied.
		jObject.JsonWriteStart();
		jObject.Write(m_GuildUids, "GuildUids");
		jObject.JsonWriteEnd();
		Clear();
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
	    // After this assignment, m_GuildUids and payload.guildUids are one list object, so the
	    // Clear in HTTPMarshall also empties payload.guildUids.
	    m_GuildUids = payload.guildUids;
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

public class PKT_GetGuildSimpleInfoListResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS
	}
	
	byte 									m_ResultCode;
	
	Proto_GetGuildSimpleInfoListResult 		m_PayLoad 			= new Proto_GetGuildSimpleInfoListResult();
	List<GuildSimpleInfo>					m_GuildSimpleList 	= new List<GuildSimpleInfo>();
	
	public PKT_GetGuildSimpleInfoListResult()
	{
		this.PacketID	= (ushort)ePacketID.PKT_GetGuildSimpleInfoListResult;
	}
	
	void Clear()
	{
		m_GuildSimpleList.Clear();
	}
	
	#region PACKET_OVERRIDE
    public override void PROTOClear()
	{
		if(m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
		// Both the notify list and payload.list are emptied; GuildSimpleList is left to
		// PROTOUnmarshall.
		m_PayLoad.list.Clear();
	}

    public override void PROTOMarshall()
	{
	}

    public override void PROTOUnmarshall()
    {
    	// Clear precedes the code check, so a failed reply leaves GuildSimpleList empty.
    	Clear();
    	
    	m_ResultCode = (byte)m_PayLoad.resultCode;
        if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }
		// There is no duplicate check here: two payload entries with the same GuildUid both
		// appear, unlike in the recommended-guild reply.
		for (int i = 0; i < m_PayLoad.list.Count; i++)
		{
			GuildSimpleInfo    		Info = new GuildSimpleInfo();
			Info.PROTOUnmarshall(m_PayLoad.list[i]);
			m_GuildSimpleList.Add(Info);
		}
    }
    
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
    	cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGetGuildSimpleInfoListResult");
    	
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

	public List<GuildSimpleInfo> GuildSimpleList
	{
		get { return m_GuildSimpleList; }
		set { this.m_GuildSimpleList = value; }
	}
	
	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { this.m_ResultCode = value; }
	}
	#endregion //PACKET_OVERRIDE
}
