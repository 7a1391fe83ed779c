/*
 * Builds the HTTP request for a user's mercenary info. The user is named by UserUID. While UserUID
 * still holds its starting value of UInt64.MaxValue, the user is named by KaoUserID, which is
 * written to the JSON only in that case.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetMercenaryInfo : cPacket
{
	private string m_strAuthorizedKey;
	private UInt64 m_UserUID;
	private string m_strKaoUserID;
	private string m_strUserNickName;
	
	public PKT_GetMercenaryInfo()
	{
		PacketID = (UInt32)ePacketID.PKT_GetMercenaryInfo;
		// UInt64.MaxValue marks that no UID has been set; in that case HTTPMarshall adds
		// KaoUserID.
		m_UserUID = UInt64.MaxValue;
		ResultPacketID = (UInt32)ePacketID.PKT_GetMercenaryInfoResult;

        PacketUrl = "getmercenaryinfo";
	}

	#region HTTP
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		// UserUID and UserNickName are always written, even when UserUID still holds the MaxValue
		// marker.
		jObject.Write(m_UserUID, "UserUID");

		if (m_UserUID == UInt64.MaxValue)
		{
			jObject.Write(m_strKaoUserID, "KaoUserID");
		}

		jObject.Write(m_strUserNickName, "UserNickName");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}
	#endregion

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
		get { return m_strAuthorizedKey; }
		set { m_strAuthorizedKey = value; }
	}
	
	public UInt64 UserUID
	{
		get { return m_UserUID; }
		set { m_UserUID = value; }
	}

	public string KaoUserID
	{
	    get { return m_strKaoUserID; }
        set { m_strKaoUserID = value; }
	}

	public string UserNickName
	{
		get { return m_strUserNickName; }
		set { m_strUserNickName = value; }
	}

}
