/*
 * Builds the lottery request: the constructor ties its ID to the PKT_LotteryResult reply ID and
 * the "item/lottery" URL, and the item index is held only in the protobuf payload that getPayload
 * returns.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

[AddComponentMenu("")]
public class PKT_Lottery : cPacket
{
    Proto_Lottery payload = new Proto_Lottery();

    public PKT_Lottery()
    {
        this.PacketID = (uint)ePacketID.PKT_Lottery;
        this.ResultPacketID = (uint)ePacketID.PKT_LotteryResult;
        this.PacketUrl = "item/lottery";
    }

    void Clear()
    {
    }

    /// <summary>
    /// Reads and writes the payload directly, with no backing field.
    /// </summary>
    public int ItemIndex
    {
        set { payload.itemIndex = value; }
        get { return payload.itemIndex; }
    }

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

    public override object getPayload()
    {
        return payload;
    }
}
