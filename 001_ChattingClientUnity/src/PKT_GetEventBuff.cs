/*
 * Event buff request that sends no fields in either HTTP or proto form; it is posted to
 * geteventbuff, and the result packet ID set here routes the reply to PKT_GetEventBuffResult.
 */
using UnityEngine;
using System;
using System.Collections.Generic;  //*List<T>
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetEventBuff : cPacket
{
    public PKT_GetEventBuff()
    {
        PacketID = (UInt32)ePacketID.PKT_GetEventBuff;
        ResultPacketID = (UInt32)ePacketID.PKT_GetEventBuffResult;
        PacketUrl = "geteventbuff";
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
    }

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
    }
    #region HTTP
    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }
    #endregion

    public override void PROTOUnmarshall()
    {
    }
}
