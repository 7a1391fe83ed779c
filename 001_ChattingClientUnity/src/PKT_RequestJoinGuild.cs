/*
 * Sends or withdraws a request to join a guild and handles the reply. PKT_RequestJoinGuild writes
 * GuildUid and an IsRequest flag to guild/requestjoinguild. PKT_RequestJoinGuildResult reads the
 * code, and for success or the daily rejoin limit code it also copies the flag, the guild UID and
 * the rejoin seconds. It sets no marble log ID and touches no other packet.
 */
using System;
using System.Collections.Generic;

public class PKT_RequestJoinGuild : cPacket
{	
	long m_GuildUid;
	bool m_IsRequest;

	net.fenreto.dreamc.proto.Proto_RequestJoinGuild payload = new net.fenreto.dreamc.proto.Proto_RequestJoinGuild();

	public PKT_RequestJoinGuild()
	{
		PacketID = (UInt32)ePacketID.PKT_RequestJoinGuild;	
		ResultPacketID = (UInt32)ePacketID.PKT_RequestJoinGuildResult;
		PacketUrl = "guild/requestjoinguild"; 
	}


	public long GuildUid
	{
		get { return m_GuildUid;}
		set { m_GuildUid = value;}
	}
	
	public bool IsRequest
	{
		get { return m_IsRequest;}
		set { m_IsRequest = value;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// Both values are the ones set through the properties before sending.
		jObject.Write(m_GuildUid, "GuildUid");
		jObject.Write(m_IsRequest, "IsRequest");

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
		m_GuildUid = payload.guildUid;
		// Takes both values from the proto payload, overwriting the property values.
		m_IsRequest = payload.isRequest;
	}


	public override void PROTOUnmarshall()
	{

		
	}

	public override object getPayload()
	{
		return payload;
	}

	
}

public class PKT_RequestJoinGuildResult : cPacket
{
	/// <summary>
	/// FAILURE_DAILY_RE_JOIN_GUILD is 8 here, unlike the join-immediately reply, where the same
	/// name is 4.
	/// </summary>
	public enum e_ResultCode : int
	{
		SUCCESS                          = 0,
		FAILURE_GUILD_UID                = 1,
		FAILURE_ALREADY_GUILD            = 2,
		FAILURE_MAX_REQUEST_COUNT        = 3,
		FAILURE_WAIT_REQUEST_COUNT       = 4,
		FAILURE_ALREADY_JOIN_REQUEST     = 5,
		FAILURE_MAX_DAILY_REQUEST        = 6,
		FAILURE_MAX_MEMBER_COUNT		= 7,
		FAILURE_DAILY_RE_JOIN_GUILD		= 8,
		FAILURE_UNKNOWN                  = 9,
	}

	byte m_ResultCode;
	bool m_IsRequest;
	long m_GuildUid;
	long m_RejoinLeftSec;
	private net.fenreto.dreamc.proto.Proto_RequestJoinGuildResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_RequestJoinGuildResult();

	//normal
	public PKT_RequestJoinGuildResult()
	{
		PacketID = (UInt32)ePacketID.PKT_RequestJoinGuildResult;
	}

	//proto

	public override void PROTOClear()
	{
		if (m_PayLoad.notifyList != null)
		{
			m_PayLoad.notifyList.Clear();
		}
	}

	public override void PROTOMarshall()
	{

	}

	public override void PROTOUnmarshall()
	{
		// There is no reset step, so on codes other than 0 and 8 the three data fields keep their
		// earlier values.
		m_ResultCode = (byte)m_PayLoad.resultCode;

		// Code 8 passes along with 0, so a reply blocked by the daily rejoin limit still carries
		// the flag, the guild UID and RejoinLeftSec.
		if (m_ResultCode != (int)e_ResultCode.SUCCESS && m_ResultCode != (int)e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD)
		{
			return;
		}

		m_IsRequest = m_PayLoad.isRequest;
		m_GuildUid = m_PayLoad.guildUid;
		m_RejoinLeftSec = m_PayLoad.rejoinLeftSec;
	}


	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Raises the panel event OnRequestJoinGuildResult and always reports 0.
		cPacket.ActionEventPanel(packet.PacketID, "OnRequestJoinGuildResult"); 
		return 0;
	}


	//Interface
	public override object getPayload()
	{
		return m_PayLoad;
	}

	//result
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	//Notify
	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	public byte ResultCode
	{
		get {return m_ResultCode;}
		set {m_ResultCode = value;}
	}
	
	public bool IsRequest
	{
		get { return m_IsRequest;}
		set { m_IsRequest = value;}
	}
	
	public long GuildUid
	{
		get { return m_GuildUid;}
		set { m_GuildUid = value;}
	}
	public long RejoinLeftSec
	{
		get { return m_RejoinLeftSec;}
		set { m_RejoinLeftSec = value;}
	}
}
