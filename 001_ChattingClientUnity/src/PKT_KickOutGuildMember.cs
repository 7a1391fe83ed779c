/*
 * Removes a member from the guild and handles the reply. PKT_KickOutGuildMember sends the target's
 * UserUid to guild/kickoutguildmember. PKT_KickOutGuildMemberResult reads only the result code and
 * logs under GuildLeave, the same ID used for leaving voluntarily. Its log combines the guild UID
 * and name from the member info packet with the UID kept on the kick request, both fetched through
 * cPacketManager.Allocate.
 */
using System;
using System.Collections.Generic;

public class PKT_KickOutGuildMember : cPacket
{
	long m_UserUid;

	net.fenreto.dreamc.proto.Proto_KickOutGuildMember payload = new net.fenreto.dreamc.proto.Proto_KickOutGuildMember();

	public PKT_KickOutGuildMember()
	{
		PacketID = (UInt32)ePacketID.PKT_KickOutGuildMember;	
		ResultPacketID = (UInt32)ePacketID.PKT_KickOutGuildMemberResult;
		PacketUrl = "guild/kickoutguildmember"; 
	}

	public long UserUid
	{
		get { return m_UserUid;}
		set { m_UserUid = value;}
	}


	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// This is the member to remove; SetMarbleLog on the reply later reads it back from this
		// packet.
		jObject.Write(m_UserUid, "UserUid");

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
		m_UserUid = payload.userUid;

	}


	public override void PROTOUnmarshall()
	{

		
	}

	public override object getPayload()
	{
		return payload;
	}

	
}

public class PKT_KickOutGuildMemberResult : cPacket
{
	public enum e_ResultCode : int
	{
		SUCCESS             = 0,
		FAILURE_GUILD_UID   = 1,
		FAILURE_USER_UID    = 2,
		FAILURE_AUTHORITY   = 3,
		FAILURE_MEMBER_COUNT= 4,
		FAILURE_UNKNOWN     = 5,
	}

	byte m_ResultCode;
	
	private net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_KickOutGuildMemberResult();

	//normal
	public PKT_KickOutGuildMemberResult()
	{
		PacketID = (UInt32)ePacketID.PKT_KickOutGuildMemberResult;
		// A kick is logged under the GuildLeave ID, the same one the leave reply uses for
		// non-master members.
		m_MarbleLogID = e_MarbleLog.GuildLeave;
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

		// Only the code is read; no data is copied from the payload.
		m_ResultCode = (byte)m_PayLoad.resultCode;

	}


	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnKickOutGuildMemberResult"); 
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

    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {

        // Failed replies make no log entry.
        if (ResultCode != (int)e_ResultCode.SUCCESS)      //정상 종료
        {
            return false;
        }
        PKT_GetGuildInfoForMemberResult userInfoGuild = cPacketManager.Instance.Allocate<PKT_GetGuildInfoForMemberResult>((uint)ePacketID.PKT_GetGuildInfoForMemberResult);
		// UserUid is read from the kick request, so it is the removed member, not the local user;
		// the guild fields come from the member info packet.
		PKT_KickOutGuildMember packet = cPacketManager.Instance.Allocate<PKT_KickOutGuildMember>((uint)ePacketID.PKT_KickOutGuildMember);


        // 필요로그 : 길드UID, 길드이름,  유저UID
        list.Add("GuildUid", userInfoGuild.GuildInfo.GuildUid);
        list.Add("Name", userInfoGuild.GuildInfo.GuildName);
        // Logged as a string, unlike the guild UID, which is added as its raw value.
        list.Add("UserUid", packet.UserUid.ToString());

        return true;
    }

}
