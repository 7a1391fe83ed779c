/*
 * Result of using a guild buff. PROTOUnmarshall caches the result code and, only on SUCCESS, the
 * buff index, so a failed reply leaves BuffIndex at its earlier value. SetMarbleLog runs under the
 * GuildUseHeart log ID set in the constructor. It builds its entry from this packet plus two
 * packets obtained from cPacketManager: the user-info result supplies the guild UID, and the
 * member guild-info result supplies the name and heart count.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetGuildBuffResult : cPacket 
{
	public enum e_ResultCode
	{
		SUCCESS,
		FAILURE_GUILD_UID,
		FAILURE_NOT_ENOUGH_GUILD_HEART,
		FAILURE_COOLTIME,
		FAILURE_BUFFINFO,
		FAILURE_UNKNOWN,
	}

	byte m_ResultCode;
	int m_BuffIndex;

	Proto_GetGuildBuffResult	m_PayLoad	= new Proto_GetGuildBuffResult();

	public PKT_GetGuildBuffResult()
	{
		this.PacketID 	 = (ushort)ePacketID.PKT_GetGuildBuffResult;
		this.m_MarbleLogID = e_MarbleLog.GuildUseHeart;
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
		m_ResultCode = (byte)m_PayLoad.resultCode;

		// SUCCESS is the first enum member, so any nonzero code stops here.
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
		{
			return;
		}

		m_BuffIndex = m_PayLoad.buffIndex;
	} 
	
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel((ushort)packet.PacketID, "OnGuildBuffResult");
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


	public byte ResultCode
	{
		get {return this.m_ResultCode;}
		set {this.m_ResultCode = value;}
	}

	public int BuffIndex
	{
		get {return this.m_BuffIndex;}
		set {this.m_BuffIndex = value;}
	}
	
	public override bool SetMarbleLog(ref Dictionary<string, object> list)
	{
		if(ResultCode != (byte)e_ResultCode.SUCCESS)
			return false;

		PKT_GetGuildInfoForMemberResult pkt = cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetGuildInfoForMemberResult) as PKT_GetGuildInfoForMemberResult;
		PKT_GetUserInfoResult getUserInfoResultPacket = cPacketManager.Instance.GetUserInfoResult();

		list.Add("GuildUid", getUserInfoResultPacket.UserInfoGuild.GuildUID);
		list.Add("Name", pkt.GuildInfo.GuildName);
		// The logged heart balance is the member guild-info packet's GuildHeart minus the table's
		// buff cost. For example, 50 hearts with a cost of 10 logs 40, so the value depends on
		// what that packet last held rather than on this reply's payload.
		int nGuildHeart = pkt.GuildInfo.GuildHeart - NonePropertyTable<GuildTable>.Instacne.GuildBuff_Heart;
		list.Add("UseGuildHeart", NonePropertyTable<GuildTable>.Instacne.GuildBuff_Heart);
		list.Add("MyGuildHeart", nGuildHeart);
		list.Add("BuffInx", BuffIndex);
		return true;
	}

#endregion// PACKET_OVERRIDE
}
