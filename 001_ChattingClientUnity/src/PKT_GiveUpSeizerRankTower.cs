

/*
 * A request packet with the URL seizer/giveupseizerranktower, answered by
 * PKT_GiveUpSeizerRankTowerResult. TowerId reads and writes the proto payload directly, and
 * getPayload returns that payload object.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_GiveUpSeizerRankTower)]
public class PKT_GiveUpSeizerRankTower : cPacket
{
	// USING PACKET VARIABLE

	// USING PACKET FUNCTION

	public PKT_GiveUpSeizerRankTower()
	{
		PacketID = (ushort)ePacketID.PKT_GiveUpSeizerRankTower;
		ResultPacketID = (ushort)ePacketID.PKT_GiveUpSeizerRankTowerResult;
		PacketUrl = "seizer/giveupseizerranktower";
	}

 
    private net.fenreto.dreamc.proto.Proto_GiveUpSeizerRankTower payload = new net.fenreto.dreamc.proto.Proto_GiveUpSeizerRankTower();
	public int TowerId 
	{
		set { this.payload.towerId = value; }
		get { return this.payload.towerId; }
	}
	/// <summary>
	/// Writes no fields between start and end, so TowerId is carried only in the proto payload.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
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
