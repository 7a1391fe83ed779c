using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetPvp : cPacket
{
    public string m_strAuthorizedKey;

    public PKT_GetPetPvp()
    {
        PacketID = (ushort)PacketId.COUPLE_PET_REQ_GET_PET_PVP;
        ResultPacketID = (ushort)PacketId.COUPLE_PET_REQ_GET_PET_PVP_RESULT;
        PacketUrl = "petpvp/getpetpvp";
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
