/// <summary>
/// Requests the game buddy list from buddy/getgamebuddylist, answered by
/// PKT_GetGameBuddyListResult. Its HTTP body is an empty JSON object, and the class defines no
/// payload of its own.
/// </summary>
public class PKT_GetGameBuddyList : cPacket {
  
	public PKT_GetGameBuddyList()
	{
		this.PacketID = (uint)ePacketID.PKT_GetGameBuddyList;
		this.ResultPacketID = (uint)ePacketID.PKT_GetGameBuddyListResult;
		this.PacketUrl = "buddy/getgamebuddylist";
		IsSendRank = false;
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
