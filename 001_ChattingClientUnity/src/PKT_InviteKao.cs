/*
 * Builds the invite request for buddy/invitekao, answered by PKT_InviteKaoResult. InviteCount is
 * the only value in the JSON body. AuthorizedKey and KaoUserID are held on the object, but
 * HTTPMarshall does not write them.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;


[AddComponentMenu("")]
public class PKT_InviteKao : cPacket
{
	private string m_strAuthorizedKey;
	private int m_InviteCount;
	private string m_strKaoUserID;

	private Proto_InviteKao payload = new Proto_InviteKao();
	
	public PKT_InviteKao()
	{
		this.PacketID = (uint)ePacketID.PKT_InviteKao;
		this.ResultPacketID = (uint)ePacketID.PKT_InviteKaoResult;
		this.PacketUrl = "buddy/invitekao";
	}
	
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		
		jObject.Write(m_InviteCount, "InviteCount");
		
		jObject.JsonWriteEnd();
	}
	
	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}
	
	public override void PROTOClear()
	{
	}
	
	/// <summary>
	/// Copies inviteCount from the Proto_InviteKao payload into the field that HTTPMarshall writes,
	/// so a count set through InviteCount is replaced by the payload's value.
	/// </summary>
	public override void PROTOMarshall()
	{
		m_InviteCount = payload.inviteCount;
	}
	
	public override void PROTOUnmarshall()
	{
	}
	
	public override object getPayload()
	{
		return payload;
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
	
	public int InviteCount
	{
		get
		{
			return m_InviteCount;
		}
		set
		{
			m_InviteCount = value;
		}
	}

	public string KaoUserID
	{
		get
		{
			return m_strKaoUserID;
		}
		set
		{
			m_strKaoUserID = value;
		}
	}
}
