/*
 * Changes a guild member's authority and handles the reply. PKT_UpdateGuildAuthority sends UserUid
 * and Authority to guild/updateguildauthority. On success, PKT_UpdateGuildAuthorityResult reads
 * myAuthority from the payload and writes it into MemberDataSelf of the
 * PKT_GetGuildInfoForMemberResult that cPacketManager.Allocate returns. PKT_LeaveGuildResult reads
 * that same field when choosing its log ID.
 */
using System;
using System.Collections.Generic;

public class PKT_UpdateGuildAuthority : cPacket
{
	long m_UserUid;
	int m_Authority;
	net.fenreto.dreamc.proto.Proto_UpdateGuildAuthority payload = new net.fenreto.dreamc.proto.Proto_UpdateGuildAuthority();

	public PKT_UpdateGuildAuthority()
	{
		PacketID = (UInt32)ePacketID.PKT_UpdateGuildAuthority;	
		ResultPacketID = (UInt32)ePacketID.PKT_UpdateGuildAuthorityResult;
		PacketUrl = "guild/updateguildauthority"; 
	}


	public long UserUid
	{
		get { return m_UserUid;}
		set { m_UserUid = value;}
	}

	public int Authority
	{
		get { return m_Authority;}
		set { m_Authority = value;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		jObject.Write(m_UserUid, "UserUid");
		// The target member's UID and the requested authority value, both as set through the
		// properties.
		jObject.Write(m_Authority, "Authority");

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
		m_UserUid = payload.userUid;
		// Takes both values from the proto payload, overwriting the property values.
		m_Authority = payload.authority;
	}


	public override void PROTOUnmarshall()
	{

		
	}

	public override object getPayload()
	{
		return payload;
	}

	
}

public class PKT_UpdateGuildAuthorityResult : cPacket
{
	public enum e_ResultCode : int
	{
		SUCCESS                          = 0,
		FAILURE_GUILD_UID                = 1,
		FAILURE_USER_UID                 = 2,
		FAILURE_AUTHORITY                = 3,
		FAILURE_UNKNOWN                  = 4,
	}

	byte m_ResultCode;
	/// <summary>
	/// Set from the payload's myAuthority only when the code is 0.
	/// </summary>
	int m_MyAuthority;
	private net.fenreto.dreamc.proto.Proto_UpdateGuildAuthorityResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_UpdateGuildAuthorityResult();

	//normal
	public PKT_UpdateGuildAuthorityResult()
	{
		PacketID = (UInt32)ePacketID.PKT_UpdateGuildAuthorityResult;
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
		// There is no reset step, so on failure m_MyAuthority keeps the previous value and member
		// data is not touched.
		m_ResultCode = (byte)m_PayLoad.resultCode;

		if (m_ResultCode != 0)
		{
			return;
		}

		m_MyAuthority = m_PayLoad.myAuthority;


		// 필드 셋팅
		PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
		if (m_ResultCode == 0)
		{
			packet.MemberDataSelf.Authority = m_MyAuthority;					// 바뀐 부계정장 authority 셋팅
		}


	}

	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Raises the panel event OnUpdateGuildAuthorityResult and always reports 0.
		cPacket.ActionEventPanel(packet.PacketID, "OnUpdateGuildAuthorityResult"); 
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

	public int MyAuthority
	{
		get { return m_MyAuthority;}
		set { m_MyAuthority = value;}
	}
}
