/// <summary>
/// Requests the buddy request list from buddy/getrequestbuddylist, answered by
/// PKT_GetRequestBuddyListResult. Its HTTP body is an empty JSON object, and the class defines no
/// payload.
/// </summary>
public class PKT_GetRequestBuddyList : cPacket
{
	public PKT_GetRequestBuddyList()
	{
		this.PacketID = (uint)ePacketID.PKT_GetRequestBuddyList;
		this.ResultPacketID = (uint)ePacketID.PKT_GetRequestBuddyListResult;
		this.PacketUrl = "buddy/getrequestbuddylist";
	}

	public bool IsSendRank{ get; set;}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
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
