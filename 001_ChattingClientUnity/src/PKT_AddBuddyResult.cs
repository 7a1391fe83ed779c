/*
 * Holds the server's reply to an add-buddy request. The result code comes either from JSON through
 * HTTPUnmarshall or from the Proto_AddBuddyResult payload through PROTOUnmarshall, and is kept as
 * a byte. The payload's notify list is reached through GetNotifyList.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_AddBuddyResult : cPacket
{
	/// <summary>
	/// Values count up from SUCCESS = 0, so FAILURE_MAX_BUDDY_OPPONENT is 3 and FAILURE_UNKNOWN is
	/// 5.
	/// </summary>
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_UID,
		FAILURE_MAX_BUDDY_SELF,
		FAILURE_MAX_BUDDY_OPPONENT,
		FAILURE_INVALID_REQEUEST,
		FAILURE_UNKNOWN
	}

	private byte m_ResultCode;
	private long m_OwnerUUID;
	private long m_BuddyUUID;
	public BuddyInfo m_BuddyInfo = new BuddyInfo();

	private Proto_AddBuddyResult m_PayLoad = new Proto_AddBuddyResult();

	public PKT_AddBuddyResult()
	{
		this.PacketID = (uint)ePacketID.PKT_AddBuddyResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		jObject.Read(ref m_ResultCode, "ResultCode");
	}

	public override void PROTOClear()
	{
		// Only the notify list is reset here; m_ResultCode keeps its value until the next
		// unmarshal overwrites it.
		if(m_PayLoad.notifyList != null) m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		PKT_AddBuddyResult pkt = (PKT_AddBuddyResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_AddBuddyResult);

		cPacket.ActionEventPanel(pkt.PacketID, "OnAddBuddyResult");
		return 0;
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

	public long OwnerUUID
	{
		get
		{
			return m_OwnerUUID;
		}
		set
		{
			m_OwnerUUID = value;
		}	
	}

	public long BuddyUUID
	{
		get
		{
			return m_BuddyUUID;
		}
		set
		{
			m_BuddyUUID = value;
		}	
	}

	public override object getPayload()
	{
		return m_PayLoad;
	}

	/// <summary>
	/// Returns the payload's int code, not the byte copy that ResultCode holds.
	/// </summary>
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}

	public override List<NotifyInfo> GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}
}
