/*
 * Request and result packets for updating a guild member message string. The request posts a JSON
 * object with one "MemberMsg" field to its URL and names the packet ID the reply maps to. The
 * result keeps only the result code, narrowed to a byte. HTTPHandle passes the packet ID and the
 * OnUpdateGuildMemberMsgResult name to cPacket.ActionEventPanel.
 */
using System.Collections.Generic;

using UnityEngine;


using net.fenreto.dreamc.proto;



public class PKT_UpdateGuildMemberMsg : cPacket
{
	string m_MemberMsg;//길드원 메시지


	Proto_UpdateGuildMemberMsg payload = new Proto_UpdateGuildMemberMsg();


	public PKT_UpdateGuildMemberMsg()
	{
		PacketID = (uint)ePacketID.PKT_UpdateGuildMemberMsg;
		ResultPacketID = (uint)ePacketID.PKT_UpdateGuildMemberMsgResult;
		PacketUrl = "guild/updateguildmembermsg";
		
	}
	
	/// <summary>
	/// If MemberMsg was never set, the string written here is null.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		
		jObject.Write(m_MemberMsg, "MemberMsg");
		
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
		m_MemberMsg = payload.memberMsg;
	}

	public override void PROTOUnmarshall()
	{

	}

	public override object getPayload()
	{
		return payload;
	}
	
	
	public string MemberMsg
	{
		get
		{
			return m_MemberMsg;
		}
		set
		{
			m_MemberMsg = value;
		}
	}
}

public class PKT_UpdateGuildMemberMsgResult : cPacket
{
	public enum e_ResultCode // byte
	{
		SUCCESS = 0,
		FAILURE_NOT_FOUND = 1,
	}
	
	byte m_ResultCode;

	
	Proto_UpdateGuildMemberMsgResult m_PayLoad = new Proto_UpdateGuildMemberMsgResult();

	public PKT_UpdateGuildMemberMsgResult()
	{
		PacketID = (uint)ePacketID.PKT_UpdateGuildMemberMsgResult;

	}
	
	/// <summary>
	/// Empties the notify list when present and leaves a null list alone.
	/// </summary>
	public override void PROTOClear()	{
		if(m_PayLoad.notifyList != null) m_PayLoad.notifyList.Clear();
	}
	
	public override void PROTOMarshall() {}
	
	/// <summary>
	/// The code is the only data taken from the payload. For example, 1 maps to FAILURE_NOT_FOUND.
	/// </summary>
	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}
	public static new int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnUpdateGuildMemberMsgResult");
		return 0;
		
	}
	
	
	public override object getPayload()
	{
		return m_PayLoad;
	}
	
	/// <summary>
	/// Returns the payload's int directly, while ResultCode returns the byte stored by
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
}
