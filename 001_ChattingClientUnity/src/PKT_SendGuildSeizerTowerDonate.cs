

/*
 * A request packet with the URL seizer/sendguildseizertowerdonate, answered by
 * PKT_SendGuildSeizerTowerDonateResult. It exposes no properties, so getPayload returns the proto
 * payload exactly as constructed, and all marshalling overrides are empty.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_SendGuildSeizerTowerDonate)]
public class PKT_SendGuildSeizerTowerDonate : cPacket
{
	private net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate payload = new net.fenreto.dreamc.proto.Proto_SendGuildSeizerTowerDonate();
	// USING PACKET FUNCTION

	public PKT_SendGuildSeizerTowerDonate()
	{
		PacketID = (ushort)ePacketID.PKT_SendGuildSeizerTowerDonate;
		ResultPacketID = (ushort)ePacketID.PKT_SendGuildSeizerTowerDonateResult;
		PacketUrl = "seizer/sendguildseizertowerdonate";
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
