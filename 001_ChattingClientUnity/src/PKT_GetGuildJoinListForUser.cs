/*
 * Request and reply for the guilds a user has pending invites or join requests with. The request
 * writes an empty JSON object for "guild/getguildjoinlistforuser". The reply stores each entry in
 * GuildJoinDic keyed by GuildUid, taken from either the JSON "List" array or the payload list.
 * GetGuildInfoType turns the stored RequestType for a UID into a GuildInfoState value.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildJoinListForUser : cPacket
{
	public PKT_GetGuildJoinListForUser()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildJoinListForUser;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildJoinListForUserResult;
		this.PacketUrl		= "guild/getguildjoinlistforuser";
	}
	
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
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
	}

    public override void PROTOUnmarshall()
    {
    }
	#endregion //PACKET_OVERRIDE
}


public class PKT_GetGuildJoinListForUserResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS
	}

	byte 		m_ResultCode;
	
	Proto_GetGuildJoinListForUserResult 	m_PayLoad 			= new Proto_GetGuildJoinListForUserResult();
	Dictionary<long, GuildJoinInfoForUser> 	m_GuildJoinDic 		= new Dictionary<long, GuildJoinInfoForUser>();

	public PKT_GetGuildJoinListForUserResult()
	{
		this.PacketID	= (ushort)ePacketID.PKT_GetGuildJoinListForUserResult;
	}
	
	void Clear()
	{
		GuildJoinDic.Clear();
	}

	#region PACKET_FUNCTION
	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		// This path reads no result code; it empties the dictionary and adds every array entry.
		Clear();
		int count = jObject.GetArrayCount("List");
		for (int i = 0; i < count; i++)
		{
			GuildJoinInfoForUser		Info = new GuildJoinInfoForUser();
			Info.HTTPUnmarshall(jObject.GetJSONArray("List")[i]);
			// Dictionary.Add throws on a second entry with the same GuildUid, leaving the entries
			// before it in the dictionary.
			GuildJoinDic.Add(Info.GuildUid, Info);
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
		m_PayLoad.list.Clear();
	}

    public override void PROTOMarshall()
	{
	}

    public override void PROTOUnmarshall()
    {
    	// Clear runs before the code check, so a failed reply leaves GuildJoinDic empty rather
    	// than holding the previous entries.
    	Clear();
    	
    	m_ResultCode = (byte)m_PayLoad.resultCode;
        if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
        {
            return;
        }
		for (int i = 0; i < m_PayLoad.list.Count; i++)
		{
			GuildJoinInfoForUser		Info = new GuildJoinInfoForUser();
			Info.PROTOUnmarshall(m_PayLoad.list[i]);
			GuildJoinDic.Add(Info.GuildUid, Info);
		}
    }
	
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGetGuildJoinListForUserResult");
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
	/// Replacing the dictionary through the setter means Clear, both unmarshall loops and
	/// GetGuildInfoType work on the new object.
	/// </summary>
	public Dictionary<long, GuildJoinInfoForUser> GuildJoinDic
	{
		get { return m_GuildJoinDic; }
		set { this.m_GuildJoinDic = value; }
	}

	/// <summary>
	/// Maps a UID to a state: an absent UID gives NONE, RequestType 0 gives INVITE, 1 gives
	/// JOINING, and any other value, such as 2, gives NOJOIN.
	/// </summary>
	public GuildInfoState.GuildInfoType GetGuildInfoType(long GuildUid)
	{
		// Checking ContainsKey first keeps the indexer below from throwing KeyNotFoundException
		// for unknown UIDs.
		if(m_GuildJoinDic.ContainsKey(GuildUid) == false)
			return GuildInfoState.GuildInfoType.NONE;

		GuildJoinInfoForUser JoinInfo = m_GuildJoinDic[GuildUid];
		if(JoinInfo.RequestType == 0) // 초대자리스트. 
		{
			return GuildInfoState.GuildInfoType.INVITE;
		}
		else if(JoinInfo.RequestType == 1)	// 가입자리스트 
		{
			return GuildInfoState.GuildInfoType.JOINING;
		}

		return GuildInfoState.GuildInfoType.NOJOIN;
	}
	
	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { this.m_ResultCode = value; }
	}
	#endregion //PACKET_OVERRIDE
}
