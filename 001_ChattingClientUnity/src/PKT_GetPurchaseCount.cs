/*
 * Request packet for the purchase count; the constructor names the reply packet and the billing
 * URL, and the proto methods do nothing, so the payload is sent as it was created.
 */
using net.fenreto.dreamc.proto;


using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPurchaseCount : cPacket
{
    Proto_GetPurchaseCount payload = new Proto_GetPurchaseCount();

    public PKT_GetPurchaseCount()
    {
        PacketID = (uint)ePacketID.PKT_GetPurchaseCount;
        ResultPacketID = (uint)ePacketID.PKT_GetPurchaseCountResult;
        // Path relative to the server base address, used when the request goes over HTTP.
        PacketUrl = "marblebilling/getpurchasecount";
    }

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

    public override System.Object getPayload()
    {
        return payload;
    }

    #endregion PROTO
}
