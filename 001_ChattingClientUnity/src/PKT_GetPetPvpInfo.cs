using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetPvpInfo : cPacket
{
    public PKT_GetPetPvpInfo()
    {
        PacketID = (ushort)PacketId.COUPLE_PET_REQ_GET_PET_PVP_INFO;
        ResultPacketID = (ushort)PacketId.COUPLE_PET_REQ_GET_PET_PVP_INFO_RESULT;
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
