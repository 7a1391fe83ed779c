/*
 * Request for seizer tower product data, sent to seizer/getseizertowerproduct. TowerID returns the
 * payload's own list, so callers add tower ids to it directly before sending.
 */
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PKT_GetSeizerTowerProduct : cPacket
{
    public System.Collections.Generic.List<int> TowerID
    {
        get
        {
            return payload.towerId;
        }
    }
    Proto_GetSeizerTowerProduct payload = new Proto_GetSeizerTowerProduct();

    public PKT_GetSeizerTowerProduct()
        : base()
    {
        base.PacketID = (ushort)ePacketID.PKT_GetSeizerTowerProduct;
        base.ResultPacketID = (ushort)ePacketID.PKT_GetSeizerTowerProductResult;

        PacketUrl = "seizer/getseizertowerproduct";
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
    public override object getPayload()
    {
        return payload;
    }
}
