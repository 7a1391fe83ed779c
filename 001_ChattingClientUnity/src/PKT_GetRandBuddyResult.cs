/*
 * Holds the random buddy reply as a count and a list of SimpleBuddyInfo. Clear resets both, and
 * HTTPHandle raises OnGetRandBuddyResult with the incoming packet's ID and returns 0.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("")]
public class PKT_GetRandBuddyResult : cPacket
{
	private byte m_BuddyCount;
	private List<SimpleBuddyInfo> m_List = new List<SimpleBuddyInfo>();

	public PKT_GetRandBuddyResult()
	{
		this.PacketID = (uint)ePacketID.PKT_GetRandBuddyResult;
	}

	public static int HTTPHandle(cPacket packet, string jsonpacket)
	{
		cPacket.ActionEventPanel(packet.PacketID, "OnGetRandBuddyResult");
		return 0;	
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
	}

	/// <summary>
	/// BuddyCount is reset together with the list, so both read as empty afterwards.
	/// </summary>
	public void Clear()
	{
		m_List.Clear();
		m_BuddyCount = 0;
	}

	public byte BuddyCount 
	{
		get
		{
			return m_BuddyCount;
		}
		set
		{
			m_BuddyCount = value;
		}	
	}

	public List<SimpleBuddyInfo> List
	{
		get
		{
			return m_List;
		}
		set
		{
			m_List = value;
		}
	}
}
