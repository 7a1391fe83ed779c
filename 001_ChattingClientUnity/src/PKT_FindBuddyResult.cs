/*
 * Holds the reply to a find-buddy search: a result code and, on success, one SimpleBuddyInfo. Over
 * HTTP both come from JSON, with the buddy read from the nested SimpleBuddyInfo object. Over
 * protobuf both come from Proto_FindBuddyResult. FindBuddyInfo exposes the single instance that
 * the unmarshal methods fill.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_FindBuddyResult : cPacket
{
	/// <summary>
	/// Counting from SUCCESS = 0, FAILURE_CANNOT_FOUND is 2.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_KAONICK,
		FAILURE_CANNOT_FOUND,
		FAILURE_UNKNOWN
	}

	private byte m_ResultCode;
	private Proto_FindBuddyResult m_PayLoad = new Proto_FindBuddyResult();
	private SimpleBuddyInfo m_FindBuddyinfo = new SimpleBuddyInfo();

	public PKT_FindBuddyResult()
	{
		this.PacketID = (uint)ePacketID.PKT_FindBuddyResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		jObject.Read(ref m_ResultCode, "ResultCode");

		m_FindBuddyinfo.HTTPUnmarshall(jObject.GetJSONObject("SimpleBuddyInfo"));
	}

	public void Clear()
	{
	}

	public override void PROTOClear()
	{
		if( m_PayLoad.notifyList != null ) 
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{		
		m_ResultCode = (byte)m_PayLoad.resultCode;

		// On any non-zero code the buddy info is not touched, so FindBuddyInfo still holds
		// whatever an earlier successful reply wrote into it.
		if( m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return ;

		m_FindBuddyinfo.PROTOUnmarshall(m_PayLoad.simpleBuddyInfo);
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// The allocated packet supplies the ID for the OnFindBuddyResult panel event, and the
		// method returns 0 in every case.
		PKT_FindBuddyResult pkt = (PKT_FindBuddyResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindBuddyResult);

		cPacket.ActionEventPanel(pkt.PacketID, "OnFindBuddyResult");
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
	
	public SimpleBuddyInfo FindBuddyInfo
	{
		get
		{
			return m_FindBuddyinfo;
		}
	}
	
}
