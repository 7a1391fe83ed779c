/*
 * Receives the buddy requests a user has sent and received. PROTOUnmarshall merges the payload's
 * requestBuddyList and receiveBuddyList into the single RequestList. It tags each SimpleBuddyInfo
 * with its RequestType so that callers can tell the two kinds apart.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetRequestBuddyListResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		/// <summary>
		/// FAILURE_NOT_SEIZER_INIT is 1 and FAILURE_UNKNOWN is 2.
		/// </summary>
		FAILURE_NOT_SEIZER_INIT,
		FAILURE_UNKNOWN
	}

	public enum ListType
	{
		Request = 0,
		Receive	= 1,
		/// <summary>
		/// MAX is 2, one past the last list type.
		/// </summary>
		MAX
	}

	private byte m_ResultCode;

	private Proto_GetRequestBuddyListResult m_PayLoad = new Proto_GetRequestBuddyListResult();
	private List<SimpleBuddyInfo> m_RequestList = new List<SimpleBuddyInfo>();

	public PKT_GetRequestBuddyListResult()
	{
		this.PacketID = (uint)ePacketID.PKT_GetRequestBuddyListResult;
	}

	public override void PROTOClear()
	{
		if( m_PayLoad.notifyList != null ) 
			m_PayLoad.notifyList.Clear();
		
		m_PayLoad.requestBuddyList.Clear() ;
		m_PayLoad.receiveBuddyList.Clear() ;
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
		// Clearing first means a failure code leaves RequestList empty instead of holding the
		// previous reply.
		Clear();

		m_ResultCode = (byte)m_PayLoad.resultCode;
		
		if(m_ResultCode != (byte)e_ResultCode.SUCCESS)
			return ;


		// Sent requests are added before received ones: two requests, one of them nameless, plus
		// one received entry give a list of one request followed by one receive.
		for( int index = 0; index < m_PayLoad.requestBuddyList.Count ; index++)
		{
			SimpleBuddyInfo requestInfo = new SimpleBuddyInfo();
			requestInfo.PROTOUnmarshall(m_PayLoad.requestBuddyList[index]);

			if (string.IsNullOrEmpty(requestInfo.Name) == true)
                continue;

			requestInfo.RequestType = SimpleBuddyInfo.Type.Request;
			m_RequestList.Add( requestInfo ) ;
		}

		for( int index = 0; index < m_PayLoad.receiveBuddyList.Count ; index++)
		{
			SimpleBuddyInfo receiveInfo = new SimpleBuddyInfo();
			receiveInfo.PROTOUnmarshall(m_PayLoad.receiveBuddyList[index]);
            
			if (string.IsNullOrEmpty(receiveInfo.Name) == true)
                continue;

			receiveInfo.RequestType = SimpleBuddyInfo.Type.Receive;
			m_RequestList.Add( receiveInfo ) ;
		}
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		// Raises OnGetRequestBuddyListResult with the ID of a packet taken from cPacketManager.
		PKT_GetRequestBuddyListResult pkt = (PKT_GetRequestBuddyListResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRequestBuddyListResult);

		cPacket.ActionEventPanel(pkt.PacketID, "OnGetRequestBuddyListResult");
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

	/// <summary>
	/// Empties only the merged list; PROTOUnmarshall overwrites the result code itself.
	/// </summary>
	private void Clear()
	{
		m_RequestList.Clear();
	}

	public List<SimpleBuddyInfo> RequestList 
	{
		get
		{
			return m_RequestList;
		}
		set
		{
			m_RequestList = value;
		}	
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
