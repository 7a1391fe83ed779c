

/*
 * A request packet with the URL seizer/productfastseizertower, answered by
 * PKT_ProductFastSeizerTowerResult. The HTTP path writes the TowerId auto-property as JSON, while
 * getPayload returns a separate proto payload object.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_ProductFastSeizerTower)]
public class PKT_ProductFastSeizerTower : cPacket
{
	// USING PACKET FUNCTION

	public PKT_ProductFastSeizerTower()
	{
		PacketID = (ushort)ePacketID.PKT_ProductFastSeizerTower;
		ResultPacketID = (ushort)ePacketID.PKT_ProductFastSeizerTowerResult;
		PacketUrl = "seizer/productfastseizertower";
	}
	
#region NotUsed_By_Handler
	 
    private net.fenreto.dreamc.proto.Proto_ProductFastSeizerTower payload = new net.fenreto.dreamc.proto.Proto_ProductFastSeizerTower();

	public int TowerId { get; set; }
#endregion NotUsed_By_Handler
	
	/// <summary>
	/// TowerId is the only field written, under the key TowerId.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(TowerId, "TowerId");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	// override othe functions
 
    public override void PROTOClear()
    {
    }

    public override void PROTOMarshall()
    {
        // USING PROTOBUF PAYLOAD VARIABLE
        this.TowerId = this.payload.towerId;

    }

    public override void PROTOUnmarshall()
    {

    }

    public override object getPayload()
    {
        return this.payload;
    }
}

#endregion
