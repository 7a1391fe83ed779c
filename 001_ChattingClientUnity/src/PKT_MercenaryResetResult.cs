/*
 * Holds the mercenary reset reply: a byte result code and the buddy's UUID. Both values are set
 * only through their properties.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_MercenaryResetResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_CONFIRM_ERROR,
		FAILURE_INVALID_TARGET,
		FAILURE_ENOUGH_GOLD,
		FAILURE_UNKNOWN
	}

	private byte m_ResultCode;
	private ulong m_BuddyUUID;

	public PKT_MercenaryResetResult()
	{
		this.PacketID = (uint)ePacketID.PKT_MercenaryResetResult;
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

	/// <summary>
	/// Typed ulong, unlike the long BuddyUUID of the request, so copying between the two needs a
	/// cast.
	/// </summary>
	public ulong BuddyUUID 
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
}
