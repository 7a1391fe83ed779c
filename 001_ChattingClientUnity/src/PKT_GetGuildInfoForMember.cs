/*
 * Request and reply for the guild a member belongs to. The request writes an empty JSON object for
 * "guild/getguildinfoformember" and does nothing on the protobuf side. On a zero result code, the
 * reply fills the member's own data and the guild's data from the payload, and SetMarbleLog then
 * copies fields from those two objects into the GuildInfo log entry. PKT_GetGuildBuffResult reads
 * this reply's GuildInfo for its own log.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildInfoForMember : cPacket {
	public PKT_GetGuildInfoForMember()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildInfoForMember;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildInfoForMemberResult;
		this.PacketUrl		= "guild/getguildinfoformember";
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

public class PKT_GetGuildInfoForMemberResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS,
	}

	Proto_GetGuildInfoForMemberResult 	m_PayLoad = new Proto_GetGuildInfoForMemberResult();

	GuildMemberInfoSelf	m_MemberDataSelf	=	new GuildMemberInfoSelf();
	GuildInfoForMember	m_GuildInfo			=	new GuildInfoForMember();

	public PKT_GetGuildInfoForMemberResult()
	{
		this.PacketID			= (ushort)ePacketID.PKT_GetGuildInfoForMemberResult;
		this.m_MarbleLogID = e_MarbleLog.GuildInfo;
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

    public override void PROTOUnmarshall()
    {
    	// On failure, MemberDataSelf and GuildInfo both keep their previous contents instead of
    	// being reset.
    	if(m_PayLoad.resultCode != (int)e_ResultCode.SUCCESS)
		{
		    return;
		}
		
		m_MemberDataSelf.PROTOUnmarshall(m_PayLoad.memberInfo);
		m_GuildInfo.PROTOUnmarshall(m_PayLoad.guildInfo);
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

	public GuildMemberInfoSelf MemberDataSelf
	{
		get	{return this.m_MemberDataSelf;}
		set	{this.m_MemberDataSelf = value;}
	}
	
	public GuildInfoForMember GuildInfo
	{
		get	{return this.m_GuildInfo;}
		set	{this.m_GuildInfo = value;}
	}
	
	public override bool SetMarbleLog(ref Dictionary<string, object> list)
	{
		// Checks the payload's code through getResultCode, since this class caches no result code
		// of its own; a failed reply adds nothing and returns false.
		if(getResultCode() != (int)e_ResultCode.SUCCESS)
			return false;

		PKT_GetUserInfoResult getUserInfoResultPacket = cPacketManager.Instance.GetUserInfoResult();

		// Keys are added with Dictionary.Add, so calling this twice on the same dictionary throws
		// on the repeated "GuildUid" key.
		list.Add("GuildUid", 		this.m_MemberDataSelf.GuildUid);
		list.Add("Name", 			this.m_GuildInfo.GuildName);
		list.Add("Authority", 		this.m_MemberDataSelf.Authority);
		list.Add("MemberCount", 	this.GuildInfo.MemberCount);
		list.Add("SelfHeartDonation", 	this.m_MemberDataSelf.HeartDonation);
		list.Add("MyGuildHeart", 	this.m_GuildInfo.GuildHeart);
	
		return true;
	}

	#endregion //PACKET_OVERRIDE
}
