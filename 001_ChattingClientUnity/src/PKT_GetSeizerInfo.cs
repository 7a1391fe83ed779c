/*
 * Request sent to "seizer/getseizerinfo" with no fields, answered by PKT_GetSeizerInfoResult.
 * HTTPMarshall writes only the JSON start and end markers.
 */
using UnityEngine;
using System;

public class PKT_GetSeizerInfo : cPacket
{
    public PKT_GetSeizerInfo()
	{
		PacketID = (UInt16)ePacketID.PKT_GetSeizerInfo;
		ResultPacketID = (UInt16)ePacketID.PKT_GetSeizerInfoResult;
        PacketUrl = "seizer/getseizerinfo";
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
