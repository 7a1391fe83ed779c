/*
 * Request for the PVP battle list, with no fields. The HTTP body is an empty JSON object, and the
 * proto methods leave the request as it is.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPvpBattleList : cPacket
{
    public PKT_GetPvpBattleList()
    {
        PacketID = (uint)ePacketID.PKT_GetPvpBattleList;
        ResultPacketID = (uint)ePacketID.PKT_GetPvpBattleListResult;
        PacketUrl = "pvp/getpvpbattlelist";
    }

    #region HTTP

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        // Start and end with nothing between them writes an empty object, which is still a valid
        // request body.
        jObject.JsonWriteStart();
        jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {
    }

    #endregion HTTP

    #region PROTO

    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
    }

    public override void PROTOUnmarshall()
    {
    }

    #endregion PROTO
}
