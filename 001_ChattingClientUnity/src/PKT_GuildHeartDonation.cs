/*
 * Sends a guild heart donation and handles the reply. PKT_GuildHeartDonation carries the heart
 * count, written as the JSON field GuildHeartDonation for the guild/guildheartdonation route, and
 * names PKT_GuildHeartDonationResult as its reply. The result packet reads the code from its proto
 * payload. Only on success does it copy the donation and the remaining cooldown seconds, then push
 * the cooldown into the member data of the PKT_GetGuildInfoForMemberResult that cPacketManager
 * hands out. SetMarbleLog later builds log fields from that member data plus this donation.
 */
using System;
using System.Collections.Generic;

public class PKT_GuildHeartDonation : cPacket
{
	int m_GuildHeartDonation;
	net.fenreto.dreamc.proto.Proto_GuildHeartDonation payload = new net.fenreto.dreamc.proto.Proto_GuildHeartDonation();

	public PKT_GuildHeartDonation()
	{
		PacketID = (UInt32)ePacketID.PKT_GuildHeartDonation;	
		ResultPacketID = (UInt32)ePacketID.PKT_GuildHeartDonationResult;
		PacketUrl = "guild/guildheartdonation"; 
	}	

	public int GuildHeartDonation
	{
		get { return m_GuildHeartDonation;}
		set { m_GuildHeartDonation = value;}
	}


	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// Writes the count set through the GuildHeartDonation property.
		jObject.Write(m_GuildHeartDonation, "GuildHeartDonation");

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
		// Takes the count from the proto payload, replacing any value set through the property.
		m_GuildHeartDonation = payload.guildHeartDonation;
	}


	public override void PROTOUnmarshall()
	{

		
	}

	public override object getPayload()
	{
		return payload;
	}

	
}

public class PKT_GuildHeartDonationResult : cPacket
{
	public enum e_ResultCode : int
	{
		SUCCESS                          = 0,
		FAILURE_GUILD_UID                = 1,
		FAILURE_DONATION_COLLTIME        = 2,
		FAILURE_NOT_ENOUGH_HEART         = 3,
		FAILURE_MAX_GUILD_HEART          = 4,
		FAILURE_UNKNOWN                  = 5,
	}

	/// <summary>
	/// Holds only the low byte of the payload's int result code; 0 is SUCCESS, and every code
	/// defined here fits in a byte.
	/// </summary>
	byte m_ResultCode;
    int m_GuildHeartDonation;                 //기부하려는 하트 수
    long m_GuildHeartDonationLeftSec;      //공통기부하트 타이머 (남은시간)


	
	private net.fenreto.dreamc.proto.Proto_GuildHeartDonationResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_GuildHeartDonationResult();
	//normal
	public PKT_GuildHeartDonationResult()
	{
		PacketID = (UInt32)ePacketID.PKT_GuildHeartDonationResult;
		m_MarbleLogID = e_MarbleLog.GuildHeartDonation;
	}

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
		// Clear resets only the code. On any nonzero code the method returns early, so the
		// donation and left-second fields keep the values from the previous reply.
		Clear();
		m_ResultCode = (byte)m_PayLoad.resultCode;

		if (m_ResultCode != 0)
		{
			return;
		}

		m_GuildHeartDonation = m_PayLoad.guildHeartDonation;
        m_GuildHeartDonationLeftSec = m_PayLoad.guildHeartDonationLeftSec;

        // 내 정보에 반영
        PKT_GetGuildInfoForMemberResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
        packet.MemberDataSelf.HeartDonationLeftSec = m_GuildHeartDonationLeftSec;
        // Stamps when the remaining seconds arrived, using Unity's realtimeSinceStartup, which
        // time scale does not affect. Elapsed time can then be measured against
        // HeartDonationLeftSec.
        packet.MemberDataSelf.HeartDonationCoolSceneTime = UnityEngine.Time.realtimeSinceStartup;

    }


	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Raises the panel event OnGuildHeartDonationResult for this packet ID and always reports
		// 0.
		cPacket.ActionEventPanel(packet.PacketID, "OnGuildHeartDonationResult"); 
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
		// Returns the payload's full int code, not the byte copy kept in ResultCode.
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

	public int GuildHeartDonation
	{
		get { return m_GuildHeartDonation;}
		set { m_GuildHeartDonation = value;}
	}

    public long GuildHeartDonationLeftSec
    {
        get { return m_GuildHeartDonationLeftSec; }
        set { m_GuildHeartDonationLeftSec = value; }
    }
    public override bool SetMarbleLog(ref Dictionary<string, object> list)
    {
        // A false return means no log entry is made for a failed reply.
        if (ResultCode != (int)e_ResultCode.SUCCESS)      //정상 종료
        {
            return false;
        }

        PKT_GetUserInfoResult userInfoResultPacket = cPacketManager.Instance.GetUserInfoResult();
        PKT_GetGuildInfoForMemberResult UserInfoGuild = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;

        // Dictionary.Add throws if a key already exists, so list must arrive without these keys.
        list.Add("GuildUid", UserInfoGuild.GuildInfo.GuildUid);
        list.Add("Name", UserInfoGuild.GuildInfo.GuildName);

        list.Add("GetGuildHeart", GuildHeartDonation);
		// Adds this donation to the member's stored total; for example, a stored 10 and a donation
		// of 5 logs 15.
		list.Add("SelfHeartDonation", (UserInfoGuild.MemberDataSelf.HeartDonation + GuildHeartDonation));
		list.Add("MyGuildHeart", UserInfoGuild.GuildInfo.GuildHeart);

        return true;
    }
}
