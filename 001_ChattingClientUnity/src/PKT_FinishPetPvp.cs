/*
 * Request sent when a pet PvP match ends. It is posted to the petpvp/finishpetpvp URL and answered
 * by PKT_FinishPetPvpResult. The caller sets m_bWin and m_Point, and HTTPMarshall writes them as
 * the IsWin and Point JSON fields.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_FinishPetPvp : cPacket
{
    Proto_FinishPetPvp payload = new Proto_FinishPetPvp();

    public bool m_bWin = false;
    public int m_Point = 0;

    public PKT_FinishPetPvp()
    {
        PacketID = (ushort)ePacketID.PKT_FinishPetPvp;
        ResultPacketID = (ushort)ePacketID.PKT_FinishPetPvpResult;
        PacketUrl = "petpvp/finishpetpvp";
    }

    #region IProtobuf Interface Implements

    /// <summary>
    /// Only these two public fields are written, so they must be set before the packet is
    /// marshalled.
    /// </summary>
    public override void HTTPMarshall(ref JSONObject jObject)
    {
        jObject.JsonWriteStart();

        jObject.Write(m_bWin, "IsWin");
        jObject.Write(m_Point, "Point");

		jObject.JsonWriteEnd();
    }

    public override void HTTPUnmarshall(JSONObject jObject)
    {

    }
    #endregion

    #region PROTOBUF Interface Implements
    public override void PROTOClear()
    {

    }
    public override void PROTOMarshall()
    {
        m_bWin = payload.isWin;
        m_Point = payload.point;
    }
    public override void PROTOUnmarshall()
    {

    }
    #endregion
    #region TP Implements

    public override object getPayload()
    {
        return payload;
    }
	
    #endregion


}
