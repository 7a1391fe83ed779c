/*
 * Joins a guild directly by UID and handles the reply. PKT_JoinGuildImmadiately sends GuildUid to
 * guild/joinguildimmadiately. PKT_JoinGuildImmadiatelyResult reads the code, and for success and
 * for the daily rejoin limit code it also reads the guild name and rejoin seconds. On success
 * only, it logs under GuildJoin. That log reads the guild UID back from the request packet and the
 * user UID from the user info packet, both obtained through cPacketManager.Allocate.
 */
using System;
using System.Collections.Generic;

public class PKT_JoinGuildImmadiately : cPacket
{	
	long m_GuildUid;

	net.fenreto.dreamc.proto.Proto_JoinGuildImmadiately payload = new net.fenreto.dreamc.proto.Proto_JoinGuildImmadiately();

	public PKT_JoinGuildImmadiately()
	{
		PacketID = (UInt32)ePacketID.PKT_JoinGuildImmadiately;	
		ResultPacketID = (UInt32)ePacketID.PKT_JoinGuildImmadiatelyResult;
		PacketUrl = "guild/joinguildimmadiately"; 
	}


	public long GuildUid
	{
		get { return m_GuildUid;}
		set { m_GuildUid = value;}
	}



	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// The UID set through the GuildUid property is the one SetMarbleLog on the reply later
		// reads back.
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
		// Takes the UID from the proto payload, overwriting the property value.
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

public class PKT_JoinGuildImmadiatelyResult : cPacket
{
	public enum e_ResultCode : int
	{
		SUCCESS                          = 0,
		FAILURE_GUILD_UID                = 1,
		FAILURE_USER_UID                 = 2,
		FAILURE_ALREADY_GUILD            = 3,
		FAILURE_DAILY_RE_JOIN_GUILD      = 4,
		FAILURE_NOT_FOUND                = 5,
		FAILURE_MAX_MEMBER_COUNT         = 6,
		FAILURE_UNKNOWN                  = 7,
	}

	byte m_ResultCode;
	string m_GuildName;
	long m_RejoinLeftSec;
	private net.fenreto.dreamc.proto.Proto_JoinGuildImmadiatelyResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_JoinGuildImmadiatelyResult();

	//normal
	public PKT_JoinGuildImmadiatelyResult()
	{
		PacketID = (UInt32)ePacketID.PKT_JoinGuildImmadiatelyResult;
		// Fixes the marble log ID in the constructor; SetMarbleLog supplies the fields.
		m_MarbleLogID = e_MarbleLog.GuildJoin;
	}

	public void Clear()
	{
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

		// There is no reset step here, so a reply that returns early leaves GuildName and
		// RejoinLeftSec from the previous reply.
		m_ResultCode = (byte)m_PayLoad.resultCode;

		// Lets code 4 through alongside 0, so a daily rejoin limit reply still fills GuildName and
		// RejoinLeftSec. Any other code stops here with those fields untouched.
		if (m_ResultCode != (int)e_ResultCode.SUCCESS && m_ResultCode != (int)e_ResultCode.FAILURE_DAILY_RE_JOIN_GUILD )  // 갱생의 가입제한 실패도  강재로 가입된것이므로..  문구 보여줌..   
		{
			return;
		}
		m_GuildName = m_PayLoad.guildName;
		m_RejoinLeftSec = m_PayLoad.rejoinLeftSec;
	}


	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnJoinGuildImmadiatelyResult"); 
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
	
	public string GuildName
	{
		get { return m_GuildName;}
		set { m_GuildName = value;}
	}

	public long RejoinLeftSec
	{
		get { return m_RejoinLeftSec;}
		set { m_RejoinLeftSec = value;}
	}
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {

        // Only code 0 logs. Code 4 is read by PROTOUnmarshall but produces no log entry.
        if (ResultCode != (int)e_ResultCode.SUCCESS)      //정상 종료
        {
            return false;
        }
		// The guild UID comes from the request packet Allocate returns, so it reflects what was
		// set on that request, while the name comes from this reply.
		PKT_JoinGuildImmadiately packet = cPacketManager.Instance.Allocate<PKT_JoinGuildImmadiately>((uint)ePacketID.PKT_JoinGuildImmadiately);

        list.Add("GuildUid", packet.GuildUid);
        list.Add("Name", m_GuildName);

        // 필요로그 : 길드에 가입한 캐릭터의 UID  ( 휴먼계정이 아니면 캐릭터가 셋팅됨)
        PKT_GetUserInfoResult userInfoResultPacket = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        // Logs the user info packet's UID converted to a string.
        list.Add("UserUid", userInfoResultPacket.UID.ToString());


        return true;
    }
}
