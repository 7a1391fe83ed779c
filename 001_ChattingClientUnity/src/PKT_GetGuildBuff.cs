/*
 * Request for the guild buff: it writes an empty JSON object for "guild/getguildbuff", names
 * PKT_GetGuildBuffResult as its reply through ResultPacketID, and its protobuf overrides do
 * nothing.
 */
using UnityEngine;

public class PKT_GetGuildBuff : cPacket 
{
	public PKT_GetGuildBuff()
	{
		this.PacketID 		= (ushort)ePacketID.PKT_GetGuildBuff;
		this.ResultPacketID = (ushort)ePacketID.PKT_GetGuildBuffResult;
		this.PacketUrl		= "guild/getguildbuff";
	}
	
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
