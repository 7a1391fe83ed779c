/*
 * Request packet that confirms the user at "userconfirm" and is answered by PKT_UserConfirmResult;
 * over HTTP, it sends only the user UID.
 */
using System;
using UnityEngine;

[AddComponentMenu("")]
class PKT_UserConfirm : cPacket
{
	private long 		m_UserUID;
	private string		m_strAuthorizedKey;
	private uint		m_Version;

	public long UserUID
	{
		get { return m_UserUID; }
		set { m_UserUID = value; }
	}
		
	public string AuthorizedKey
	{
		get{ return m_strAuthorizedKey; }
		set{ m_strAuthorizedKey = value; }
	}

	public uint Version
	{
		get { return m_Version; }
		set { m_Version = value; }
	}

	public PKT_UserConfirm()
	{

		PacketID        = (uint)ePacketID.PKT_UserConfirm;
		ResultPacketID  = (uint)ePacketID.PKT_UserConfirmResult;
		PacketUrl       = "userconfirm";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		// AuthorizedKey and Version are kept on the packet but not written, so the body holds
		// UserUID alone.
		jObject.JsonWriteStart();
		jObject.Write(m_UserUID,	"UserUID"	);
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
}
