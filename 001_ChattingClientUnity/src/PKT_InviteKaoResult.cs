/*
 * Receives the result of an invite. PROTOUnmarshall takes the code from the Proto_InviteKaoResult
 * payload and, only on success, the invite count. HTTPHandle raises OnInviteResult with the
 * incoming packet's ID.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_InviteKaoResult : cPacket
{
	/// <summary>
	/// FAILURE_UNKNOWN is 7 and is not the last value; FAILURE_NOT_LOAD follows it as 8.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_ALREADY_INVITE,
		FAILURE_CONFIRM_ERROR,
		FAILURE_INVALID_ID,
		FAILURE_MAX_MONTH_INVITE,
		FAILURE_MAX_DAY_INVITE,
		FAILURE_MAX_MAIL,
		FAILURE_UNKNOWN,
		FAILURE_NOT_LOAD
	}

	private byte m_ResultCode;
	private string m_strKaoUserID;
	private int m_InviteCount;

	private Proto_InviteKaoResult m_PayLoad = new Proto_InviteKaoResult();

	public PKT_InviteKaoResult()
	{
		this.PacketID = (uint)ePacketID.PKT_InviteKaoResult;
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnInviteResult");
		return 0;	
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

		// After a failure, InviteCount keeps the value from the last successful reply, or 0 if
		// there has been none.
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return ;
		
		m_InviteCount = m_PayLoad.inviteCount;
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}

	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	/// <summary>
	/// May return null, since PROTOClear checks this same list for null.
	/// </summary>
	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}

	private void Clear()
	{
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

	public string KaoUserID
	{
		get
		{
			return m_strKaoUserID;
		}
		set
		{
			m_strKaoUserID = value;
		}
	}

	public int InviteCount
	{
		get
		{
			return m_InviteCount;
		}
		set
		{
			m_InviteCount = value;
		}
	}
}
