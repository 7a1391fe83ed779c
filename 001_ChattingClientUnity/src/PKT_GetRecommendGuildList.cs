/*
 * Request and reply for recommended guilds. The request writes RequestCount for
 * "guild/getrecommendguildlist". The reply empties GuildSimpleList, then on a SUCCESS code
 * converts each payload entry and keeps only the first one seen for each GuildUid, in payload
 * order. HTTPHandle raises "OnGetRecommendGuildListResult".
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetRecommendGuildList : cPacket 
{
	int				m_RequestCount;
	
	Proto_GetRecommendGuildList payload = new Proto_GetRecommendGuildList();

	public PKT_GetRecommendGuildList()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetRecommendGuildList;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetRecommendGuildListResult;
		this.PacketUrl		= "guild/getrecommendguildlist";
	}

	public int RequestCount
	{
		get {return this.m_RequestCount;}
		set {this.m_RequestCount = value;}
	}
	
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(m_RequestCount, "RequestCount");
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
	    // Sets RequestCount from payload.requestCount, so after this runs, HTTPMarshall writes the
	    // payload's value rather than one set earlier through the property.
	    RequestCount = payload.requestCount;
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

public class PKT_GetRecommendGuildListResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS
	}
	
	byte 									m_ResultCode;
	
	Proto_GetRecommendGuildListResult 		m_PayLoad 			= new Proto_GetRecommendGuildListResult();
	List<GuildSimpleInfo>					m_GuildSimpleList 	= new List<GuildSimpleInfo>();
	
	public PKT_GetRecommendGuildListResult()
	{
		this.PacketID	= (ushort)ePacketID.PKT_GetRecommendGuildListResult;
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
		// payload.list is emptied here, while GuildSimpleList waits for the Clear in
		// PROTOUnmarshall.
		m_PayLoad.list.Clear();
	}

    public override void PROTOMarshall()
	{
	}

    public override void PROTOUnmarshall()
    {
    	// Clearing before the code check leaves an empty list when the reply fails.
    	Clear();
    	
    	m_ResultCode = (byte)m_PayLoad.resultCode;
        if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }
		for (int i = 0; i < m_PayLoad.list.Count; i++)
		{
			GuildSimpleInfo    		Info = new GuildSimpleInfo();
			Info.PROTOUnmarshall(m_PayLoad.list[i]);
			
			// Exists scans the list built so far, so UIDs 7, 9, 7 produce 7 and 9, with the first
			// 7's data kept. The scan makes the loop quadratic in the payload size.
			if(m_GuildSimpleList.Exists(rx => (rx.GuildUid == Info.GuildUid)) == true)
				continue;
			
			m_GuildSimpleList.Add(Info);
		}
    }
    
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
    	cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGetRecommendGuildListResult");
    	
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
	/// The setter replaces the list object that PROTOUnmarshall clears and deduplicates into.
	/// </summary>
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
