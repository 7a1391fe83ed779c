using UnityEngine;

/// <summary>
/// Request for a guild buff; it sends an empty JSON object, and the answer arrives as
/// PKT_GetGuildBuffResult.
/// </summary>
public class PKT_GetGuildBuff : cPacket 
{
	public PKT_GetGuildBuff()
	{
		this.PacketID 		= (ushort)PACKETID.HTTP_GUILD_BUFF_GET_REQ;
		this.ResultPacketID = (ushort)PACKETID.HTTP_GUILD_BUFF_GET_RES;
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
