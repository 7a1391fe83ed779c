/*
 * Request for the player's pet PvP state, posted to petpvp/getpetpvp and answered by
 * PKT_GetPetPvpResult. All its marshal methods are empty, so the request carries no fields of its
 * own.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetPvp : cPacket
{
    public string m_strAuthorizedKey;

    public PKT_GetPetPvp()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetPvp;
        ResultPacketID = (ushort)ePacketID.PKT_GetPetPvpResult;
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
