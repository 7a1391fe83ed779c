/*
 * Changes a guild's auto-join setting and handles the reply. PKT_UpdateGuildAutoJoin sends
 * AutoJoin as an int to guild/updateguildautojoin. PKT_UpdateGuildAutoJoinResult resets and reads
 * the result code, and copies the returned AutoJoin value only when that code is 0.
 */
using System;
using System.Collections.Generic;

public class PKT_UpdateGuildAutoJoin : cPacket
{
	/// <summary>
	/// Kept and sent as an int; the client makes no range check before sending.
	/// </summary>
	int m_AutoJoin;
	net.fenreto.dreamc.proto.Proto_UpdateGuildAutoJoin payload = new net.fenreto.dreamc.proto.Proto_UpdateGuildAutoJoin();

	public PKT_UpdateGuildAutoJoin()
	{
		PacketID = (UInt32)ePacketID.PKT_UpdateGuildAutoJoin;	
		ResultPacketID = (UInt32)ePacketID.PKT_UpdateGuildAutoJoinResult;
		PacketUrl = "guild/updateguildautojoin"; 
	}

	public int AutoJoin
	{
		get { return m_AutoJoin;}
		set { m_AutoJoin = value;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// Writes the value set through the AutoJoin property.
		jObject.Write(m_AutoJoin, "AutoJoin");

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
		// Takes the value from the proto payload, overwriting the property value.
		m_AutoJoin = payload.autoJoin;
	}


	public override void PROTOUnmarshall()
	{

		
	}

	public override object getPayload()
	{
		return payload;
	}

	
}

public class PKT_UpdateGuildAutoJoinResult : cPacket
{
	public enum e_ResultCode : int
	{
		SUCCESS                          = 0,
		FAILURE_GUILD_UID                = 1,
		FAILURE_AUTHORITY                = 2,
		FAILURE_UNKNOWN                  = 3,
	}

	byte m_ResultCode;
	int m_AutoJoin;
	private net.fenreto.dreamc.proto.Proto_UpdateGuildAutoJoinResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_UpdateGuildAutoJoinResult();

	//normal
	public PKT_UpdateGuildAutoJoinResult()
	{
		PacketID = (UInt32)ePacketID.PKT_UpdateGuildAutoJoinResult;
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
		// Clear resets only the code, so on failure AutoJoin keeps its earlier value.
		Clear();
		m_ResultCode = (byte)m_PayLoad.resultCode;

		if (m_ResultCode != 0)
		{
			return;
		}

		// Replaces the value with the one returned in the payload on success.
		m_AutoJoin = m_PayLoad.autoJoin;

	}


	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Raises the panel event OnUpdateGuildAutoJoinResult and always reports 0.
		cPacket.ActionEventPanel(packet.PacketID, "OnUpdateGuildAutoJoinResult"); 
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

	public int AutoJoin
	{
		get { return m_AutoJoin;}
		set { m_AutoJoin = value;}
	}
}
