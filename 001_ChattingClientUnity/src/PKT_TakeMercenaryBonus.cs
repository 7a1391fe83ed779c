/*
 * Request packet asking to take the mercenary bonus at "quest/takemercenarybonus";
 * PKT_TakeMercenaryBonusResult answers it.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakeMercenaryBonus : cPacket
{
	public string		AuthorizedKey
	{
		get{ return m_strAuthorizedKey; }
		set{ m_strAuthorizedKey = value; }
	}

	private string 		m_strAuthorizedKey;

	public 			PKT_TakeMercenaryBonus()
	{ 
		PacketID 			= (uint)ePacketID.PKT_TakeMercenaryBonus;
		ResultPacketID   	= (uint)ePacketID.PKT_TakeMercenaryBonusResult;
		PacketUrl      		= "quest/takemercenarybonus";
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
		// Sends an empty JSON object: AuthorizedKey is held on the packet but not written.
		jObject.JsonWriteStart();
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
