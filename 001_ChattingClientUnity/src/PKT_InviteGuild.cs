/*
 * Sends a guild invite and reads the reply. PKT_InviteGuild carries the target user's UID and an
 * IsInvite flag, written as the JSON fields UserUid and IsInvite for the guild/inviteguild route.
 * PKT_InviteGuildResult takes its result code from the proto payload and copies the user UID and
 * flag only when that code is 0. It sets no marble log ID and touches no other packet.
 */
using System;
using System.Collections.Generic;

public class PKT_InviteGuild : cPacket
{

	long m_UserUid;
	bool m_IsInvite;

	net.fenreto.dreamc.proto.Proto_InviteGuild payload = new net.fenreto.dreamc.proto.Proto_InviteGuild();

	public PKT_InviteGuild()
	{
		PacketID = (UInt32)ePacketID.PKT_InviteGuild;	
		ResultPacketID = (UInt32)ePacketID.PKT_InviteGuildResult;
		PacketUrl = "guild/inviteguild"; 
	}

	public long UserUid
	{
		get { return m_UserUid;}
		set { m_UserUid = value;}
	}
	
	public bool IsInvite
	{
		get { return m_IsInvite;}
		set { m_IsInvite = value;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// Both values are the ones set through the properties before the packet is sent.
		jObject.Write(m_UserUid, "UserUid");
		jObject.Write(m_IsInvite, "IsInvite");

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
		// Takes both values from the proto payload, overwriting whatever the properties held.
		m_UserUid = payload.userUid;
		m_IsInvite = payload.isInvite;
	}


	public override void PROTOUnmarshall()
	{

		
	}

	public override object getPayload()
	{
		return payload;
	}

	
}

public class PKT_InviteGuildResult : cPacket
{
	/// <summary>
	/// Codes run from 0 to 9. Only SUCCESS lets PROTOUnmarshall copy data.
	/// </summary>
	public enum e_ResultCode : int
	{
		SUCCESS                          = 0,
		FAILURE_USER_UID                 = 1,
		FAILURE_GUILD_UID                = 2,
		FAILURE_AUTHORITY                = 3,
		FAILURE_MAX_INVATE_COUNT         = 4,
		FAILURE_WAIT_REQUEST_COUNT       = 5,
		FAILURE_ALREADY_REQEST           = 6,
		FAILURE_MAX_DAILY_REQUEST        = 7,
		FAILURE_ALREADY_GUILD            = 8,
		FAILURE_UNKNOWN                  = 9,
	}

	byte m_ResultCode;
	long m_UserUid;
	bool m_IsInvite;

	public PKT_InviteGuildResult()
	{
		PacketID = (UInt32)ePacketID.PKT_InviteGuildResult;
	}
	private net.fenreto.dreamc.proto.Proto_InviteGuildResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_InviteGuildResult();

	private void Clear()
	{
		m_ResultCode = 0;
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
		Clear();
		// On a nonzero code the method returns before copying, so UserUid and IsInvite keep the
		// values from the previous reply.
		m_ResultCode = (byte)m_PayLoad.resultCode;

		if (m_ResultCode != 0)
		{
			return;
		}

		m_UserUid = m_PayLoad.userUid;
		m_IsInvite = m_PayLoad.isInvite;
	}


	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Raises the panel event OnInviteGuildResult and always reports 0.
		cPacket.ActionEventPanel(packet.PacketID, "OnInviteGuildResult"); 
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
		// Returns the payload's int code rather than the byte copy.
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

	public long UserUid
	{
		get { return m_UserUid;}
		set { m_UserUid = value;}
	}
	
	public bool IsInvite
	{
		get { return m_IsInvite;}
		set { m_IsInvite = value;}
	}
}
