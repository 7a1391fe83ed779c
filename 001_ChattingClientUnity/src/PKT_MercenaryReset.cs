/*
 * Builds the mercenary reset request for buddy/mercenaryreset, answered by
 * PKT_MercenaryResetResult. It defines no protobuf payload.
 */
using UnityEngine;

/// <summary>
/// An empty menu path keeps this component out of Unity's Add Component menu.
/// </summary>
[AddComponentMenu("")]
public class PKT_MercenaryReset : cPacket
{
	private string m_strAuthorizedKey;
	private long m_BuddyUUID;

	public PKT_MercenaryReset()
	{
		this.PacketID = (uint)ePacketID.PKT_MercenaryReset;
		this.ResultPacketID = (uint)ePacketID.PKT_MercenaryResetResult;
		this.PacketUrl = "buddy/mercenaryreset";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// The body carries only BuddyUUID; AuthorizedKey is kept on the object but is not sent.
		jObject.Write(m_BuddyUUID, "BuddyUUID");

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
	}

	public override void PROTOUnmarshall()
	{
	}

	public string AuthorizedKey
	{
		get
		{
			return m_strAuthorizedKey;
		}
		set
		{
			m_strAuthorizedKey = value;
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
}
