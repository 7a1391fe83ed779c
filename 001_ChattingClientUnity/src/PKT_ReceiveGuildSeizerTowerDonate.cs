

/*
 * A request packet with the URL seizer/receiveguildseizertowerdonate, answered by
 * PKT_ReceiveGuildSeizerTowerDonateResult. DonateUserUID is write-only and sets donateUserId in
 * the proto payload that getPayload returns. All marshalling overrides are empty.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_ReceiveGuildSeizerTowerDonate)]
public class PKT_ReceiveGuildSeizerTowerDonate : cPacket
{
	// USING PACKET FUNCTION

	public PKT_ReceiveGuildSeizerTowerDonate()
	{
		PacketID = (ushort)ePacketID.PKT_ReceiveGuildSeizerTowerDonate;
		ResultPacketID = (ushort)ePacketID.PKT_ReceiveGuildSeizerTowerDonateResult;
		PacketUrl = "seizer/receiveguildseizertowerdonate";
	}

 
    private net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonate payload = new net.fenreto.dreamc.proto.Proto_ReceiveGuildSeizerTowerDonate();
	public long DonateUserUID 
	{
		set { this.payload.donateUserId = value; }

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
