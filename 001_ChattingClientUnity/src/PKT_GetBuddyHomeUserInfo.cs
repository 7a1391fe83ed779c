/*
 * Builds the request for a buddy's home user info at buddy/getbuddyhomeuserinfo, answered by
 * PKT_GetBuddyHomeUserInfoResult. UserUID and KaoNick name the target, and getPayload returns the
 * Proto_GetBuddyHomeUserInfo payload.
 */
using net.fenreto.dreamc.proto;

public class PKT_GetBuddyHomeUserInfo : cPacket
{
	private long m_UserUID;
	private string m_KaoNick;

	private Proto_GetBuddyHomeUserInfo payload = new Proto_GetBuddyHomeUserInfo() ;

	public PKT_GetBuddyHomeUserInfo()
	{
		this.PacketID = (uint)ePacketID.PKT_GetBuddyHomeUserInfo;
		this.ResultPacketID = (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult;
		this.PacketUrl = "buddy/getbuddyhomeuserinfo";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		// Writes one JSON object with UserUid and KaoNick, taken from the backing fields of
		// UserUID and KaoNick.
		jObject.JsonWriteStart();

		jObject.Write(m_UserUID, "UserUid");
		jObject.Write(m_KaoNick, "KaoNick");

		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	/// <summary>
	/// Copies userUid and kaoNick from the payload into those fields, replacing any values set
	/// through the properties.
	/// </summary>
	public override void PROTOMarshall()
	{
		m_UserUID = payload.userUid;
		m_KaoNick = payload.kaoNick;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload()
	{
		return payload;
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

	public string KaoNick
	{
		get
		{
			return m_KaoNick;
		}
		set
		{
			m_KaoNick = value;
		}
	}
}
