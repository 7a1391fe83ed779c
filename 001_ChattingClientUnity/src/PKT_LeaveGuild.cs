/*
 * Leaves the current guild and handles the reply. PKT_LeaveGuild sends an empty JSON body to
 * guild/leaveguild; when its PROTOMarshall runs, it saves the guild UID from the user info result
 * as OldGuildUID. PKT_LeaveGuildResult reads only the result code and picks its marble log ID from
 * the local member's Authority. On success it logs the guild UID and name from the member info
 * packet plus the user info UID.
 */
using System;
using System.Collections.Generic;

public class PKT_LeaveGuild : cPacket
{
	/// <summary>
	/// PROTOMarshall is the only place that sets it, since OldGuildUID has no setter.
	/// </summary>
	long m_oldguildUID;  //네모 로그에 넘겨줄 데이터

	public PKT_LeaveGuild()
	{
		PacketID = (UInt32)ePacketID.PKT_LeaveGuild;	
		ResultPacketID = (UInt32)ePacketID.PKT_LeaveGuildResult;
		PacketUrl = "guild/leaveguild"; 
	}

	public long OldGuildUID
	{
		get {return m_oldguildUID;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// The body holds only the start and end markers; no field is sent.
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
		// Reads the guild UID held in the user info result at the moment this runs.
		PKT_GetUserInfoResult result =  cPacketManager.Instance.GetUserInfoResult();
		m_oldguildUID = result.UserInfoGuild.GuildUID;
	}


	public override void PROTOUnmarshall()
	{

	}

}

public class PKT_LeaveGuildResult : cPacket
{
	public enum e_ResultCode : int
	{
		SUCCESS         = 0,
		/// <summary>
		/// Values after SUCCESS are implicit: FAILURE_GUILD_UID is 1, FAILURE_MEMBER_COUNT is 2 and
		/// FAILURE_UNKNOWN is 3.
		/// </summary>
		FAILURE_GUILD_UID,
		FAILURE_MEMBER_COUNT,
		FAILURE_UNKNOWN,
	}

	byte m_ResultCode;
	private net.fenreto.dreamc.proto.Proto_LeaveGuildResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_LeaveGuildResult();

	//normal
	public PKT_LeaveGuildResult()
	{
		PacketID = (UInt32)ePacketID.PKT_LeaveGuildResult;
	}

	/// <summary>
	/// Picks the log ID on every call rather than in the constructor: Authority 1 gives
	/// GuildRelease, any other value gives GuildLeave. It reads the member data current at the
	/// call, which PKT_UpdateGuildAuthorityResult also writes.
	/// </summary>
	protected override e_MarbleLog GetMarbleLogID()
	{
		PKT_GetGuildInfoForMemberResult userInfoGuild = cPacketManager.Instance.Allocate<PKT_GetGuildInfoForMemberResult>((uint)ePacketID.PKT_GetGuildInfoForMemberResult);
		if (userInfoGuild.MemberDataSelf.Authority == 1)
		{
			// 마스터 탈퇴
			m_MarbleLogID = e_MarbleLog.GuildRelease;
		}
		else
		{
			m_MarbleLogID = e_MarbleLog.GuildLeave;
		}
		return m_MarbleLogID;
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

		// Reads the code with no early return; nothing else is copied from the payload.
		m_ResultCode = (byte)m_PayLoad.resultCode;

		PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate<PKT_GetGuildInfoForMemberResult>((uint)ePacketID.PKT_GetGuildInfoForMemberResult);
	}

	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnLeaveGuildResult"); 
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
		PKT_LeaveGuild packet = cPacketManager.Instance.Allocate<PKT_LeaveGuild>((uint)ePacketID.PKT_LeaveGuild);

		// 필요로그 : 길드UID, 길드이름, 탈퇴한 유저 UID
		list.Add("GuildUid", userInfoGuild.GuildInfo.GuildUid);
		// Name and UID both come from the member info packet's GuildInfo, not from OldGuildUID.
		list.Add("Name", userInfoGuild.GuildInfo.GuildName);

		// 필요로그 : 길드에 가입한 캐릭터의 UID (휴먼계정이 아니면 캐릭터가 셋팅됨)
		PKT_GetUserInfoResult userInfoResultPacket = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		// Logs the user info packet's UID converted to a string.
		list.Add("UserUid", userInfoResultPacket.UID.ToString());
		return true;
    }
	
}
