

/*
 * A request packet with the URL seizer/sellseizerhirepet, answered by PKT_SellSeizerHirePetResult.
 * TowerId and ArrayIndex read and write the proto payload directly, so the payload that getPayload
 * returns holds both. The marshalling overrides do nothing.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_SellSeizerHirePet)]
public class PKT_SellSeizerHirePet : cPacket
{
	// USING PACKET VARIABLE
    private net.fenreto.dreamc.proto.Proto_SellSeizerHirePet payload = new net.fenreto.dreamc.proto.Proto_SellSeizerHirePet();
	// USING PACKET FUNCTION

	public PKT_SellSeizerHirePet()
	{
		PacketID = (ushort)ePacketID.PKT_SellSeizerHirePet;
		ResultPacketID = (ushort)ePacketID.PKT_SellSeizerHirePetResult;
		PacketUrl = "seizer/sellseizerhirepet";
	}



    public int TowerId 
	{	
		get {
			return this.payload.towerId;
		}
		set {
			this.payload.towerId = value;
		}
	}

	/// <summary>
	/// Like TowerId, it has no backing field; the value lives only in payload.arrayIndex.
	/// </summary>
	public int ArrayIndex 
	{
		get {
			return this.payload.arrayIndex;
		}
		set {
			this.payload.arrayIndex = value;
		}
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
