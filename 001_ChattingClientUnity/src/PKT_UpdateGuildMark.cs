/*
 * Request and result packets for changing a guild mark. The request posts a JSON object with one
 * "GuildMark" field to its URL and names the packet ID the reply maps to. The result narrows the
 * payload's result code to a byte and copies the new mark only on success. HTTPHandle passes the
 * packet ID and the OnUpdateGuildMarkResult name to cPacket.ActionEventPanel.
 */
using System.Collections.Generic;

using UnityEngine;


using net.fenreto.dreamc.proto;



public class PKT_UpdateGuildMark : cPacket
{
	int m_GuildMark;//길드 마크


	Proto_UpdateGuildMark payload = new Proto_UpdateGuildMark();


	public PKT_UpdateGuildMark()
	{
		PacketID = (uint)ePacketID.PKT_UpdateGuildMark;
		ResultPacketID = (uint)ePacketID.PKT_UpdateGuildMarkResult;
		PacketUrl = "guild/updateguildmark";
		
	}
	
	/// <summary>
	/// Writes only the value set through GuildMark. If it is never set, the int field's default of
	/// 0 is sent.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		
		jObject.Write(m_GuildMark, "GuildMark");
		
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
		m_GuildMark = payload.guildMark;
	}

	public override void PROTOUnmarshall()
	{

	}

	public override object getPayload()
	{
		return payload;
	}
	
	
	public int GuildMark
	{
		get
		{
			return m_GuildMark;
		}
		set
		{
			m_GuildMark = value;
		}
	}
}

public class PKT_UpdateGuildMarkResult : cPacket
{
	public enum e_ResultCode // byte
	{
		SUCCESS = 0,
		FAILURE_GUILD_UID = 1,
		FAILURE_AUTHORITY = 2,
		FAILURE_UNKNOWN = 3,
	}
	
	byte m_ResultCode;
	int m_GuildMark;

	
	Proto_UpdateGuildMarkResult m_PayLoad = new Proto_UpdateGuildMarkResult();

	public PKT_UpdateGuildMarkResult()
	{
		PacketID = (uint)ePacketID.PKT_UpdateGuildMarkResult;

	}
	
	/// <summary>
	/// Empties the payload's notify list in place when it exists. A null list is skipped, not
	/// created.
	/// </summary>
	public override void PROTOClear()	{
		if(m_PayLoad.notifyList != null) m_PayLoad.notifyList.Clear();
	}
	
	public override void PROTOMarshall() {}
	
	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;

		// Any nonzero code, such as 2 (FAILURE_AUTHORITY), returns early, so GuildMark keeps its
		// previous value. Only code 0 updates it.
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return;
		
		m_GuildMark = m_PayLoad.guildMark;

		
	}
	public static new int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnUpdateGuildMarkResult");
		return 0;
		
	}
	
	
	public override object getPayload()
	{
		return m_PayLoad;
	}
	
	/// <summary>
	/// Reads the raw int from the payload. ResultCode instead returns the byte copy made in
	/// PROTOUnmarshall.
	/// </summary>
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
		get
		{
			return m_ResultCode;
		}
		set
		{
			m_ResultCode = value;
		}
	}

	
	public int GuildMark
	{
		get
		{
			return m_GuildMark;
		}
		set
		{
			m_GuildMark = value;
		}
	}
}
