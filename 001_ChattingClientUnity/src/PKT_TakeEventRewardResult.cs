/*
 * Reply to the event reward request. PROTOUnmarshall copies the result code, event type, item
 * index and item count from the protobuf payload into typed fields exposed as properties.
 * getResultCode and GetNotifyList read the payload directly.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakeEventRewardResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_INVALID_EVENT,
		FAILURE_ALREADY_TAKE,
		FAILURE_UNKNOWN
	}

	public byte ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public int EventType
	{
		get { return m_EventType; }
		set { m_EventType = value; }
	}

	public uint ItemIndex
	{
		get { return m_ItemIndex; }
		set { m_ItemIndex = value; }
	}

	public ushort ItemCount
	{
		get { return m_ItemCount; }
		set { m_ItemCount = value; }
	}
	
	private byte	m_ResultCode;
	private int		m_EventType;
	private uint	m_ItemIndex;
	private ushort	m_ItemCount;

	private net.fenreto.dreamc.proto.Proto_TakeEventRewardResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_TakeEventRewardResult();

	private PKT_TakeEventRewardResult()
	{
		PacketID = (uint)ePacketID.PKT_TakeEventRewardResult;
	}

	public override void PROTOClear ()
	{
		if (null != m_PayLoad.notifyList)
			m_PayLoad.notifyList.Clear();
	}

	public override void PROTOMarshall ()
	{
	}

	public override void PROTOUnmarshall ()
	{
		m_ResultCode = (byte)m_PayLoad.resultCode;
		m_EventType = m_PayLoad.eventType;
		// These casts narrow the payload values; outside a checked context, an item count above
		// 65535 wraps, e.g. 65536 becomes 0, and a result code above 255 wraps the same way.
		m_ItemIndex = (uint)m_PayLoad.itemIndex;
		m_ItemCount = (ushort)m_PayLoad.itemCount;
	}

	public override object getPayload () { return m_PayLoad; }

	public override int getResultCode ()
	{
		return m_PayLoad.resultCode;
	}

	public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList ()
	{
		return m_PayLoad.notifyList;
	}
}
