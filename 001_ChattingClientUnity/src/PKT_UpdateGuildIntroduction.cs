/*
 * Updates the guild's introduction text and handles the reply. PKT_UpdateGuildIntroduction sends
 * the text to guild/updateguildintroduction. PKT_UpdateGuildIntroductionResult reads only the
 * result code. Its panel event drops the usual Result suffix.
 */
using System;
using System.Collections.Generic;

public class PKT_UpdateGuildIntroduction : cPacket
{
	string m_Introduction;
	net.fenreto.dreamc.proto.Proto_UpdateGuildIntroduction payload = new net.fenreto.dreamc.proto.Proto_UpdateGuildIntroduction();

	public PKT_UpdateGuildIntroduction()
	{
		PacketID = (UInt32)ePacketID.PKT_UpdateGuildIntroduction;	
		ResultPacketID = (UInt32)ePacketID.PKT_UpdateGuildIntroductionResult;
		PacketUrl = "guild/updateguildintroduction"; 
	}

	public string Introduction
	{
		get { return m_Introduction;}
		set { m_Introduction = value;}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// No check on the text happens before it is written; FAILURE_INVALID_INTRODUCTION is how
		// an unacceptable text comes back.
		jObject.Write(m_Introduction, "Introduction");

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
		// Takes the text from the proto payload, overwriting the property value.
		m_Introduction = payload.introduction;
	}


	public override void PROTOUnmarshall()
	{

		
	}

	public override object getPayload()
	{
		return payload;
	}

	
}

public class PKT_UpdateGuildIntroductionResult : cPacket
{
	/// <summary>
	/// Only three codes are defined, with no FAILURE_UNKNOWN entry, so any other code has no name
	/// here.
	/// </summary>
	public enum e_ResultCode : int
	{
		SUCCESS                          = 0,
		FAILURE_INVALID_INTRODUCTION     = 1,
		FAILURE_AUTHORITY                = 2,
	}

	byte m_ResultCode;
	private net.fenreto.dreamc.proto.Proto_UpdateGuildIntroductionResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_UpdateGuildIntroductionResult();

	//normal
	public PKT_UpdateGuildIntroductionResult()
	{
		PacketID = (UInt32)ePacketID.PKT_UpdateGuildIntroductionResult;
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
		Clear();
		// Only the code is read; no text is copied back from the payload.
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}


	//HTTP
	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// This event name has no Result suffix, unlike the other replies, so the panel handler
		// must be named OnUpdateGuildIntroduction.
		cPacket.ActionEventPanel(packet.PacketID, "OnUpdateGuildIntroduction"); 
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


    
}
