/*
 * Builds the random buddy request for buddy/getrandbuddy, answered by PKT_GetRandBuddyResult. It
 * defines no protobuf payload, and HTTPMarshall builds its JSON body.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetRandBuddy : cPacket
{
	private long m_UserUID;
	private string m_strAuthorizedKey;
	private byte m_RequestUserCount;

	public PKT_GetRandBuddy()
	{
		this.PacketID = (uint)ePacketID.PKT_GetRandBuddy;
		this.ResultPacketID = (uint)ePacketID.PKT_GetRandBuddyResult;
		this.PacketUrl = "buddy/getrandbuddy";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// Only UserUID and RequestUserCount go into the body. RequestUserCount is a byte, so at
		// most 255 users can be asked for.
		jObject.Write(m_UserUID, "UserUID");
		jObject.Write(m_RequestUserCount, "RequestUserCount");
		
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

	public long UserUID
	{
		get
		{
			return m_UserUID;
		}
		set
		{
			m_UserUID = value;
		}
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

	public byte RequestUserCount
	{
		get
		{
			return m_RequestUserCount;
		}
		set
		{
			m_RequestUserCount = value;
		}
	}
}
