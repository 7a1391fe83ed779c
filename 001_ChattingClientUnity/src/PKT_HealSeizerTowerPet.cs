

/*
 * A request packet with the URL seizer/healseizertowerpet, answered by
 * PKT_HealSeizerTowerPetResult. TowerId is write-only and stores directly into the proto payload.
 * The marshalling overrides are empty, so the data travels only in the payload that getPayload
 * returns.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_HealSeizerTowerPet)]
public class PKT_HealSeizerTowerPet : cPacket
{
	// USING PACKET VARIABLE

	// USING PACKET FUNCTION

	public PKT_HealSeizerTowerPet()
	{
		PacketID = (ushort)ePacketID.PKT_HealSeizerTowerPet;
		ResultPacketID = (ushort)ePacketID.PKT_HealSeizerTowerPetResult;
		PacketUrl = "seizer/healseizertowerpet";
	}

 
    private net.fenreto.dreamc.proto.Proto_HealSeizerTowerPet payload = new net.fenreto.dreamc.proto.Proto_HealSeizerTowerPet();
	public int TowerId 
	{
		set { this.payload.towerId = value;}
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
