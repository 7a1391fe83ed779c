/*
 * Request and result packets for replacing a guild notice. The request posts a JSON object with
 * one "Notice" field to its URL and names the packet ID the reply maps to. The result resets and
 * then stores the payload's result code as a byte. HTTPHandle passes the packet ID and the
 * OnUpdateGuildNoticeResult name to cPacket.ActionEventPanel.
 */
using System.Collections.Generic;

using UnityEngine;


using net.fenreto.dreamc.proto;



public class PKT_UpdateGuildNotice : cPacket
{
	string m_Notice;


	Proto_UpdateGuildNotice payload = new Proto_UpdateGuildNotice();

	public PKT_UpdateGuildNotice()
	{
		PacketID = (uint)ePacketID.PKT_UpdateGuildNotice;
		ResultPacketID = (uint)ePacketID.PKT_UpdateGuildNoticeResult;
		PacketUrl = "guild/updateguildnotice";
		
	}
	
	/// <summary>
	/// Sends the Notice text as set. It is null if the property was never assigned.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		
		jObject.Write(m_Notice, "Notice");
		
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
		m_Notice = payload.notice;
	}

	public override void PROTOUnmarshall()
	{

	}

	public override object getPayload()
	{
		return payload;
	}

	public string Notice
	{
		get
		{
			return m_Notice;
		}
		set
		{
			m_Notice = value;
		}
	}
}

public class PKT_UpdateGuildNoticeResult : cPacket
{
	public enum e_ResultCode // byte
	{
		SUCCESS = 0,
		FAILURE_INVALID_NOTICE = 1,
		FAILURE_AUTHORITY = 2,
	}
	byte m_ResultCode;


	Proto_UpdateGuildNoticeResult m_PayLoad = new Proto_UpdateGuildNoticeResult();
	
	public PKT_UpdateGuildNoticeResult()
	{
		PacketID = (uint)ePacketID.PKT_UpdateGuildNoticeResult;
		
	}
	/// <summary>
	/// Resetting to 0 sets the code to SUCCESS.
	/// </summary>
	private void Clear()
	{
		m_ResultCode = 0;
	}
	/// <summary>
	/// Clears the notify list only when it exists.
	/// </summary>
	public override void PROTOClear()	{
		if(m_PayLoad.notifyList != null) m_PayLoad.notifyList.Clear();
	}
	
	public override void PROTOMarshall() {}
	
	/// <summary>
	/// The reset is immediately overwritten, so the stored code always equals the payload's code
	/// cut to a byte. For example, 2 gives FAILURE_AUTHORITY.
	/// </summary>
	public override void PROTOUnmarshall()
	{
		Clear();
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}
	public static new int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnUpdateGuildNoticeResult");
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
		get
		{
			return m_ResultCode;
		}
		set
		{
			m_ResultCode = value;
		}
	}	
}
