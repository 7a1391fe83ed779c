/*
 * Builds the find-buddy request for buddy/findbuddy, answered by PKT_FindBuddyResult. Over HTTP
 * the nickname is sent from NickName's backing field, and getPayload returns the Proto_FindBuddy
 * payload.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_FindBuddy : cPacket
{
	private string m_NickName;

	private Proto_FindBuddy payload = new Proto_FindBuddy();

	public PKT_FindBuddy()
	{
		this.PacketID = (uint)ePacketID.PKT_FindBuddy;
		this.ResultPacketID = (uint)ePacketID.PKT_FindBuddyResult;
		this.PacketUrl = "buddy/findbuddy";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();

		// The body is one JSON object whose only field, KaoNick, holds m_NickName.
		jObject.Write(m_NickName, "KaoNick");
		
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
		m_NickName = payload.nickName;
	}

	public override void PROTOUnmarshall()
	{
	}

	public override object getPayload()
	{
		return payload;
	}

	public string NickName 
	{
		get
		{
			return m_NickName;
		}
		set
		{
			m_NickName = value;
		}	
	}
}
