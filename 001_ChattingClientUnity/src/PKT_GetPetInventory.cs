/*
 * Builds the pet inventory request for pet/getpetinventory, answered by PKT_GetPetInventoryResult.
 * UserUid names the user whose pets are requested.
 */
using net.fenreto.dreamc.proto;

public class PKT_GetPetInventory : cPacket
{
	private long m_UserUid;

	private Proto_GetPetInventory payload = new Proto_GetPetInventory() ;
	
	public PKT_GetPetInventory()
	{
		this.PacketID = (uint)ePacketID.PKT_GetPetInventory;
		this.ResultPacketID = (uint)ePacketID.PKT_GetPetInventoryResult;
		this.PacketUrl = "pet/getpetinventory";
	}
	
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		// The JSON body has one field, UserUid.
		jObject.JsonWriteStart();

		jObject.Write(m_UserUid, "UserUid");

		jObject.JsonWriteEnd();
	}
	
	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}
	
	public override void PROTOClear()
	{
	}
	
	/// <summary>
	/// Copies the payload's userUid into the field that HTTPMarshall writes.
	/// </summary>
	public override void PROTOMarshall()
	{
		m_UserUid = payload.userUid;
	}
	
	public override void PROTOUnmarshall()
	{
	}
	
	public override object getPayload()
	{
		return payload;
	}

	public long UserUid
	{
		get
		{
			return m_UserUid;
		}
		set
		{
			m_UserUid = value;
		}
	}
}
