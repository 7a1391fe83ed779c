/*
 * Turns the recommended-buddy reply into a list of SimpleBuddyInfo. Unmarshalling empties the
 * list, stores the result code and converts each proto entry, dropping entries without a name. The
 * HTTP handler allocates this packet type from the packet manager and signals the event panel.
 */
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetRecommendBuddyListResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS,
        FAILURE_UNKNOWN

    }

    private int m_ResultCode = 0;

    Proto_GetRecommendBuddyListResult m_PayLoad = new Proto_GetRecommendBuddyListResult();
    private List<SimpleBuddyInfo> m_RecommendList = new List<SimpleBuddyInfo>();

    public PKT_GetRecommendBuddyListResult()
    {
        PacketID = (uint)ePacketID.PKT_GetRecommendBuddyListResult;
    }

	public static int HTTPHandle(cPacket packet, String jsonpacket)
	{
	    // The handler takes its packet from the manager and ignores the packet argument; only its
	    // PacketID is used.
	    var pktres = (PKT_GetRecommendBuddyListResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendBuddyListResult);
        
	    cPacket.ActionEventPanel(pktres.PacketID, "OnGetRecommendBuddyListResult");
		return (int)e_ResultCode.SUCCESS;
	}
	

	#region PROTO

	public override void PROTOClear()
	{
		// Unlike the other clears, buddyList is cleared without a null check, so it must exist in
		// the payload.
		m_PayLoad.buddyList.Clear();
	}
	
	public override void PROTOMarshall()
	{
	}
	
	public override void PROTOUnmarshall()
	{
		// Without this the list would grow with every reply, because entries are only ever added
		// below.
		Clear();
		m_ResultCode = m_PayLoad.resultCode;

		// Entries are converted whatever the result code is; a failed reply with buddies in it
		// still fills the list.
		var cnt = m_PayLoad.buddyList.Count;

		for (int i = 0; i < cnt; ++i)
		{
			SimpleBuddyInfo RecommendInfo = new SimpleBuddyInfo();
			RecommendInfo.PROTOUnmarshall(m_PayLoad.buddyList[i]);

			// An entry with a null or empty name is dropped, so RecommendList can be shorter than
			// the payload's buddy list.
			if (string.IsNullOrEmpty(RecommendInfo.Name))
				continue;
			
			m_RecommendList.Add(RecommendInfo);
		}
	}

	public override System.Object getPayload()
	{
		return m_PayLoad;
	}
	
	public override int getResultCode()
	{
		return m_PayLoad.resultCode;
	}
	
	public override List< NotifyInfo > GetNotifyList()
	{
		return m_PayLoad.notifyList;
	}
	#endregion

	void Clear()
	{
		m_RecommendList.Clear();
	}
	
	public int ResultCode
	{
		get { return m_ResultCode; }
		set { m_ResultCode = value; }
	}

	public List<SimpleBuddyInfo> RecommendList
	{
		get { return m_RecommendList; }
		set { m_RecommendList = value; }
	}
}
