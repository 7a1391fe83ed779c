/*
 * Builds the request that starts a rank battle: the token goes into the protobuf payload, and the
 * packet ID, result packet ID and URL path are set in the constructor.
 */
using net.fenreto.dreamc.proto;


/// <summary>
/// Starts a rank battle; it sends only its token.
/// </summary>
public class PKT_StartRankBattleSeizer : cPacket
{
	private Proto_StartRankBattleSeizer m_Payload = new Proto_StartRankBattleSeizer();

	public PKT_StartRankBattleSeizer() 
	{ 
		PacketID = (uint)ePacketID.PKT_StartRankBattleSeizer; 
		ResultPacketID = (uint)ePacketID.PKT_StartRankBattleSeizerResult;
		PacketUrl = "seizer/startrankbattleseizer";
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

	/// <summary>
	/// Set-only, so the token can be written for sending but not read back from this packet.
	/// </summary>
	public long Token { set { m_Payload.token = value; } }

	public override object getPayload() { return m_Payload; }
}
