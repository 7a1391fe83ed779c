/*
 * Request for pet PvP rank and season info, posted to petpvp/getpetpvpinfo and answered by
 * PKT_GetPetPvpInfoResult. It carries no fields, and its marshal methods do nothing.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetPvpInfo : cPacket
{
    public PKT_GetPetPvpInfo()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetPvpInfo;
        ResultPacketID = (ushort)ePacketID.PKT_GetPetPvpInfoResult;
        PacketUrl = "petpvp/getpetpvpinfo";
    }

    #region IProtobuf Interface Implements

    public override void HTTPMarshall(ref JSONObject jObject)
    {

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
    #endregion
}
