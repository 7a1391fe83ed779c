/*
 * Request packet posted to the session/start path. The constructor sets the request and result
 * IDs, and HTTPMarshall writes the user UID and version as UserUID and Version in one JSON object.
 * AuthorizedKey is held in a field but not written by HTTPMarshall.
 */
using UnityEngine;
using System;
using net.fenreto.dreamc.proto;
using JsonFx.Json;
		
[AddComponentMenu("")]
class PKT_UserConfirmForBuddy : cPacket
{
	/// <summary>
	/// Unsigned, unlike the long UIDs used by the buddy and guild packets.
	/// </summary>
	ulong  m_UserUID;
	string m_strAuthorizedKey;
    string m_strVersion;

	public PKT_UserConfirmForBuddy()
	{
		PacketID = (uint)ePacketID.PKT_UserConfirmForBuddy;
        ResultPacketID = (uint)ePacketID.PKT_UserConfirmForBuddyResult;
		PacketUrl = "session/start";
	}
				
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
						
        jObject.Write(m_UserUID, "UserUID");
        jObject.Write(m_strVersion, "Version");
						
        jObject.JsonWriteEnd();
	}
				
	public override void HTTPUnmarshall(JSONObject jObject)
	{

	}
				
	public override void  PROTOClear()
	{
	}
				
	public override void  PROTOMarshall() { }
				
	public override void  PROTOUnmarshall() { }

    public ulong UserUID
	{
		get { return m_UserUID; }
		set { m_UserUID = value; }
	}

	public string AuthorizedKey
	{
		get { return m_strAuthorizedKey; }
		set { m_strAuthorizedKey = value; }
	}

    public string Version
    {
        get { return m_strVersion; }
        set { m_strVersion = value; }
    }
}
