

/*
 * A heartbeat request with the URL seizer/seizerheartbit, answered by PKT_SeizerHeartBitResult.
 * GuildUID is write-only and stores into the payload's guildUid; getPayload returns that payload.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_SeizerHeartBit)]
public class PKT_SeizerHeartBit : cPacket
{
	// USING PACKET VARIABLE

	// USING PACKET FUNCTION

	public PKT_SeizerHeartBit()
	{
		PacketID = (ushort)ePacketID.PKT_SeizerHeartBit;
		ResultPacketID = (ushort)ePacketID.PKT_SeizerHeartBitResult;
		PacketUrl = "seizer/seizerheartbit";
		// Sets the cPacket IgnoreNullCheck flag for this request; what the flag changes is decided
		// in cPacket.
		IgnoreNullCheck = true;
	}

 
    private net.fenreto.dreamc.proto.Proto_SeizerHeartBit payload = new net.fenreto.dreamc.proto.Proto_SeizerHeartBit();
	long m_GuildUID;

	public long GuildUID 
	{
		set { this.payload.guildUid = value; }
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
